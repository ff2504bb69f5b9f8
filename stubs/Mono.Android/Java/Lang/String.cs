// Stand-in for Java.Lang.String of Mono.Android, with Java.Lang.Object's conversion from a .NET string (as an
// adapter's GetItem returns its strings): the peer of a Java string, whose ToString gives the text.
namespace Java.Lang
{
	public sealed class String : Object, ICharSequence
	{
		readonly string value;

		public String (string value)
		{
			this.value = value;
		}

		public override string ToString ()
		{
			return value;
		}
	}

	public partial class Object
	{
		public static implicit operator Object (string value)
		{
			return value == null ? null : new String (value);
		}
	}
}
