using System;

namespace PerfectWorldDF
{
    /// <summary>
    /// Sums octaves of smoothly interpolated value noise read from two random fields. The fields
    /// wrap at their edges, so any sample point is valid. Each octave doubles the frequency and
    /// multiplies the amplitude by amplitudeChange; results are divided by the total amplitude so
    /// they stay within 0..1.
    /// </summary>
    class PerlinNoise
    {
        // How far, in field cells, the second field may push a skewed turbulence sample point.
        private const double skewStrength = 4.0;

        private int width;
        private int height;
        private double initFrequency;
        private double initAmplitude;
        private double amplitudeChange;
        private int octaves;
        private double[,] field1;
        private double[,] field2;

        public PerlinNoise(int width, int height, double initFrequency, double initAmplitude,
            double amplitudeChange, int octaves, double[,] field1, double[,] field2)
        {
            this.width = width;
            this.height = height;
            this.initFrequency = initFrequency;
            this.initAmplitude = initAmplitude;
            this.amplitudeChange = amplitudeChange;
            this.octaves = octaves;
            this.field1 = field1;
            this.field2 = field2;
        }

        /// <summary>
        /// A field of uniform random values in 0..1.
        /// </summary>
        public static double[,] GenerateNoise(int width, int height, Random randGen)
        {
            double[,] field = new double[width, height];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    field[x, y] = randGen.NextDouble();
                }
            }
            return field;
        }

        /// <summary>
        /// Blends each row and column with its mirror image, weighted by the distance from the
        /// start, so the last cell comes out close to the first and the wrap shows no seam.
        /// </summary>
        public static void DeLoopNoiseField(int width, int height, ref double[,] field)
        {
            double[,] result = new double[width, height];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    double wx = (double)x / width;
                    result[x, y] = field[x, y] * (1 - wx) + field[width - 1 - x, y] * wx;
                }
            }
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    double wy = (double)y / height;
                    field[x, y] = result[x, y] * (1 - wy) + result[x, height - 1 - y] * wy;
                }
            }
        }

        public double GetSmoothRandomHeight(double x, double y)
        {
            return SumOctaves(field1, x, y, false);
        }

        public double GetSmoothTurbulance(double x, double y)
        {
            return SumOctaves(field1, x, y, true);
        }

        /// <summary>
        /// Turbulence whose sample point is first pushed aside by the second field's smooth noise.
        /// </summary>
        public double GetSmoothSkewedTurbulance(double x, double y)
        {
            double skewX = (SumOctaves(field2, x, y, false) - 0.5) * skewStrength / initFrequency;
            double skewY = (SumOctaves(field2, y, x, false) - 0.5) * skewStrength / initFrequency;
            return SumOctaves(field1, x + skewX, y + skewY, true);
        }

        private double SumOctaves(double[,] field, double x, double y, bool turbulence)
        {
            double total = 0;
            double totalAmplitude = 0;
            double frequency = initFrequency;
            double amplitude = initAmplitude;
            for (int i = 0; i < octaves; i++)
            {
                double value = SmoothNoise(field, x * frequency, y * frequency);
                if (turbulence)
                    value = Math.Abs(value - 0.5) * 2;
                total += value * amplitude;
                totalAmplitude += amplitude;
                frequency *= 2;
                amplitude *= amplitudeChange;
            }
            if (totalAmplitude == 0)
                return 0;
            return total / totalAmplitude;
        }

        /// <summary>
        /// Cosine interpolation between the four field cells around the point, wrapping at the
        /// field's edges.
        /// </summary>
        private double SmoothNoise(double[,] field, double x, double y)
        {
            double floorX = Math.Floor(x);
            double floorY = Math.Floor(y);
            double fracX = x - floorX;
            double fracY = y - floorY;
            int x1 = Wrap((long)floorX, width);
            int y1 = Wrap((long)floorY, height);
            int x2 = (x1 + 1) % width;
            int y2 = (y1 + 1) % height;

            double top = Interpolate(field[x1, y1], field[x2, y1], fracX);
            double bottom = Interpolate(field[x1, y2], field[x2, y2], fracX);
            return Interpolate(top, bottom, fracY);
        }

        private static int Wrap(long value, int size)
        {
            int result = (int)(value % size);
            if (result < 0)
                result += size;
            return result;
        }

        private static double Interpolate(double a, double b, double t)
        {
            double f = (1 - Math.Cos(t * Math.PI)) * 0.5;
            return a * (1 - f) + b * f;
        }
    }
}
