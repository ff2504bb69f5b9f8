// Stand-in for Android.OS.Bundle and IParcelable of Mono.Android: named values that travel with an intent or
// hold an activity's saved state.
using System.Collections.Generic;

namespace Android.OS
{
	public interface IParcelable
	{
	}

	public sealed class Bundle : Java.Lang.Object
	{
		internal readonly Dictionary<string, object> Values = new Dictionary<string, object> ();

		public void PutString (string key, string value)
		{
			Values [key] = value;
		}

		/// <summary>The string under the key, or null when there is none.</summary>
		public string GetString (string key)
		{
			return Values.TryGetValue (key, out var value) ? value as string : null;
		}
	}
}
