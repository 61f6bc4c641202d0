using System;

namespace PerfectWorldDF
{
    /// <summary>
    /// A 2D vector in screen coordinates (y grows downward). Angles are in radians, measured
    /// clockwise on screen from up (0, -1), so π/2 points right.
    /// </summary>
    class Vector
    {
        public double X { get; set; }
        public double Y { get; set; }

        public Vector(double x, double y)
        {
            X = x;
            Y = y;
        }

        public static Vector GetUnitVectorFromAngle(double angle)
        {
            return new Vector(Math.Sin(angle), -Math.Cos(angle));
        }

        /// <summary>
        /// The angle of b measured from a, in 0..2π.
        /// </summary>
        public static double Angle(Vector a, Vector b)
        {
            double cross = a.X * b.Y - a.Y * b.X;
            double dot = a.X * b.X + a.Y * b.Y;
            double angle = Math.Atan2(cross, dot);
            if (angle < 0)
                angle += 2 * Math.PI;
            return angle;
        }
    }
}
