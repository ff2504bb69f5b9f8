// Stand-in for GPUImageRenderer of GPUImage for Android: draws its image through its filter (orientation rules 1
// and 2). GL work runs on the thread whose context is current: the image is uploaded at the next frame.
using System;
using System.Collections.Generic;
using Android.Graphics;

namespace JP.CO.Cyberagent.Android.Gpuimage
{
	public class GPUImageRenderer
	{
		readonly GPUImageFilter filter;
		readonly Queue<Action> runOnDraw = new Queue<Action> ();
		uint texture;
		int outputWidth, outputHeight, imageWidth, imageHeight;
		bool flipHorizontal, flipVertical;
		GPUImage.ScaleType scaleType = GPUImage.ScaleType.CenterInside;

		public GPUImageRenderer (GPUImageFilter filter)
		{
			this.filter = filter;
		}

		public void SetRotation (Rotation rotation, bool flipHorizontal, bool flipVertical)
		{
			this.flipHorizontal = flipHorizontal;
			this.flipVertical = flipVertical;
		}

		public void SetScaleType (GPUImage.ScaleType scaleType)
		{
			this.scaleType = scaleType;
		}

		/// <summary>Input 1 of the filter, from the next frame on; recycle frees the bitmap once uploaded.</summary>
		public void SetImageBitmap (Bitmap bitmap, bool recycle)
		{
			lock (runOnDraw)
				runOnDraw.Enqueue (() => {
					Gl.DeleteTexture (ref texture);
					texture = Gl.NewTexture (bitmap.Width, bitmap.Height, bitmap.ToRgbaPremul ());
					imageWidth = bitmap.Width;
					imageHeight = bitmap.Height;
					if (recycle)
						bitmap.Recycle ();
				});
		}

		/// <summary>Frees the image's texture (the context must be current on this thread).</summary>
		public void DeleteImage ()
		{
			Gl.DeleteTexture (ref texture);
			imageWidth = imageHeight = 0;
		}

		internal void OnSurfaceCreated ()
		{
			filter.Init ();
		}

		internal void OnSurfaceChanged (int width, int height)
		{
			outputWidth = width;
			outputHeight = height;
			filter.OnOutputSizeChanged (width, height);
		}

		internal void OnDrawFrame ()
		{
			lock (runOnDraw)
				while (runOnDraw.Count > 0)
					runOnDraw.Dequeue () ();
			Gl.glBindFramebuffer (Gl.Framebuffer, 0);
			Gl.glViewport (0, 0, outputWidth, outputHeight);
			Gl.glClearColor (0, 0, 0, 1);
			Gl.glClear (Gl.ColorBufferBit);
			if (texture == 0)
				return;
			filter.Draw (texture, ScaledCube (), GPUImageFilter.Flip (GPUImageFilter.BaseTextureCoordinates, flipHorizontal, flipVertical));
		}

		/// <summary>CenterInside: the quad shrunk so the image fits with its aspect kept.</summary>
		float[] ScaledCube ()
		{
			float ratio = Math.Min (outputWidth / (float)imageWidth, outputHeight / (float)imageHeight);
			float sx = imageWidth * ratio / outputWidth, sy = imageHeight * ratio / outputHeight;
			var cube = (float[])GPUImageFilter.Cube.Clone ();
			for (int i = 0; i < cube.Length; i += 2) {
				cube [i] *= sx;
				cube [i + 1] *= sy;
			}
			return cube;
		}

		internal void Destroy ()
		{
			DeleteImage ();
			filter.Destroy ();
		}
	}
}
