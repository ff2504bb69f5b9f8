// Stand-in for GPUImageTwoInputFilter of GPUImage for Android: a filter whose second input is a Bitmap, sampled
// with the base texture coordinates flipped as SetRotation asks (orientation rule 5).
using Android.Graphics;

namespace JP.CO.Cyberagent.Android.Gpuimage
{
	public class GPUImageTwoInputFilter : GPUImageFilter
	{
		public const string VertexShader = @"
attribute vec4 position;
attribute vec4 inputTextureCoordinate;
attribute vec4 inputTextureCoordinate2;
varying vec2 textureCoordinate;
varying vec2 textureCoordinate2;
void main()
{
	gl_Position = position;
	textureCoordinate = inputTextureCoordinate.xy;
	textureCoordinate2 = inputTextureCoordinate2.xy;
}";

		// On the pinned heap: GL reads it at the draw, after OnDrawArraysPre has returned.
		readonly float[] textureCoordinates2 = System.GC.AllocateArray<float> (8, pinned: true);
		uint texture2;
		Bitmap bitmap;

		public GPUImageTwoInputFilter (string fragmentShader) : base (VertexShader, fragmentShader)
		{
			SetRotation (Rotation.Normal, false, false);
		}

		public void SetRotation (Rotation rotation, bool flipHorizontal, bool flipVertical)
		{
			Flip (BaseTextureCoordinates, flipHorizontal, flipVertical).CopyTo (textureCoordinates2, 0);
		}

		/// <summary>Input 2; uploaded when the filter next draws.</summary>
		public Bitmap Bitmap {
			get { return bitmap; }
			set {
				bitmap = value;
				Gl.DeleteTexture (ref texture2);
			}
		}

		protected override unsafe void OnDrawArraysPre ()
		{
			uint attrib = (uint)Gl.glGetAttribLocation (Program, "inputTextureCoordinate2");
			fixed (float* coordinate = textureCoordinates2)
				Gl.glVertexAttribPointer (attrib, 2, Gl.Float, false, 0, coordinate);
			Gl.glEnableVertexAttribArray (attrib);
			// Unit 3 is active before the upload binds the new texture, so input 1 stays on unit 0.
			Gl.glActiveTexture (Gl.Texture0 + 3);
			if (texture2 == 0 && bitmap != null)
				texture2 = Gl.NewTexture (bitmap.Width, bitmap.Height, bitmap.ToRgbaPremul ());
			Gl.glBindTexture (Gl.Texture2D, texture2);
			Gl.glUniform1i (Gl.glGetUniformLocation (Program, "inputImageTexture2"), 3);
			Gl.glActiveTexture (Gl.Texture0);
		}

		internal override void Draw (uint texture, float[] cube, float[] textureCoordinates)
		{
			base.Draw (texture, cube, textureCoordinates);
			Gl.glDisableVertexAttribArray ((uint)Gl.glGetAttribLocation (Program, "inputTextureCoordinate2"));
		}

		internal override void Destroy ()
		{
			Gl.DeleteTexture (ref texture2);
			base.Destroy ();
		}
	}
}
