using System;
using System.Text;
using Microsoft.Xna.Framework;

namespace welviZo.Utils
{
    /// <summary>
    /// Random values drawn from one shared, static Random instance. Each helper scales or bounds
    /// that generator's output to the requested range.
    /// </summary>
    public class RandomHelper {
        static Random random = new Random();

        public static string RandomString(int size, bool lowerCase)
        {
            var builder = new StringBuilder(size);

            // 97 and 65 are the ASCII codes of 'a' and 'A'.
            var startIndex = lowerCase ? 97 : 65; 

            for (var i = 0; i < size; i++)
            {
                 
                // NextDouble is below 1, so the offset truncates to 0 through 25, giving only the
                // letters a to z or A to Z.
                builder.Append((char)(26 * random.NextDouble() + startIndex));
            }
            return builder.ToString();
        }

        public static int RandomIntNumber(int Minimal, int Maximal) { 
            // Maximal is exclusive, so RandomIntNumber(0, 3) returns 0, 1 or 2. GetRandomPoint and
            // GetRandomByte inherit this bound.
            return random.Next(Minimal, Maximal);
        }

        public static bool RandomBool() {
           
            return (random.NextDouble() > 0.5);
        }

        public static Color RandomColor() {
            // Next(256) yields 0 through 255 for each channel. Alpha stays opaque.
            return new Color(random.Next(256), random.Next(256), random.Next(256));
        }

        private static Random GenerateNewRandomGenerator()
        {
            // Replaces the shared generator, seeding it from the clock ticks truncated to int.
            random = new Random((int)DateTime.Now.Ticks);
            return random;
        }

        #region GetRandom

        public static byte GetRandomByte(byte min, byte max)
        {
            return (byte)random.Next(min, max);
        }

        public static double GetRandomDouble(double min, double max)
        {
            // Scales [0, 1) onto [min, max). For example, min 2, max 6 and a draw of 0.5 give 4.
            return random.NextDouble() * (max - min) + min;
        }

        public static float GetRandomFloat(float min, float max)
        {
            return  (float)random.NextDouble() * (max - min) + min;
        }

        public static Vector2 GetRandomVector2(float min, float max)
        {
            return new Vector2(GetRandomFloat(min, max), GetRandomFloat(min, max));
        }

        public static Point GetRandomPoint(int min, int max)
        {
            return new Point(RandomIntNumber(min, max), RandomIntNumber(min, max));
        }
        
        #endregion

    }
}
