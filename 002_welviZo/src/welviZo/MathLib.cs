/*
 * Static helpers that blend two values by a factor t, where 0 yields the first value and 1 the
 * second. The vector and color overloads apply the scalar versions to each component.
 */
using Microsoft.Xna.Framework;

namespace welviZo
{
	class MathLib
	{
		/// <summary>
		/// linear interpolation                       
		/// </summary>
		public static byte LinearInterpolate(byte a, byte b, double t)
		{
			// t is not clamped. The double result is truncated, so blending 0 and 255 at t 0.5
			// gives 127.5, stored as 127.
			return (byte) (a * (1.0 - t) + b * t);
		}
		
		/// <summary>
		/// linear interpolation                      
		/// </summary>
		public static float LinearInterpolate(float a, float b, double t)
		{
			return (float) (a * (1.0 - t) + b * t);
		}
		
		/// <summary>
		/// linear interpolation                     
		/// </summary>
		public static Vector2 LinearInterpolate(Vector2 a, Vector2 b, double t)
		{
			return new Vector2(LinearInterpolate(a.X, b.X, t), LinearInterpolate(a.Y, b.Y, t));
		}
		
		/// <summary>
		/// linear interpolation                           
		/// </summary>
		public static Vector4 LinearInterpolate(Vector4 a, Vector4 b, double t)
		{
			return new Vector4(LinearInterpolate(a.X, b.X, t), LinearInterpolate(a.Y, b.Y, t),
				LinearInterpolate(a.Z, b.Z, t), LinearInterpolate(a.W, b.W, t));
		}
		
		/// <summary>
		/// linear interpolation                             
		/// </summary>
		public static Color LinearInterpolate(Color a, Color b, double t)
		{
			// Each channel, alpha included, goes through the byte overload and is widened to int
			// for the Color constructor.
			return new Color(
				(int) LinearInterpolate(a.R, b.R, t),
				(int) LinearInterpolate(a.G, b.G, t),
				(int) LinearInterpolate(a.B, b.B, t),
				(int) LinearInterpolate(a.A, b.A, t));
		}
	}
}
