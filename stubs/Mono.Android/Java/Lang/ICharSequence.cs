// Stand-in for Java.Lang.ICharSequence of Mono.Android: a readable sequence of characters; ToString gives them.
namespace Java.Lang
{
	public interface ICharSequence
	{
	}
}
