/*
 * Blends a foreground face into a background on the GPU. The background is rendered through a
 * chain of filters: one stores background minus foreground, a blur pass runs over that difference
 * several times, another adds it back onto the foreground, and the last takes alpha from the mask.
 * The chain draws offscreen into a PixelBuffer the size of the background. The three small classes
 * below only bind shader strings to two-input filters.
 */
using System;
using Android.Graphics;
using JP.CO.Cyberagent.Android.Gpuimage;
using System.Collections.Generic;
using Android.OS;

namespace FriendBlender.Droid
{
	public class FriendBlenderCore
	{
		public FriendBlenderCore ()
		{		
		}

		public static Bitmap BlendImage (Android.Content.Context ctx, Bitmap bg, Bitmap fg, Bitmap mask)
		{
			//merge 1st with 2nd
			var subtract_filter = new GPUImagePrecisionSubtractFilter ();
			subtract_filter.SetRotation (Rotation.Normal, false, false);
			subtract_filter.Bitmap = fg;
			
			var blur0 = new GPUImageGaussianBlurFilter ();
			// Blur size scales with foreground width. A 512 px width gives 9.0, which is below 10,
			// so size 9 with 9 passes. A 1024 px width gives 18, so size is capped at 9 and passes
			// become 9 + (int)(18 / 2.5) = 16.
			float nBlur = (fg.Width / 512.0f) * 9.0f;
			int nBlurIt = 9;
			if (nBlur < 10f) {
				blur0.SetBlurSize (fg.Width / 512.0f * 9.0f);
			} else {
				blur0.SetBlurSize (9f);
				nBlurIt = 9 + (int)(nBlur / 2.5);
			}
			System.Console.WriteLine ("friendblender: blur: " + nBlurIt.ToString ());


			var add_filter = new GPUImagePrecisionAddFilter ();
			add_filter.SetRotation (Rotation.Normal, false, true);
			add_filter.Bitmap = fg;
			
			var multiply_mask_filter = new GPUImageMultiplyMaskFilter ();
			multiply_mask_filter.SetRotation (Rotation.Normal, false, false);
			multiply_mask_filter.Bitmap = mask;

			List<GPUImageFilter> filters = new List<GPUImageFilter> { subtract_filter, add_filter, multiply_mask_filter };
			// The same blur instance is inserted at index 1 each time, so every pass sits between
			// the subtract and add filters.
			for (int i=0; i<nBlurIt; i++) {
				filters.Insert (1, blur0);
			}

			var filterGroup = new GPUImageFilterGroup (filters);

			GPUImageRenderer renderer = new GPUImageRenderer (filterGroup);				
			renderer.SetRotation (Rotation.Normal, false, false);
			renderer.SetScaleType (GPUImage.ScaleType.CenterInside);

			var pb = new PixelBuffer (bg.Width, bg.Height);
			pb.SetRenderer (renderer);


			renderer.SetImageBitmap (bg, false);

			Bitmap result = pb.Bitmap;
						
			// The bitmap is taken from the buffer before the image and the buffer are released.
			renderer.DeleteImage ();
			pb.Destroy ();
			return result;
		}
	}

	public class GPUImageMultiplyMaskFilter : GPUImageTwoInputFilter
	{
		public GPUImageMultiplyMaskFilter () :
			base (GLSL.ShaderStringsTwoInput.MULTIPLY_MASK_SHADER_PREMULT_ALPHA)
		{			
		}
	}

	public class GPUImagePrecisionSubtractFilter : GPUImageTwoInputFilter
	{
		public GPUImagePrecisionSubtractFilter () :
			base (GLSL.ShaderStringsTwoInput.SUBTRACT_SHADER)
		{			
		}
	}

	public class GPUImagePrecisionAddFilter : GPUImageTwoInputFilter
	{
		public GPUImagePrecisionAddFilter () :
			base (GLSL.ShaderStringsTwoInput.ADD_SHADER)
		{			
		}
	}


}
