using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PerfectWorldDF
{
    /// <summary>
    /// Per-tile rainfall built from a weighted rain shadow map and noise map. It is drawn in four
    /// bands split by the desert, grassland and forest thresholds.
    /// </summary>
    class RainfallMap : BandedMap
    {
        // constants of the rain shadow: the share of its missing moisture the air takes up per
        // tile over water, the share of its moisture it rains out per tile over level ground, and
        // the share it rains out per unit of elevation it is lifted
        private const double waterPickup = 0.1;
        private const double levelRain = 0.005;
        private const double liftRain = 2;

        // desert, grassland, forest and wettest bands, each from its driest colour to its wettest
        private static readonly Color[] bandColors =
        {
            Color.FromArgb(250, 230, 150), Color.FromArgb(225, 200, 110),
            Color.FromArgb(200, 220, 100), Color.FromArgb(130, 200, 60),
            Color.FromArgb(60, 170, 60), Color.FromArgb(20, 110, 40),
            Color.FromArgb(30, 130, 110), Color.FromArgb(20, 80, 160)
        };

        // The direction the wind blows toward, in radians as AngleBox measures it
        private double windDirectionAngle;

        public bool IsShadowInitialized
        {
            get { return sourceInitialized; }
        }

        public double ShadowWeight
        {
            get { return sourceWeight; }
            set { sourceWeight = value; }
        }

        public double WindDirectionAngle
        {
            get { return windDirectionAngle; }
            set { windDirectionAngle = value; }
        }

        public double DesertPercent
        {
            get { return lowPercent; }
            set { lowPercent = value; }
        }

        public double GrassPercent
        {
            get { return midPercent; }
            set { midPercent = value; }
        }

        public double ForestPercent
        {
            get { return highPercent; }
            set { highPercent = value; }
        }

        public double DesertThreshold
        {
            get { return lowThreshold; }
        }

        public double GrassThreshold
        {
            get { return midThreshold; }
        }

        public double ForestThreshold
        {
            get { return highThreshold; }
        }

        // The defaults match the Rainfall Map tab's controls.
        public RainfallMap(int width, int height, FinalElevationMap elevations)
            : base(width, height, elevations, bandColors)
        {
            windDirectionAngle = 2;
            lowPercent = 0.2;
            midPercent = 0.6;
            highPercent = 0.91;
        }

        /// <summary>
        /// Blows the wind across the elevation map. The air takes up moisture over water, rains
        /// out a little over every tile and much more where the ground rises under it, so it
        /// reaches the lee side of high ground dry. The moisture the air brings to each tile is
        /// normalised into the shadow map.
        /// </summary>
        public void GenerateRainShadow()
        {
            // The map is swept line by line along the wind's larger component, in the direction
            // it blows, so each tile's upwind point lies on the line done just before.
            Vector wind = Vector.GetUnitVectorFromAngle(windDirectionAngle);
            bool alongY = Math.Abs(wind.Y) >= Math.Abs(wind.X);
            double lead = alongY ? wind.Y : wind.X;
            double drift = (alongY ? wind.X : wind.Y) / Math.Abs(lead);
            double step = 1 / Math.Abs(lead);
            int lines = alongY ? height : width;
            int length = alongY ? width : height;
            double[,] ground = new double[lines, length];
            double[,] moisture = new double[lines, length];

            for (int n = 0; n < lines; n++)
            {
                int line = lead > 0 ? n : lines - 1 - n;
                int upLine = lead > 0 ? line - 1 : line + 1;
                for (int i = 0; i < length; i++)
                {
                    int x = alongY ? i : line;
                    int y = alongY ? line : i;
                    // The air rides over the sea's surface, not its floor.
                    ground[line, i] = Math.Max(elevations.GetMapData(x, y), elevations.SeaLevelThreshold);

                    // Air blows in from beyond the map, across the first line or past either end
                    // of the line before, moist and level with the ground. On the map it comes
                    // from the line before, its moisture mixed with the air beside. A point a
                    // rounding error past an end, as with a wind along an axis, lies on the line.
                    double water = 1;
                    double upGround = ground[line, i];
                    double up = i - drift;
                    if (upLine >= 0 && upLine < lines && up > -1e-9 && up < length - 1 + 1e-9)
                    {
                        water = (Upwind(moisture, upLine, up - 1) + Upwind(moisture, upLine, up) + Upwind(moisture, upLine, up + 1)) / 3;
                        upGround = Upwind(ground, upLine, up);
                    }

                    if (elevations.IsBelowSeaLevel(x, y))
                    {
                        water += (1 - water) * Math.Min(1, waterPickup * step);
                    }
                    double rain = water * Math.Min(1, levelRain * step + liftRain * Math.Max(0, ground[line, i] - upGround));
                    moisture[line, i] = water - rain;
                    sourceMap.SetMapData(x, y, water);
                }
            }

            sourceMap.NormalizeMap();
            sourceInitialized = true;
        }

        // The value between two tiles of a line at a fractional place, held to the line's ends.
        private static double Upwind(double[,] grid, int line, double at)
        {
            int last = grid.GetLength(1) - 1;
            at = Math.Min(Math.Max(at, 0), last);
            int i0 = (int)at;
            int i1 = Math.Min(i0 + 1, last);
            double f = at - i0;
            return grid[line, i0] * (1 - f) + grid[line, i1] * f;
        }

        public void DrawRainfallMap(PictureBox pBox)
        {
            DrawBands(pBox);
        }

        public void DrawRainShadowMap(PictureBox pBox)
        {
            DrawSourceMap(pBox);
        }

        // The wind angle comes first, then what every banded map saves.
        public new void ToStream(Stream stream)
        {
            new BinaryWriter(stream).Write(windDirectionAngle);
            base.ToStream(stream);
        }

        // Standard Deserialization constructor; the size comes from the elevation map.
        public static RainfallMap FromStream(Stream stream, FinalElevationMap elevations)
        {
            RainfallMap newMap = new RainfallMap(elevations.Width, elevations.Height, elevations);
            newMap.windDirectionAngle = new BinaryReader(stream).ReadDouble();
            newMap.ReadFromStream(stream);
            return newMap;
        }
    }
}
