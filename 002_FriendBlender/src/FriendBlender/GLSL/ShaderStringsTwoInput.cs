/*
 * Holds GLSL fragment shaders for GPUImage two-input filters, where inputImageTexture is the image
 * flowing through the chain and inputImageTexture2 is the filter's own bitmap. The subtract and
 * add shaders work as a pair: one stores a signed difference in the 0..1 range, and the other
 * decodes it and adds it to a second image. The mask shaders turn a grey image into alpha.
 */
using System;

namespace FriendBlender.GLSL
{
	public static class ShaderStringsTwoInput
	{
		private const string TEXTURE_2D_CHANNEL_1 = "texture2D(inputImageTexture, textureCoordinate);";
		private const string PLACEHOLDER_TEXTURE_2D_CHANNEL_1 = "text2d channel 1 placeholer string, replace me pls;";
		private const string TEXTURE_2D_CHANNEL_2 = "texture2D(inputImageTexture2, textureCoordinate2);";

		public static string SwapTextureChannels (string fragmentShader)
		{
			// The placeholder lets the two sample expressions trade places. Replacing channel 1
			// with channel 2 directly would leave both as channel 2 after the second step. Only
			// exact matches of these expressions, semicolon included, are swapped.
			fragmentShader = fragmentShader.Replace (TEXTURE_2D_CHANNEL_1, PLACEHOLDER_TEXTURE_2D_CHANNEL_1)
				.Replace (TEXTURE_2D_CHANNEL_2, TEXTURE_2D_CHANNEL_1)
				.Replace (PLACEHOLDER_TEXTURE_2D_CHANNEL_1, TEXTURE_2D_CHANNEL_2);
			return fragmentShader;
		}

		/// <summary>
		/// Alpha is the mean of the mask's rgb, so (1, 0.5, 0) gives 0.5, while colour passes
		/// through unchanged.
		/// </summary>
		public static string MULTIPLY_MASK_SHADER =
	@"
				varying highp vec2 textureCoordinate;
				varying highp vec2 textureCoordinate2;

				uniform sampler2D inputImageTexture;
				uniform sampler2D inputImageTexture2;

				
				void main()
				{
					mediump vec4 textureColor = texture2D(inputImageTexture, textureCoordinate);
	 				mediump vec4 textureColor2 = texture2D(inputImageTexture2, textureCoordinate2);
					mediump float newAlpha = (textureColor2.r+textureColor2.g+textureColor2.b)/3.0;
					gl_FragColor = vec4(textureColor.rgb,newAlpha);
				}
			";
		
		/// <summary>
		/// Alpha is worked out as above, but rgb is also multiplied by it, giving premultiplied
		/// output.
		/// </summary>
		public static string MULTIPLY_MASK_SHADER_PREMULT_ALPHA =
	@"
				varying highp vec2 textureCoordinate;
				varying highp vec2 textureCoordinate2;

				uniform sampler2D inputImageTexture;
				uniform sampler2D inputImageTexture2;

				
				void main()
				{
					mediump vec4 textureColor = texture2D(inputImageTexture, textureCoordinate);
	 				mediump vec4 textureColor2 = texture2D(inputImageTexture2, textureCoordinate2);
					mediump float newAlpha = (textureColor2.r+textureColor2.g+textureColor2.b)/3.0;
					gl_FragColor = vec4(textureColor.rgb*newAlpha,newAlpha);
				}
			";

		/// <summary>
		/// Outputs the second input only; the first input is never sampled.
		/// </summary>
		public static string SOURCE_OVER_WITH_ALPHA_SHADER =
	@"
				varying highp vec2 textureCoordinate;
				varying highp vec2 textureCoordinate2;

				uniform sampler2D inputImageTexture;
				uniform sampler2D inputImageTexture2;

				//simple 'blend' filter that blends second input completely over first. only used to trigger processing of 1st tex via 2nd
				void main()
				{
					gl_FragColor = texture2D(inputImageTexture2, textureCoordinate2);
				}
			";
		
		
		/// <summary>
		/// Encodes first minus second into the 0..1 range. For example, 0.8 and 0.2 give (0.6 + 1)
		/// / 2 = 0.8, and equal inputs give 0.5. Alpha comes from the first input.
		/// </summary>
		public static string SUBTRACT_SHADER =
	@"
				varying highp vec2 textureCoordinate;
				varying highp vec2 textureCoordinate2;

				uniform sampler2D inputImageTexture;
				uniform sampler2D inputImageTexture2;

				//simple 'blend' filter that blends first input completely over second. only used to trigger processing of 1st tex via 2nd
				void main()
				{
					mediump vec4 textureColor = texture2D(inputImageTexture, textureCoordinate);
	 				mediump vec4 textureColor2 = texture2D(inputImageTexture2, textureCoordinate2);
					gl_FragColor = vec4((textureColor.rgb - textureColor2.rgb + 1.0)/2.0, textureColor.a);
				}
			";
		
		
		/// <summary>
		/// Undoes the subtract encoding with base * 2 - 1, then adds each channel. With both alphas
		/// at 1 the test becomes overlay + base &gt;= 1, and such a channel is set to 1: 0.6 + 0.5
		/// yields 1, while 0.3 + 0.2 yields 0.5. Alpha is combined as a + b - ab.
		/// </summary>
		public static string ADD_SHADER =
	@"
				varying highp vec2 textureCoordinate;
				varying highp vec2 textureCoordinate2;


 uniform sampler2D inputImageTexture;
 uniform sampler2D inputImageTexture2;
 
 void main()
 {
	 mediump vec4 base = texture2D(inputImageTexture, textureCoordinate);
     base = vec4(base.rgb*2.0-1.0,base.a);
	 mediump vec4 overlay = texture2D(inputImageTexture2, textureCoordinate2);

   mediump float r;
   if (overlay.r * base.a + base.r * overlay.a >= overlay.a * base.a) {
     r = overlay.a * base.a + overlay.r * (1.0 - base.a) + base.r * (1.0 - overlay.a);
   } else {
     r = overlay.r + base.r;
   }

   mediump float g;
   if (overlay.g * base.a + base.g * overlay.a >= overlay.a * base.a) {
     g = overlay.a * base.a + overlay.g * (1.0 - base.a) + base.g * (1.0 - overlay.a);
   } else {
     g = overlay.g + base.g;
   }

   mediump float b;
   if (overlay.b * base.a + base.b * overlay.a >= overlay.a * base.a) {
     b = overlay.a * base.a + overlay.b * (1.0 - base.a) + base.b * (1.0 - overlay.a);
   } else {
     b = overlay.b + base.b;
   }

   mediump float a = overlay.a + base.a - overlay.a * base.a;
   
	 gl_FragColor = vec4(r, g, b, a);
 }
			";
		
		
		
	}
}
