/*
 * Checks the app's image helpers and blend on the test device. Image writes a synthetic PNG, or a
 * JPEG with an EXIF orientation, into the device root. BitmapHelper loads those files back, and
 * AssertColor compares the resulting pixels channel by channel within a tolerance. The tests cover
 * blending with a mask, fitting to a box from a file path and from a content Uri, whether loaded
 * bitmaps are mutable, EXIF rotation followed by saving to the gallery, and reading scale and
 * translation out of a matrix.
 */
using System;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Media;
using FriendBlender.Droid;
using SkiaSharp;
using Torlalor.Droid;
using Xunit;

namespace Project.Tests
{
	/// <summary>
	/// Image is internal and static, so ScreenTests reuses it for its backgrounds, faces and camera
	/// photos.
	/// </summary>
	public class GraphicsTests
	{
		/// <summary>
		/// Red and Blue are far apart in every channel, so a pixel taken from the wrong region
		/// fails even with JPEG's tolerance of 12.
		/// </summary>
		static readonly SKColor Red = new SKColor (230, 20, 20), Blue = new SKColor (20, 40, 220);

		/// <summary>Writes an image file of the given size and colours (PNG, or JPEG with an EXIF orientation).</summary>
		internal static string Image (int width, int height, Func<int, int, SKColor> color, int exifOrientation = 0)
		{
			// Each call gets a fresh random name, so files never collide. A JPEG is written only
			// when an orientation is asked for, because only the JPEG path gets the APP1 segment.
			var path = Path.Combine (TestDevice.Root, Guid.NewGuid ().ToString ("N") + (exifOrientation > 0 ? ".jpg" : ".png"));
			using (var bmp = new SKBitmap (width, height)) {
				for (int y = 0; y < height; y++)
					for (int x = 0; x < width; x++)
						bmp.SetPixel (x, y, color (x, y));
				// Quality 100 keeps JPEG loss small enough for the colour tolerances the tests
				// use.
				var bytes = bmp.Encode (exifOrientation > 0 ? SKEncodedImageFormat.Jpeg : SKEncodedImageFormat.Png, 100).ToArray ();
				if (exifOrientation > 0) {
					// An APP1 segment after SOI: Exif header, big-endian TIFF, one IFD entry Orientation (SHORT).
					byte[] app1 = { 0xFF, 0xE1, 0, 34, (byte)'E', (byte)'x', (byte)'i', (byte)'f', 0, 0,
						(byte)'M', (byte)'M', 0, 42, 0, 0, 0, 8, 0, 1, 0x01, 0x12, 0, 3, 0, 0, 0, 1, 0, (byte)exifOrientation, 0, 0, 0, 0, 0, 0 };
					// Take (2) keeps the start-of-image marker first, so the result still decodes
					// as a JPEG with the new segment right behind it.
					bytes = bytes.Take (2).Concat (app1).Concat (bytes.Skip (2)).ToArray ();
				}
				File.WriteAllBytes (path, bytes);
			}
			return path;
		}

		static void AssertColor (SKColor expected, int actual, int tolerance)
		{
			// The int is read as packed ARGB, so alpha is compared too, and a transparent pixel
			// fails against an opaque expectation.
			var c = new Color (actual);
			Assert.True (Math.Abs (c.A - expected.Alpha) <= tolerance && Math.Abs (c.R - expected.Red) <= tolerance
				&& Math.Abs (c.G - expected.Green) <= tolerance && Math.Abs (c.B - expected.Blue) <= tolerance,
				$"expected {expected}, got #{(uint)actual:x8}");
		}

