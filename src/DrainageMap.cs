using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PerfectWorldDF
{
    /// <summary>
    /// Per-tile drainage built from a weighted elevation standard deviation map and noise map:
    /// rugged ground drains well, flat ground poorly. It is drawn in four bands split by the
    /// dune/swamp, rocky/grass and hills thresholds.
    /// </summary>
    class DrainageMap : BandedMap
    {
        // dune/swamp, rocky/grass, hills and best drained bands, each from its poorest colour
        // to its best drained
        private static readonly Color[] bandColors =
        {
            Color.FromArgb(60, 120, 110), Color.FromArgb(90, 150, 120),
            Color.FromArgb(150, 200, 100), Color.FromArgb(190, 215, 120),
            Color.FromArgb(215, 185, 120), Color.FromArgb(180, 140, 90),
            Color.FromArgb(140, 100, 70), Color.FromArgb(90, 65, 45)
        };

        // the side of the square the standard deviation is taken over
        private int filterSize;

        public bool IsStdDevInitialized
        {
            get { return sourceInitialized; }
        }

        public int FilterSize
        {
            get { return filterSize; }
            set { filterSize = value; }
        }

        public double StdDevWeight
        {
            get { return sourceWeight; }
            set { sourceWeight = value; }
        }

        public double DunePercent
        {
            get { return lowPercent; }
            set { lowPercent = value; }
        }

        public double RockPercent
        {
            get { return midPercent; }
            set { midPercent = value; }
        }

        public double HillsPercent
        {
            get { return highPercent; }
            set { highPercent = value; }
        }

        public double DuneThreshold
        {
            get { return lowThreshold; }
        }

        public double RockThreshold
        {
            get { return midThreshold; }
        }

        public double HillsThreshold
        {
            get { return highThreshold; }
        }

        // The defaults match the Drainage Map tab's controls.
        public DrainageMap(int width, int height, FinalElevationMap elevations)
            : base(width, height, elevations, bandColors)
        {
            filterSize = 15;
            lowPercent = 0.15;
            midPercent = 0.5;
            highPercent = 0.85;
        }

        /// <summary>
        /// For each tile, the standard deviation of the elevation over the FilterSize square
        /// around it, clipped at the map's edges, normalised.
        /// </summary>
        public void GenerateStdDevMap()
        {
            int reach = filterSize / 2;
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    double sum = 0;
                    double sumSquares = 0;
                    int count = 0;
                    for (int j = Math.Max(0, y - reach); j <= Math.Min(height - 1, y + reach); j++)
                    {
                        for (int i = Math.Max(0, x - reach); i <= Math.Min(width - 1, x + reach); i++)
                        {
                            double value = elevations.GetMapData(i, j);
                            sum += value;
                            sumSquares += value * value;
                            count++;
                        }
                    }
                    double mean = sum / count;
                    // rounding can leave a flat square's variance a hair below zero
                    sourceMap.SetMapData(x, y, Math.Sqrt(Math.Max(0, sumSquares / count - mean * mean)));
                }
            }

            sourceMap.NormalizeMap();
            sourceInitialized = true;
        }

        public void DrawDrainageMap(PictureBox pBox)
        {
            DrawBands(pBox);
        }

        public void DrawStdDevMap(PictureBox pBox)
        {
            DrawSourceMap(pBox);
        }

        // The filter size comes first, then what every banded map saves.
        public new void ToStream(Stream stream)
        {
            new BinaryWriter(stream).Write(filterSize);
            base.ToStream(stream);
        }

        // Standard Deserialization constructor; the size comes from the elevation map.
        public static DrainageMap FromStream(Stream stream, FinalElevationMap elevations)
        {
            DrainageMap newMap = new DrainageMap(elevations.Width, elevations.Height, elevations);
            newMap.filterSize = new BinaryReader(stream).ReadInt32();
            newMap.ReadFromStream(stream);
            return newMap;
        }
    }
}
