using System;

namespace CustomItems
{
    /// <summary>
    /// Number helpers.
    /// </summary>
    public static class NumberFormatParse
    {
        /// <summary>
        /// Relative tolerance of Equal.
        /// </summary>
        private const double Tolerance = 1e-9;

        /// <summary>
        /// True when the two numbers are equal within a small relative tolerance.
        /// </summary>
        public static bool Equal(double a, double b)
        {
            return a == b || Math.Abs(a - b) <= Tolerance * Math.Max(Math.Abs(a), Math.Abs(b));
        }
    }
}