		[Fact]
		public void BlendImage_OfAnImageWithItselfUnderAWhiteMask_GivesTheImageUnflipped ()
		{
			// The values stay in byte range: 79 * 3 = 237 and 59 * 4 = 236. The blue-250 block
			// sits only in the top-left 20x10 corner, so a flipped result would move it and fail.
			Func<int, int, SKColor> gradient = (x, y) => new SKColor ((byte)(x * 3), (byte)(y * 4), (byte)(x < 20 && y < 10 ? 250 : 60));
			var image = BitmapHelper.FromFile (Image (80, 60, gradient));
			var white = BitmapHelper.FromFile (Image (80, 60, (x, y) => SKColors.White));

			var result = FriendBlenderCore.BlendImage (Application.Context, image, image, white);

			Assert.Equal (80, result.Width);
			Assert.Equal (60, result.Height);
			// Every third pixel in each direction is checked against the source gradient, within 3
			// per channel.
			for (int y = 0; y < 60; y += 3)
				for (int x = 0; x < 80; x += 3)
					AssertColor (gradient (x, y), result.GetPixel (x, y), 3);
		}

		[Fact]
		public void BlendImage_TakesTheBackgroundsLowFrequencies_AndIsTransparentWhereTheMaskIsBlack ()
		{
			var bg = new SKColor (200, 100, 50);
			// The background is loaded as Rgb565, so its channels are truncated to 5, 6 and 5 bits
			// before blending.
			var background = BitmapHelper.FromFile (Image (64, 64, (x, y) => bg), config: Bitmap.Config.Rgb565);
			var face = BitmapHelper.FromFile (Image (64, 64, (x, y) => new SKColor (20, 60, 220)));
			// White in the top left quarter only.
			var mask = BitmapHelper.FromFile (Image (64, 64, (x, y) => x < 32 && y < 32 ? SKColors.White : SKColors.Black));

			var result = FriendBlenderCore.BlendImage (Application.Context, background, face, mask);

			// The truncation is traced here: 200 & 0xF8 = 200, 100 & 0xFC = 100 and 50 & 0xF8 =
			// 48, giving (200, 100, 48). The flat face adds no detail of its own, so the masked
			// pixel must match this colour within 6.
			var expected = new SKColor ((byte)(bg.Red & 0xF8), (byte)(bg.Green & 0xFC), (byte)(bg.Blue & 0xF8));
			AssertColor (expected, result.GetPixel (10, 10), 6);
			// Packed 0 is fully transparent black, expected in each of the three black quarters of
			// the mask.
			Assert.Equal (0, result.GetPixel (50, 10));
			Assert.Equal (0, result.GetPixel (10, 50));
			Assert.Equal (0, result.GetPixel (50, 50));
		}

		[Fact]
		public void FromFile_FitsTheBoxWithAspectKept_UpscalesOnlyWhenAsked_AndScalesForPreview ()
		{
			var path = Image (400, 200, (x, y) => Blue);
			float scale;

			var fitted = BitmapHelper.FromFile (path, false, 100, 100, out scale);
			// The 400x200 image fits a 100x100 box at min(100/400, 100/200) = 0.25, giving 100x50.
			Assert.Equal ((100, 50, 0.25f), (fitted.Width, fitted.Height, scale));
			var small = BitmapHelper.FromFile (path, false, 1000, 1000, out scale);
			// A box larger than the image leaves it at scale 1 unless upscaling is asked for.
			Assert.Equal ((400, 200, 1f), (small.Width, small.Height, scale));
			var upscaled = BitmapHelper.FromFile (path, false, 800, 1000, out scale, null, true);
			// With upscaling on, the scale is min(800/400, 1000/200) = 2, giving 800x400.
			Assert.Equal ((800, 400, 2f), (upscaled.Width, upscaled.Height, scale));
			var preview = BitmapHelper.FromFile (path, previewScale: 0.7f);
			// A preview scale of 0.7 gives 400 * 0.7 = 280 by 200 * 0.7 = 140.
			Assert.Equal ((280, 140), (preview.Width, preview.Height));

			// The gallery's content Uri, read through two streams as BaseActivity does.
			var uri = ContentResolver.ContentUriOf (path);
			// Two separate streams are opened on the same Uri and handed over as bounds and
			// pixels.
			using (var bounds = Application.Context.ContentResolver.OpenInputStream (uri))
			using (var pixels = Application.Context.ContentResolver.OpenInputStream (uri)) {
				var picked = BitmapHelper.FromStream (bounds, pixels, false, 300, 300, out scale, null);
				// The image fits the 300x300 box at 300/400 = 0.75, giving 300x150.
				Assert.Equal ((300, 150, 0.75f), (picked.Width, picked.Height, scale));
			}
		}

