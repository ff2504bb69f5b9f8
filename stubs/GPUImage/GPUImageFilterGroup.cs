// Stand-in for GPUImageFilterGroup of GPUImage for Android: filters applied in turn (orientation rule 3).
using System.Collections.Generic;
using System.Linq;

namespace JP.CO.Cyberagent.Android.Gpuimage
{
	public class GPUImageFilterGroup : GPUImageFilter
	{
		readonly IList<GPUImageFilter> filters;
		List<GPUImageFilter> flattened;
		uint[] framebuffers = new uint[0], textures = new uint[0];

		public GPUImageFilterGroup (IList<GPUImageFilter> filters)
		{
			this.filters = filters;
		}

		/// <summary>Nested groups flattened; a filter listed twice draws twice.</summary>
		internal override IEnumerable<GPUImageFilter> Flatten ()
		{
			return filters.SelectMany (f => f.Flatten ());
		}

		internal override void Init ()
		{
			flattened = Flatten ().ToList ();
			foreach (var filter in flattened)
				filter.Init ();
		}

		/// <summary>A framebuffer of the output's size for every filter but the last.</summary>
		internal override void OnOutputSizeChanged (int width, int height)
		{
			base.OnOutputSizeChanged (width, height);
			DestroyFramebuffers ();
			int count = flattened.Count - 1;
			framebuffers = new uint[count];
			textures = new uint[count];
			for (int i = 0; i < count; i++) {
				textures [i] = Gl.NewTexture (width, height, null);
				Gl.glGenFramebuffers (1, out framebuffers [i]);
				Gl.glBindFramebuffer (Gl.Framebuffer, framebuffers [i]);
				Gl.glFramebufferTexture2D (Gl.Framebuffer, Gl.ColorAttachment0, Gl.Texture2D, textures [i], 0);
				if (Gl.glCheckFramebufferStatus (Gl.Framebuffer) != Gl.FramebufferComplete)
					throw new System.InvalidOperationException ("GL framebuffer incomplete");
			}
			Gl.glBindFramebuffer (Gl.Framebuffer, 0);
			foreach (var filter in flattened)
				filter.OnOutputSizeChanged (width, height);
		}

		/// <summary>Filter 0 takes the renderer's cube and coordinates; the others sample the previous
		/// framebuffer over the whole quad with the same coordinates, the last one with them flipped
		/// vertically when the number of filters is even; the last draws into the bound target.</summary>
		internal override void Draw (uint texture, float[] cube, float[] textureCoordinates)
		{
			int count = flattened.Count;
			var flipped = Flip (textureCoordinates, false, true);
			for (int i = 0; i < count; i++) {
				bool last = i == count - 1;
				Gl.glBindFramebuffer (Gl.Framebuffer, last ? 0 : framebuffers [i]);
				Gl.glViewport (0, 0, OutputWidth, OutputHeight);
				if (!last) {
					Gl.glClearColor (0, 0, 0, 0);
					Gl.glClear (Gl.ColorBufferBit);
				}
				flattened [i].Draw (i == 0 ? texture : textures [i - 1], i == 0 ? cube : Cube,
					last && count % 2 == 0 ? flipped : textureCoordinates);
			}
		}

		void DestroyFramebuffers ()
		{
			for (int i = 0; i < framebuffers.Length; i++) {
				Gl.glDeleteFramebuffers (1, ref framebuffers [i]);
				Gl.DeleteTexture (ref textures [i]);
			}
			framebuffers = textures = new uint[0];
		}

		internal override void Destroy ()
		{
			DestroyFramebuffers ();
			foreach (var filter in flattened)
				filter.Destroy ();
		}
	}
}
