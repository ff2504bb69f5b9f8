// Stand-in plumbing for GPUImage: the EGL and GLES2 entry points of Mesa (libEGL.so.1, libGLESv2.so.2).
using System;
using System.Runtime.InteropServices;

namespace JP.CO.Cyberagent.Android.Gpuimage
{
	static class Egl
	{
		const string Lib = "libEGL.so.1";
		public const int None = 0x3038, Width = 0x3057, Height = 0x3056, RedSize = 0x3024, GreenSize = 0x3023,
			BlueSize = 0x3022, AlphaSize = 0x3021, SurfaceType = 0x3033, PbufferBit = 0x0001,
			RenderableType = 0x3040, OpenGLES2Bit = 0x0004, ContextClientVersion = 0x3098;
		public const uint OpenGLESApi = 0x30A0, PlatformSurfacelessMesa = 0x31DD;

		[DllImport (Lib)] public static extern IntPtr eglGetPlatformDisplay (uint platform, IntPtr nativeDisplay, IntPtr[] attribs);
		[DllImport (Lib)] public static extern bool eglInitialize (IntPtr display, out int major, out int minor);
		[DllImport (Lib)] public static extern bool eglBindAPI (uint api);
		[DllImport (Lib)] public static extern bool eglChooseConfig (IntPtr display, int[] attribs, IntPtr[] configs, int size, out int count);
		[DllImport (Lib)] public static extern IntPtr eglCreateContext (IntPtr display, IntPtr config, IntPtr share, int[] attribs);
		[DllImport (Lib)] public static extern IntPtr eglCreatePbufferSurface (IntPtr display, IntPtr config, int[] attribs);
		[DllImport (Lib)] public static extern bool eglMakeCurrent (IntPtr display, IntPtr draw, IntPtr read, IntPtr context);
		[DllImport (Lib)] public static extern bool eglDestroySurface (IntPtr display, IntPtr surface);
		[DllImport (Lib)] public static extern bool eglDestroyContext (IntPtr display, IntPtr context);
		[DllImport (Lib)] public static extern bool eglReleaseThread ();
		[DllImport (Lib)] public static extern int eglGetError ();

		public static IntPtr Check (IntPtr handle, string what)
		{
			if (handle == IntPtr.Zero)
				throw new InvalidOperationException (what + " failed: EGL error 0x" + eglGetError ().ToString ("x"));
			return handle;
		}
	}

	static unsafe class Gl
	{
		const string Lib = "libGLESv2.so.2";
		public const uint Texture2D = 0x0DE1, Texture0 = 0x84C0, Rgba = 0x1908, UnsignedByte = 0x1401, Float = 0x1406,
			TextureMinFilter = 0x2801, TextureMagFilter = 0x2800, TextureWrapS = 0x2802, TextureWrapT = 0x2803,
			Linear = 0x2601, ClampToEdge = 0x812F, Framebuffer = 0x8D40, ColorAttachment0 = 0x8CE0,
			FramebufferComplete = 0x8CD5, ColorBufferBit = 0x4000, TriangleStrip = 0x0005,
			VertexShader = 0x8B31, FragmentShader = 0x8B30, CompileStatus = 0x8B81, LinkStatus = 0x8B82;

