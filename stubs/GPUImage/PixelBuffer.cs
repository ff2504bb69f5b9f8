// Stand-in for PixelBuffer of GPUImage for Android: an off-screen GLES2 surface (an EGL pbuffer on Mesa's
// surfaceless platform, current on the thread that made it) that a renderer draws into; Bitmap reads the frame
// with its top row first (orientation rule 6), premultiplied RGBA.
using System;
using Android.Graphics;

namespace JP.CO.Cyberagent.Android.Gpuimage
{
	public class PixelBuffer
	{
		readonly int width, height;
		IntPtr display, surface, context;
		GPUImageRenderer renderer;

		public PixelBuffer (int width, int height)
		{
			this.width = width;
			this.height = height;
			display = Egl.Check (Egl.eglGetPlatformDisplay (Egl.PlatformSurfacelessMesa, IntPtr.Zero, new[] { (IntPtr)Egl.None }), "eglGetPlatformDisplay");
			if (!Egl.eglInitialize (display, out _, out _) || !Egl.eglBindAPI (Egl.OpenGLESApi))
				Egl.Check (IntPtr.Zero, "eglInitialize");
			var configs = new IntPtr[1];
			Egl.eglChooseConfig (display, new[] {
				Egl.SurfaceType, Egl.PbufferBit, Egl.RenderableType, Egl.OpenGLES2Bit,
				Egl.RedSize, 8, Egl.GreenSize, 8, Egl.BlueSize, 8, Egl.AlphaSize, 8, Egl.None
			}, configs, 1, out int count);
			Egl.Check (count > 0 ? configs [0] : IntPtr.Zero, "eglChooseConfig");
			context = Egl.Check (Egl.eglCreateContext (display, configs [0], IntPtr.Zero, new[] { Egl.ContextClientVersion, 2, Egl.None }), "eglCreateContext");
			surface = Egl.Check (Egl.eglCreatePbufferSurface (display, configs [0], new[] { Egl.Width, width, Egl.Height, height, Egl.None }), "eglCreatePbufferSurface");
			MakeCurrent ();
		}

		void MakeCurrent ()
		{
			if (!Egl.eglMakeCurrent (display, surface, surface, context))
				Egl.Check (IntPtr.Zero, "eglMakeCurrent");
		}

		public void SetRenderer (GPUImageRenderer renderer)
		{
			this.renderer = renderer;
			MakeCurrent ();
			renderer.OnSurfaceCreated ();
			renderer.OnSurfaceChanged (width, height);
		}

		/// <summary>Draws a frame and returns it as a new mutable ARGB_8888 bitmap.</summary>
		public Bitmap Bitmap {
			get {
				MakeCurrent ();
				renderer.OnDrawFrame ();
				var frame = new byte[width * height * 4];
				Gl.glReadPixels (0, 0, width, height, Gl.Rgba, Gl.UnsignedByte, frame);
				var rows = new byte[frame.Length];
				int stride = width * 4;
				for (int y = 0; y < height; y++)
					Buffer.BlockCopy (frame, (height - 1 - y) * stride, rows, y * stride, stride);
				return Bitmap.FromRgbaPremul (width, height, rows);
			}
		}

		public void Destroy ()
		{
			if (context == IntPtr.Zero)
				return;
			MakeCurrent ();
			renderer?.Destroy ();
			Egl.eglMakeCurrent (display, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
			Egl.eglDestroySurface (display, surface);
			Egl.eglDestroyContext (display, context);
			Egl.eglReleaseThread ();
			surface = context = IntPtr.Zero;
		}
	}
}
