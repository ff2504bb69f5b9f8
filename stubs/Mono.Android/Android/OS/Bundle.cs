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
	}
}