		[DllImport (Lib)] public static extern uint glCreateShader (uint type);
		[DllImport (Lib)] public static extern void glShaderSource (uint shader, int count, string[] sources, int[] lengths);
		[DllImport (Lib)] public static extern void glCompileShader (uint shader);
		[DllImport (Lib)] public static extern void glGetShaderiv (uint shader, uint name, out int value);
		[DllImport (Lib)] public static extern void glGetShaderInfoLog (uint shader, int size, out int length, byte[] log);
		[DllImport (Lib)] public static extern void glDeleteShader (uint shader);
		[DllImport (Lib)] public static extern uint glCreateProgram ();
		[DllImport (Lib)] public static extern void glAttachShader (uint program, uint shader);
		[DllImport (Lib)] public static extern void glLinkProgram (uint program);
		[DllImport (Lib)] public static extern void glGetProgramiv (uint program, uint name, out int value);
		[DllImport (Lib)] public static extern void glGetProgramInfoLog (uint program, int size, out int length, byte[] log);
		[DllImport (Lib)] public static extern void glUseProgram (uint program);
		[DllImport (Lib)] public static extern void glDeleteProgram (uint program);
		[DllImport (Lib)] public static extern int glGetAttribLocation (uint program, string name);
		[DllImport (Lib)] public static extern int glGetUniformLocation (uint program, string name);
		[DllImport (Lib)] public static extern void glUniform1i (int location, int value);
		[DllImport (Lib)] public static extern void glUniform2f (int location, float x, float y);
		[DllImport (Lib)] public static extern void glEnableVertexAttribArray (uint index);
		[DllImport (Lib)] public static extern void glDisableVertexAttribArray (uint index);
		[DllImport (Lib)] public static extern void glVertexAttribPointer (uint index, int size, uint type, bool normalized, int stride, float* pointer);
		[DllImport (Lib)] public static extern void glDrawArrays (uint mode, int first, int count);
		[DllImport (Lib)] public static extern void glGenTextures (int n, out uint texture);
		[DllImport (Lib)] public static extern void glDeleteTextures (int n, ref uint texture);
		[DllImport (Lib)] public static extern void glBindTexture (uint target, uint texture);
		[DllImport (Lib)] public static extern void glActiveTexture (uint unit);
		[DllImport (Lib)] public static extern void glTexParameteri (uint target, uint name, int value);
		[DllImport (Lib)] public static extern void glTexImage2D (uint target, int level, int internalFormat, int width, int height, int border, uint format, uint type, byte[] pixels);
		[DllImport (Lib)] public static extern void glGenFramebuffers (int n, out uint framebuffer);
		[DllImport (Lib)] public static extern void glDeleteFramebuffers (int n, ref uint framebuffer);
		[DllImport (Lib)] public static extern void glBindFramebuffer (uint target, uint framebuffer);
		[DllImport (Lib)] public static extern void glFramebufferTexture2D (uint target, uint attachment, uint texTarget, uint texture, int level);
		[DllImport (Lib)] public static extern uint glCheckFramebufferStatus (uint target);
		[DllImport (Lib)] public static extern void glViewport (int x, int y, int width, int height);
		[DllImport (Lib)] public static extern void glClearColor (float r, float g, float b, float a);
		[DllImport (Lib)] public static extern void glClear (uint mask);
		[DllImport (Lib)] public static extern void glReadPixels (int x, int y, int width, int height, uint format, uint type, byte[] pixels);

		/// <summary>A new texture of the pixels (premultiplied RGBA, first row at t=0), or empty when null.</summary>
		public static uint NewTexture (int width, int height, byte[] rgba)
		{
			glGenTextures (1, out uint texture);
			glBindTexture (Texture2D, texture);
			glTexParameteri (Texture2D, TextureMinFilter, (int)Linear);
			glTexParameteri (Texture2D, TextureMagFilter, (int)Linear);
			glTexParameteri (Texture2D, TextureWrapS, (int)ClampToEdge);
			glTexParameteri (Texture2D, TextureWrapT, (int)ClampToEdge);
			glTexImage2D (Texture2D, 0, (int)Rgba, width, height, 0, Rgba, UnsignedByte, rgba);
			return texture;
		}

		public static void DeleteTexture (ref uint texture)
		{
			if (texture != 0)
				glDeleteTextures (1, ref texture);
			texture = 0;
		}

		public static uint Program (string vertexShader, string fragmentShader)
		{
			uint program = glCreateProgram ();
			uint vs = Shader (VertexShader, vertexShader), fs = Shader (FragmentShader, fragmentShader);
			glAttachShader (program, vs);
			glAttachShader (program, fs);
			glLinkProgram (program);
			glDeleteShader (vs);
			glDeleteShader (fs);
			glGetProgramiv (program, LinkStatus, out int ok);
			// A shader that fails to compile or a program that fails to link throws
			// InvalidOperationException here, carrying up to 4096 bytes of its info log;
			// GPUImage's own OpenGlUtils logs such a failure and returns 0 instead.
			return Check (program, ok, glGetProgramInfoLog, "link");
		}

		static uint Shader (uint type, string source)
		{
			uint shader = glCreateShader (type);
			glShaderSource (shader, 1, new[] { source }, null);
			glCompileShader (shader);
			glGetShaderiv (shader, CompileStatus, out int ok);
			return Check (shader, ok, glGetShaderInfoLog, "compile");
		}

		delegate void InfoLog (uint name, int size, out int length, byte[] log);

		/// <summary>The shader or program, unless ok is 0: then its info log is thrown.</summary>
		static uint Check (uint name, int ok, InfoLog infoLog, string what)
		{
			if (ok != 0)
				return name;
			var log = new byte[4096];
			infoLog (name, log.Length, out int length, log);
			throw new InvalidOperationException ("GLSL " + what + " failed: " + System.Text.Encoding.UTF8.GetString (log, 0, length));
		}
	}
}
