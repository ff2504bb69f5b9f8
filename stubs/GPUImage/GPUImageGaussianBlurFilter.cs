// Stand-in for GPUImageGaussianBlurFilter of GPUImage for Android: a separable Gaussian blur of our own, drawn as
// two filters (orientation rule 4): a vertical pass, then a horizontal one, 9 taps each, the blur size scaling the
// spacing of the taps (1 = one texel).
namespace JP.CO.Cyberagent.Android.Gpuimage
{
	public class GPUImageGaussianBlurFilter : GPUImageFilterGroup
	{
		readonly Pass vertical, horizontal;

		public GPUImageGaussianBlurFilter () : this (new Pass (false), new Pass (true))
		{
		}

		GPUImageGaussianBlurFilter (Pass vertical, Pass horizontal) : base (new GPUImageFilter[] { vertical, horizontal })
		{
			this.vertical = vertical;
			this.horizontal = horizontal;
		}

		public void SetBlurSize (float blurSize)
		{
			vertical.BlurSize = horizontal.BlurSize = blurSize;
		}

		sealed class Pass : GPUImageFilter
		{
			const string Shader = @"
varying highp vec2 textureCoordinate;
uniform sampler2D inputImageTexture;
uniform highp vec2 step;
void main()
{
	highp vec4 sum = vec4(0.0);
	highp float total = 0.0;
	for (int i = -4; i <= 4; i++) {
		highp float weight = exp(-float(i * i) / 8.0);
		sum += texture2D(inputImageTexture, textureCoordinate + float(i) * step) * weight;
		total += weight;
	}
	gl_FragColor = sum / total;
}";

			readonly bool isHorizontal;

			public Pass (bool isHorizontal) : base (NoFilterVertexShader, Shader)
			{
				this.isHorizontal = isHorizontal;
			}

			public float BlurSize = 1;

			protected override void OnDrawArraysPre ()
			{
				Gl.glUniform2f (Gl.glGetUniformLocation (Program, "step"),
					isHorizontal ? BlurSize / OutputWidth : 0, isHorizontal ? 0 : BlurSize / OutputHeight);
			}
		}
	}
}
