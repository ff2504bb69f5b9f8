/*
 * Runs Device.dll as a child process through the dotnet host, feeds it a fixed command script on
 * standard input and checks what it prints. The script holds an unknown command, an unknown view
 * id, a tap, a menu choice, a cancel and quit. The asserts expect the main activity's views, two
 * error lines, a gallery intent, an analytics view hit, exit code 0 and nothing on standard error.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Xunit;

namespace Project.Tests
{
	/// <summary>The start job: the console device (stubs/Device), run as its own process so the app's statics stay apart.</summary>
	public class DeviceTests
	{
		[Fact]
		public async Task DeviceBootsTheAppAndTakesCommands ()
		{
			var start = new ProcessStartInfo (Environment.GetEnvironmentVariable ("DOTNET_HOST_PATH") ?? "dotnet") {
				RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true,
			};
			start.ArgumentList.Add (Path.Combine (AppContext.BaseDirectory, "Device.dll"));
			start.ArgumentList.Add (Path.Combine (TestDevice.Root, "console-device"));
			using var device = Process.Start (start);
			// Standard error is read asynchronously while standard output is read to its end, so
			// neither full pipe can block the child.
			var errors = device.StandardError.ReadToEndAsync ();
			device.StandardInput.Write ("show\nfly away\ntap noSuchView\ntap newCompBtn\nmenu galleryOption\ncancel\nquit\n");
			device.StandardInput.Close ();
			var output = device.StandardOutput.ReadToEnd ();
			Assert.True (device.WaitForExit (60000), output);
			Assert.Equal (0, device.ExitCode);
			Assert.Equal ("", await errors);
			Assert.Contains ("MainActivity\n", output);
			Assert.Contains ("Button newCompBtn visible \"Select New Image\"\n", output);
			Assert.Contains ("Button exportButton visible disabled \"Save\"\n", output);
			Assert.Matches ("\nError: Unknown command fly;[^\n]*\nError: No id noSuchView [^\n]*\n", output);
			Assert.Contains ("Intent to gallery: Intent { act=android.intent.action.PICK", output);
			Assert.Matches ("Analytics hit: [^\n]*description=FriendBlender.Droid.MainActivity, hitType=appview", output);
		}
	}
}
