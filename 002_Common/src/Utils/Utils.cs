using Common.Extensions;
using System;

namespace Common.Utils
{
    public static class Utils
    {
        /// <summary>
        /// coef 0 gives inf and coef 1 gives sup; for example inf 2, sup 6, coef 0.25 gives 3.
        /// </summary>
        public static double LinearInterpolation(double inf, double sup, double coef)
        {
            return inf + (sup - inf) * coef;
        }
        /// <summary>
        /// Evaluates at x the line through (xa, ya) and (xb, yb). For points (0, 1) and (2, 5) with
        /// x 1 the result is 3. Equal xa and xb divide by zero.
        /// </summary>
        public static double LinearInterpolation(double ya, double yb, double xa, double xb, double x)
        {
            return (ya - yb) / (xa - xb) * x + (xa * yb - xb * ya) / (xa - xb);
        }

        /// <summary>
        /// Given a point, this function returns the same point after the rotation around the point where Y is equal to 0. (Rotation around the excavation side of the piles)
        /// </summary>
        /// <param name="x">The x coordinate of the point before rotation</param>
        /// <param name="angle">The angle of rotation in degrees</param>
        /// <param name="length">The length (from the Y= 0 point) of the point before rotation</param>
        /// <returns></returns>
        public static double RotateX(double x, double angle, double length)
        {
            return x + length * Math.Sin(angle.ToRadians());
        }

        /// <summary>
        /// Companion to RotateX: it uses cosine, so with angle 0 the full length is added to y.
        /// </summary>
        public static double RotateY(double y, double angle, double length)
        {
            return y + length * Math.Cos(angle.ToRadians());
        }

        /// <summary>
        /// A NaN operand is ignored, whereas Math.Max would return NaN.
        /// </summary>
        public static double NoNaNMax(double a, double b)
        {
            if (double.IsNaN(a))
            {
                return b;
            }
            if (double.IsNaN(b))
            {
                return a;
            }
            return Math.Max(a, b);
        }

        /// <summary>
        /// A missing value counts as NaN, and NaN is returned only when both values are missing or
        /// NaN.
        /// </summary>
        public static double NoNaNMax(double? a, double? b)
        {
            if ((!a.HasValue || double.IsNaN(a.Value)) && (!b.HasValue || double.IsNaN(b.Value)))
            {
                return double.NaN;
            }
            else if (!a.HasValue || double.IsNaN(a.Value))
            {
                return b.Value;
            }
            else if (!b.HasValue || double.IsNaN(b.Value))
            {
                return a.Value;
            }
            return Math.Max(a.Value, b.Value);
        }

        public static double NoNaNMin(double a, double b)
        {
            if (double.IsNaN(a))
            {
                return b;
            }
            if (double.IsNaN(b))
            {
                return a;
            }
            return Math.Min(a, b);
        }

        public static double NoNaNMin(double? a, double? b)
        {
            if ((!a.HasValue || double.IsNaN(a.Value)) && (!b.HasValue || double.IsNaN(b.Value)))
            {
                return double.NaN;
            }
            else if (!a.HasValue || double.IsNaN(a.Value))
            {
                return b.Value;
            }
            else if (!b.HasValue || double.IsNaN(b.Value))
            {
                return a.Value;
            }
            return Math.Min(a.Value, b.Value);
        }

        /// <summary>
        /// Default pre-computed value for calibration and other settings
        /// </summary>
        /// <param name="max">The max value to get better preview</param>
        /// <returns>The new max</returns>
        public static double GetNewMax(double max)
        {
            int nbLen = (int)Math.Log10(max);
            // For non-integers below 10, nbLen - 1 is -1, so buf holds ten times max: 3.4 gives
            // 3.5.
            if (nbLen == 0 && max % 1 == 0) return max + 1;

            int buf = (int)(max / Math.Pow(10, nbLen - 1));
            int first = buf / 10;
            int last = buf % 10;

            if (last <= 5)
            {
                return first * Math.Pow(10, nbLen) + (last + 1) * Math.Pow(10, nbLen - 1);
            }
            return (first + 1) * Math.Pow(10, nbLen);
        }

        /// <summary>
        /// Same as GetNewMax. Make a difference when the last number is 5
        /// </summary>
        /// <param name="max">The max value</param>
        /// <returns>Get new max</returns>
        public static double GetNewMax2(double max)
        {
            int nbLen = (int)Math.Log10(max);
            if (nbLen == 0 && max % 1 == 0) return max + 1;

            int buf = (int)(max / Math.Pow(10, nbLen - 1));
            int first = buf / 10;
            int last = buf % 10;

            if (last <= 5)
            {
                return first * Math.Pow(10, nbLen) + 5 * Math.Pow(10, nbLen - 1);
            }
            return (first + 1) * Math.Pow(10, nbLen);
        }

        /// <summary>
        /// Tick spacing for an axis of size max. It is 1 below 10; for example 50 gives 5 and 30
        /// gives 2.
        /// </summary>
        public static double GetThicks(double max)
        {
            int nbLen = (int)Math.Log10(max);
            if (nbLen == 0)
            {
                return 1;
            }
            return (int)(max / Math.Pow(10, nbLen)) >= 4 ? 5 * Math.Pow(10, nbLen - 1) : 2 * Math.Pow(10, nbLen - 1);
        }
    }
}