		[Fact]
		public void LoadedBitmaps_AreImmutableUnlessAskedMutable ()
		{
			var path = Image (40, 40, (x, y) => Blue);
			// Canvas throws on an immutable bitmap. Both the default load and the preview-scaled
			// load must therefore return immutable bitmaps.
			Assert.Throws<InvalidOperationException> (() => new Canvas (BitmapHelper.FromFile (path)));
			Assert.Throws<InvalidOperationException> (() => new Canvas (BitmapHelper.FromFile (path, previewScale: 0.5f)));
			// Passing true as the second argument asks for a mutable bitmap, which a Canvas can
			// draw into. This holds with or without a preview scale and config.
			new Canvas (BitmapHelper.FromFile (path, true)).DrawColor (Color.White);
			new Canvas (BitmapHelper.FromFile (path, true, 0.5f, Bitmap.Config.Argb8888)).DrawColor (Color.White);
		}

		[Fact]
		public void ExifRotatedJpeg_ReportsItsRotation_AndRotateTurnsItUpright_ThenSavesToTheGallery ()
		{
			// Stored sideways (EXIF 6: turn 90° clockwise to view): the upright image's top left is the stored bottom left.
			var path = Image (40, 80, (x, y) => x < 20 && y >= 60 ? Red : Blue, ExifInterface.OrientationRotate90);
			var ctx = Application.Context;
			// The rotation is read from a plain file path and from a content Uri. A PNG carries no
			// EXIF, so it reports 0.
			Assert.Equal (90, BitmapHelper.GetImageRotation (ctx, path));
			Assert.Equal (90, BitmapHelper.GetImageRotation (ctx, ContentResolver.ContentUriOf (path)));
			Assert.Equal (0, BitmapHelper.GetImageRotation (ctx, Image (4, 4, (x, y) => Red)));

			var stored = BitmapHelper.FromFile (path);
			// FromFile does not apply the EXIF rotation, so the stored 40x80 shape comes back as
			// is.
			Assert.Equal ((40, 80), (stored.Width, stored.Height));
			var upright = BitmapHelper.Rotate (stored, 90);
			// A quarter turn swaps the sides: 40x80 becomes 80x40.
			Assert.Equal ((80, 40), (upright.Width, upright.Height));
			// A clockwise turn maps stored (x, y) to (79 - y, x). The red stored block x < 20, y
			// >= 60 therefore lands in x < 20, y < 20, where (8, 8) falls. (70, 8) and (8, 32) lie
			// outside it.
			AssertColor (Red, upright.GetPixel (8, 8), 12);
			AssertColor (Blue, upright.GetPixel (70, 8), 12);
			AssertColor (Blue, upright.GetPixel (8, 32), 12);

			BitmapHelper.SaveToGallery (upright, ctx, "Friend Blender", "upright.jpg");
			var saved = Path.Combine (TestDevice.Root, "sdcard", "Pictures", "Friend Blender", "upright.jpg");
			// The saved file must also be handed to the media scanner, whose scanned files the
			// test device records.
			Assert.Contains (saved, MediaScannerConnection.ScannedFiles);
			var reloaded = BitmapHelper.FromFile (saved);
			AssertColor (Red, reloaded.GetPixel (8, 8), 12);
		}

		[Fact]
		public void CurrentScaleAndTranslation_OfAScaledRotatedMovedMatrix ()
		{
			var m = new Matrix ();
			m.SetScale (2, 2);
			m.PostRotate (30);
			m.PostTranslate (5, -7);
			// PreScale about (0, 0) multiplies the scale without shifting the translation.
			m.PreScale (1.5f, 1.5f, 0, 0);

			// The scale is 2 * 1.5 = 3. The 30° rotation changes only the direction of the matrix
			// columns, not their length, so 3 must come back to four decimal places.
			Assert.Equal (3f, BitmapHelper.CurrentScale (m), 4);
			var t = BitmapHelper.CurrentTranslation (m);
			Assert.Equal ((5f, -7f), (t.X, t.Y));
		}
	}
}
