/*
 * Stores a 2D affine transform as six floats, starting as identity, and converts it to and from
 * the flat arrays used by Android's Matrix and by iOS.
 */
namespace Torlalor.x
{
	public class AffineTransformData
	{
		float x0Value, y0Value, xxValue, yyValue, xyValue, yxValue;

		public AffineTransformData ()
		{
			xx = 1;
			yy = 1;
		}

		public float x0 { get { return x0Value; } set { x0Value = value; } }

		public float y0 { get { return y0Value; } set { y0Value = value; } }

		public float xx { get { return xxValue; } set { xxValue = value; } }

		public float yy { get { return yyValue; } set { yyValue = value; } }

		public float xy { get { return xyValue; } set { xyValue = value; } }

		public float yx { get { return yxValue; } set { yxValue = value; } }

		/// <summary>
		/// Row-major 3x3 as Android's Matrix uses it, with a fixed bottom row of 0, 0, 1; the
		/// setter reads only the first six entries.
		/// </summary>
		public float[] AndroidValues { 
			get { 
				return new float[] { xx, xy, x0,
					yx, yy, y0, 
					0, 0, 1 };
			}
			set {
				xx = value [0];
				xy = value [1];
				x0 = value [2];
				yx = value [3];
				yy = value [4];
				y0 = value [5];
			}
		}

		/// <summary>
		/// Ordered a, b, c, d, tx, ty as in a CGAffineTransform, so xy and yx trade places compared
		/// with AndroidValues.
		/// </summary>
		public float[] IOSValues { 
			get { 
				return new float[] { xx, yx, xy,
					yy, x0, y0, 
					0, 0, 1 };
			}
			set {
				xx = value [0];
				yx = value [1];
				xy = value [2];
				yy = value [3];
				x0 = value [4];
				y0 = value [5];
			}
		}

	}
}
