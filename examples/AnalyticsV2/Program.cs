// The binding library's example: gets a tracker, sends a view and an event, and dispatches them; each hit prints.
using Xamarin.GoogleAnalyticsV2.Tracking;

var tracker = GoogleAnalytics.GetInstance (Android.App.Application.Context).GetTracker ("UA-00000000-1");
tracker.SendView ("Home");
tracker.SendEvent ("ui_action", "button_press", "start", new Java.Lang.Long (1));
GAServiceManager.Instance.Dispatch ();
