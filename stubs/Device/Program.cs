// Stand-in for the device a user holds: the host's part (Android.App.DeviceHost) as a console program. Boots the
// device folder given (default ./device), launches the app's MainLauncher activity and reads commands from standard
// input, one a line (see Usage); prints toasts, intents sent to other apps and analytics hits (the analytics
// stand-in prints those when it dispatches) as they happen. A wrong command prints a one-line error and the device goes on.
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using Android.App;

const string Usage = "commands: tap ID, menu ID, item GRID_ID POS, pick FILE, cancel, drag X1 Y1 X2 Y2, pinch X Y D1 D2, twist X Y DEGREES, back, wait MS, show, shot FILE, quit";

var host = new DeviceHost (args.Length > 0 ? args [0] : "device");
host.ToastShown += text => Console.WriteLine ("Toast: " + text);
host.IntentSent += intent => Console.WriteLine ("Intent to " + host.OtherApp + ": " + intent);
Console.WriteLine ("Device " + host.DeviceDir + ", screen 1280x800; " + Usage);
host.Launch (Assembly.Load ("FriendBlender"));

// Standard input is read on its own thread, so the UI thread keeps running the app's posts between commands.
var lines = new BlockingCollection<string> ();
new Thread (() => {
	for (string read; (read = Console.ReadLine ()) != null;)
		lines.Add (read);
	lines.CompleteAdding ();
}) { IsBackground = true }.Start ();

while (true) {
	string line = null;
	host.WaitFor (() => lines.TryTake (out line) || lines.IsCompleted, int.MaxValue);
	var words = line?.Split ((char [])null, StringSplitOptions.RemoveEmptyEntries);
	if (words == null || words.Length > 0 && words [0] == "quit")
		break;
	if (words.Length == 0)
		continue;
	try {
		Run (words);
	} catch (Exception e) when (e is ArgumentException || e is FormatException || e is InvalidOperationException || e is IOException) {
		Console.WriteLine ("Error: " + e.Message.Split ('\n') [0]);
	} catch (Exception e) {
		Console.WriteLine ("Error: the app threw " + e.GetType ().Name + ": " + e.Message.Split ('\n') [0]);
		Console.Error.WriteLine (e);
	}
}
// The user leaves the app: its activity stops, and the analytics it has queued are dispatched.
host.Home ();

void Run (string [] words)
{
	string Arg (int i) => i < words.Length ? words [i] : throw new ArgumentException ("Missing argument " + i + " of " + words [0] + "; " + Usage);
	float Number (int i) => float.Parse (Arg (i), CultureInfo.InvariantCulture);
	switch (words [0]) {
	case "tap":
		host.Tap (Arg (1));
		break;
	case "menu":
		host.TapMenuItem (Arg (1));
		break;
	case "item":
		host.TapItem (Arg (1), int.Parse (Arg (2), CultureInfo.InvariantCulture));
		break;
	case "pick":
		host.Pick (Path.GetFullPath (Arg (1)));
		break;
	case "cancel":
		host.Cancel ();
		break;
	case "drag":
		host.Drag (Number (1), Number (2), Number (3), Number (4));
		break;
	case "pinch":
		host.Pinch (Number (1), Number (2), Number (3), Number (4));
		break;
	case "twist":
		host.Twist (Number (1), Number (2), Number (3));
		break;
	case "back":
		host.Back ();
		break;
	case "wait":
		host.Wait (int.Parse (Arg (1), CultureInfo.InvariantCulture));
		break;
	case "show":
		Console.Write (host.Show ());
		break;
	case "shot":
		var file = Path.GetFullPath (Arg (1));
		if (!host.Shot (file))
			throw new InvalidOperationException ("Nothing to shoot: no frame or picture on the screen");
		Console.WriteLine ("Shot " + file);
		break;
	default:
		throw new ArgumentException ("Unknown command " + words [0] + "; " + Usage);
	}
}
