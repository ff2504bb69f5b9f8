// Stand-in for GPUImageFilter, Rotation and GPUImage.ScaleType of GPUImage for Android: a GLSL program drawn over a
// quad, sampling its input texture (DESIGN.md "GPUImage stand-in: orientation rules").
using System;
using System.Collections.Generic;

namespace JP.CO.Cyberagent.Android.Gpuimage
{
	/// <summary>Normal, the one rotation the app uses.</summary>
	public enum Rotation
	{
		Normal
	}

	public static class GPUImage
	{
		public enum ScaleType
		{
			/// <summary>The whole image, fitted inside the output with its aspect kept.</summary>
			CenterInside
		}
	}

	public class GPUImageFilter
	{
		public const string NoFilterVertexShader = @"
attribute vec4 position;
attribute vec4 inputTextureCoordinate;
varying vec2 textureCoordinate;
void main()
{
	gl_Position = position;
	textureCoordinate = inputTextureCoordinate.xy;
}";

		public const string NoFilterFragmentShader = @"
varying highp vec2 textureCoordinate;
uniform sampler2D inputImageTexture;
void main()
{
	gl_FragColor = texture2D(inputImageTexture, textureCoordinate);
}";

		/// <summary>The full quad as a triangle strip: bottom left, bottom right, top left, top right.</summary>
		internal static readonly float[] Cube = { -1, -1, 1, -1, -1, 1, 1, 1 };

		/// <summary>Rule 2: texture coordinates putting t=1 at the quad's bottom.</summary>
		internal static readonly float[] BaseTextureCoordinates = { 0, 1, 1, 1, 0, 0, 1, 0 };

		readonly string vertexShader, fragmentShader;
		uint program;
		int attribPosition, attribTextureCoordinate;

		public GPUImageFilter () : this (NoFilterVertexShader, NoFilterFragmentShader)
		{
		}

		public GPUImageFilter (string vertexShader, string fragmentShader)
		{
			this.vertexShader = vertexShader;
			// The library's shaders give every declaration a precision; ours may leave it out.
			this.fragmentShader = "precision highp float;\n" + fragmentShader;
		}

		protected uint Program { get { return program; } }
		protected int OutputWidth { get; private set; }
		protected int OutputHeight { get; private set; }

		/// <summary>The filters this one draws as, in order: itself, or a group's members flattened.</summary>
		internal virtual IEnumerable<GPUImageFilter> Flatten ()
		{
			yield return this;
		}

		internal virtual void Init ()
		{
			if (program != 0)
				return;
			program = Gl.Program (vertexShader, fragmentShader);
			attribPosition = Gl.glGetAttribLocation (program, "position");
			attribTextureCoordinate = Gl.glGetAttribLocation (program, "inputTextureCoordinate");
			OnInit ();
		}

		protected virtual void OnInit ()
		{
		}

		internal virtual void OnOutputSizeChanged (int width, int height)
		{
			OutputWidth = width;
			OutputHeight = height;
		}

		/// <summary>Draws the quad cube into the bound framebuffer, sampling texture with textureCoordinates.</summary>
		internal virtual unsafe void Draw (uint texture, float[] cube, float[] textureCoordinates)
		{
			Gl.glUseProgram (program);
			fixed (float* position = cube, coordinate = textureCoordinates) {
				Gl.glVertexAttribPointer ((uint)attribPosition, 2, Gl.Float, false, 0, position);
				Gl.glEnableVertexAttribArray ((uint)attribPosition);
				Gl.glVertexAttribPointer ((uint)attribTextureCoordinate, 2, Gl.Float, false, 0, coordinate);
				Gl.glEnableVertexAttribArray ((uint)attribTextureCoordinate);
				Gl.glActiveTexture (Gl.Texture0);
				Gl.glBindTexture (Gl.Texture2D, texture);
				Gl.glUniform1i (Gl.glGetUniformLocation (program, "inputImageTexture"), 0);
				OnDrawArraysPre ();
				Gl.glDrawArrays (Gl.TriangleStrip, 0, 4);
				Gl.glDisableVertexAttribArray ((uint)attribPosition);
				Gl.glDisableVertexAttribArray ((uint)attribTextureCoordinate);
				Gl.glBindTexture (Gl.Texture2D, 0);
			}
		}

		/// <summary>Sets the program's other inputs before the quad is drawn (the program is in use).</summary>
		protected virtual void OnDrawArraysPre ()
		{
		}

		internal virtual void Destroy ()
		{
			if (program != 0)
				Gl.glDeleteProgram (program);
			program = 0;
		}

		/// <summary>Coordinates flipped as asked (Rotation.Normal turns nothing).</summary>
		internal static float[] Flip (float[] coordinates, bool flipHorizontal, bool flipVertical)
		{
			var result = (float[])coordinates.Clone ();
			for (int i = 0; i < result.Length; i += 2) {
				if (flipHorizontal)
					result [i] = 1 - result [i];
				if (flipVertical)
					result [i + 1] = 1 - result [i + 1];
			}
			return result;
		}
	}
}
