namespace FriendBlender
{
	#if USE_IOS
	using CoreGraphics;
	using UIKit;
	using Foundation;
	using Facebook.CoreKit;
	using Facebook.LoginKit;
	using Torlalor.Tutorials;
	#else
	using Android.OS;
	using Android.Widget;
	using Android.App;
	using Android.Content;
	using Android.Graphics;
	using Android.Views;
	using Android.Net;
	using Torlalor.Tutorials;
	using Android.Views.InputMethods;
	using Android.Graphics.Drawables;
	using Android.Provider;
	using Newtonsoft.Json.Linq;
	using Android.Media;
	#endif

	public enum AppStates{

		CompositionView, FaceCropView, PositionView
	}

	public enum FaceMasks {
		Default = 1
	}
}
