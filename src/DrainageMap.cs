using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PerfectWorldDF
{
    /// <summary>
    /// Per-tile drainage built from a weighted elevation standard deviation map and noise map,
    /// normalised, then overlaid with brush edits: rugged ground drains well, flat ground poorly.
    /// It is drawn in four bands split by the dune/swamp, rocky/grass and hills thresholds.
    /// </summary>
    class DrainageMap : Map
    {
        // editMan is the Edit Manager that will help us track our changes made by the brushes
        private EditManager editMan;

        // noiseMap is the random noise input into the drainage map
        private NoiseMap noiseMap;

        // The elevation map whose roughness gives the standard deviation map
        private FinalElevationMap elevations;

        // the standard deviation map local copy, and the side of the square it is taken over
        private Map stdDevMap;
        private int filterSize;

        // Flagged initialization tests
        private bool stdDevInitialized;
        private bool initialized;

        // weights of the standard deviation map and the noise map, the trackbars' whole values
        private double noiseWeight;
        private double stdDevWeight;

        // Integer formats for drawing at different zoom levels
        private int zoomFactor;

        // The current drawing output
        private FastBitmap fbm;

        // The thresholds for the different presentation modes
        private double dunePercent;
        private double rockPercent;
        private double hillsPercent;

        private double duneThreshold;
        private double rockThreshold;
        private double hillsThreshold;

        public EditManager EditManager
        {
            get { return editMan; }
        }

        public NoiseMap NoiseMap
        {
            get { return noiseMap; }
        }

        public int ZoomFactor
        {
            get { return zoomFactor; }
            set { zoomFactor = value; }
        }

        public bool IsStdDevInitialized
        {
            get { return stdDevInitialized; }
        }

        public bool IsInitialized
        {
            get { return initialized; }
        }

        public int FilterSize
        {
            get { return filterSize; }
            set { filterSize = value; }
        }

        public double NoiseWeight
        {
            get { return noiseWeight; }
            set { noiseWeight = value; }
        }

        public double StdDevWeight
        {
            get { return stdDevWeight; }
            set { stdDevWeight = value; }
        }

        public double DunePercent
        {
            get { return dunePercent; }
            set { dunePercent = value; }
        }

        public double RockPercent
        {
            get { return rockPercent; }
            set { rockPercent = value; }
        }

        public double HillsPercent
        {
            get { return hillsPercent; }
            set { hillsPercent = value; }
        }

        public double DuneThreshold
        {
            get { return duneThreshold; }
        }

        public double RockThreshold
        {
            get { return rockThreshold; }
        }

        public double HillsThreshold
        {
            get { return hillsThreshold; }
        }

        // The defaults match the Drainage Map tab's controls.
        public DrainageMap(int width, int height, FinalElevationMap elevations)
            : base(width, height)
        {
            this.elevations = elevations;
            stdDevMap = new Map(width, height);
            filterSize = 15;
            stdDevWeight = 100;
            stdDevInitialized = false;
            initialized = false;
            zoomFactor = 1;
            editMan = new EditManager(width, height);

            dunePercent = 0.15;
            rockPercent = 0.5;
            hillsPercent = 0.85;

            noiseMap = new NoiseMap(width, height);
            noiseMap.FeatureSize = 50;
            noiseMap.Smoothness = 50;
            noiseWeight = 9;
        }

        // Standard Destructor
        ~DrainageMap()
        {
            if (fbm != null)
                fbm.Dispose();
        }

        /// <summary>
        /// Full rebuild of every tile from the parts that are initialized, normalised with saved
        /// factors, kept strokes replayed, then the thresholds found from their percents.
        /// </summary>
        public void CombineMaps()
        {
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    mapData[x, y] = 0;
                    if (stdDevInitialized)
                    {
                        mapData[x, y] += stdDevMap.GetMapData(x, y) * stdDevWeight;
                    }
                    if (noiseMap.IsInitialized)
                    {
                        mapData[x, y] += noiseMap.GetMapData(x, y) * noiseWeight;
                    }
                }
            }

            NormalizeMap(true);
            initialized = true;

            editMan.AppendAllEdits(this);

            duneThreshold = FindThresholdFromPercent(dunePercent, false, false);
            rockThreshold = FindThresholdFromPercent(rockPercent, false, false);
            hillsThreshold = FindThresholdFromPercent(hillsPercent, false, false);
        }

        // Recombines only the tiles the current edit touches, as VolcanismMap does.
        public void CombineEdit(Rectangle rect)
        {
            for (int y = rect.Y; y < rect.Y + rect.Height; y++)
            {
                for (int x = rect.X; x < rect.X + rect.Width; x++)
                {
                    if (x >= 0 && x < width && y >= 0 && y < height)
                    {
                        double weight = editMan.CurrentEdit.GetWeight(x, y);
                        if (weight > 0)
                        {
                            double val = 0;
                            if (stdDevInitialized)
                            {
                                val += stdDevMap.GetMapData(x, y) * stdDevWeight;
                            }
                            if (noiseMap.IsInitialized)
                            {
                                val += noiseMap.GetMapData(x, y) * noiseWeight;
                            }

                            // scale the values to get back into range, then adjust for our
                            // previous edits and blend in the current one
                            val *= GetNormalizationFactor(x, y);
                            val = editMan.GetAllEditsForTile(x, y, val);
                            val = (val * (1 - weight)) + (editMan.CurrentEdit.Altitude * weight);
                            SetMapData(x, y, val);
                        }
                    }
                }
            }
        }

        // Support function to revert edited percentages back to what they were before we edited.
        public void ResetPercents()
        {
            dunePercent = FindPercentFromThreshold(duneThreshold, false, false);
            rockPercent = FindPercentFromThreshold(rockThreshold, false, false);
            hillsPercent = FindPercentFromThreshold(hillsThreshold, false, false);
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
                    stdDevMap.SetMapData(x, y, Math.Sqrt(Math.Max(0, sumSquares / count - mean * mean)));
                }
            }

            stdDevMap.NormalizeMap();
            stdDevInitialized = true;
        }

        // Method to draw a specified tile to the fbm map.
        private void DrawTile(int x, int y)
        {
            Color tileColor;
            double val = GetMapData(x, y);

            // Each band is shaded by the value's position within that band; the top band runs up
            // to 1.
            if (val < duneThreshold)
            {
                double factor = ColorHelper.GetNormalizedValue(val, 0, duneThreshold);
                tileColor = ColorHelper.GetColorFromValue(factor, Color.FromArgb(70, 110, 100), Color.FromArgb(110, 140, 110));
            }
            else if (val < rockThreshold)
            {
                double factor = ColorHelper.GetNormalizedValue(val, duneThreshold, rockThreshold);
                tileColor = ColorHelper.GetColorFromValue(factor, Color.FromArgb(170, 190, 110), Color.FromArgb(200, 190, 130));
            }
            else if (val < hillsThreshold)
            {
                double factor = ColorHelper.GetNormalizedValue(val, rockThreshold, hillsThreshold);
                tileColor = ColorHelper.GetColorFromValue(factor, Color.FromArgb(180, 150, 100), Color.FromArgb(140, 110, 70));
            }
            else
            {
                double factor = ColorHelper.GetNormalizedValue(val, hillsThreshold, 1);
                tileColor = ColorHelper.GetColorFromValue(factor, Color.FromArgb(120, 95, 75), Color.FromArgb(70, 55, 45));
            }

            // Adjust for ocean
            if (elevations.IsBelowSeaLevel(x, y))
            {
                byte b = (byte)((tileColor.B) + ((255 - tileColor.B) / 2));
                tileColor = Color.FromArgb(tileColor.R, tileColor.G, b);
            }

            // draw the tile on the fast bitmap
            for (int j = (y * zoomFactor); j < ((y * zoomFactor) + zoomFactor); j++)
            {
                for (int i = (x * zoomFactor); i < ((x * zoomFactor) + zoomFactor); i++)
                {
                    fbm.SetPixel(i, j, tileColor);
                }
            }
        }

        // Draws the updated drainage map from the specified rectangle.
        public void DrawEdit(Rectangle rect)
        {
            fbm.BeginWrite();
            for (int y = rect.Y; y < rect.Y + rect.Height; y++)
            {
                for (int x = rect.X; x < rect.X + rect.Width; x++)
                {
                    if (x >= 0 && x < width && y >= 0 && y < height)
                    {
                        DrawTile(x, y);
                    }
                }
            }
            fbm.End();
        }

        /// <summary>
        /// Keeps the new FastBitmap in fbm so that later DrawEdit calls can repaint parts of it.
        /// </summary>
        public void DrawDrainageMap(PictureBox pBox)
        {
            Bitmap bitmap = new Bitmap(width * zoomFactor, height * zoomFactor);
            fbm = new FastBitmap(bitmap);

            fbm.BeginWrite();
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    DrawTile(x, y);
                }
            }
            fbm.End();

            if (pBox.Image != null)
                pBox.Image.Dispose();
            pBox.Image = (Image)fbm.Bitmap;
        }

        // Draws the standard deviation map in greys, rugged ground lightest.
        public void DrawStdDevMap(PictureBox pBox)
        {
            FastBitmap fBitmap = new FastBitmap(width * zoomFactor, height * zoomFactor);

            fBitmap.BeginWrite();
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    Color tileColor = ColorHelper.GetGreyColorFromValue(stdDevMap.GetMapData(x, y));
                    for (int j = (y * zoomFactor); j < ((y * zoomFactor) + zoomFactor); j++)
                    {
                        for (int i = (x * zoomFactor); i < ((x * zoomFactor) + zoomFactor); i++)
                        {
                            fBitmap.SetPixel(i, j, tileColor);
                        }
                    }
                }
            }
            fBitmap.End();

            if (pBox.Image != null)
                pBox.Image.Dispose();
            pBox.Image = (Image)fBitmap.Bitmap;
        }

        // Standard method to serialize state; FromStream reads it back in this order.
        public new void ToStream(Stream stream)
        {
            BinaryWriter bw = new BinaryWriter(stream);
            bw.Write(filterSize);
            bw.Write(stdDevInitialized);
            if (stdDevInitialized)
            {
                stdDevMap.ToStream(stream);
            }
            bw.Write(initialized);
            bw.Write(stdDevWeight);
            editMan.ToStream(stream);
            noiseMap.ToStream(stream);
            bw.Write(noiseWeight);
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    bw.Write(GetMapData(x, y));
                }
            }
            bw.Write(dunePercent);
            bw.Write(rockPercent);
            bw.Write(hillsPercent);
            bw.Write(duneThreshold);
            bw.Write(rockThreshold);
            bw.Write(hillsThreshold);
        }

        // Standard Deserialization constructor; the size comes from the elevation map.
        public static DrainageMap FromStream(Stream stream, FinalElevationMap elevations)
        {
            BinaryReader br = new BinaryReader(stream);
            int width = elevations.Width;
            int height = elevations.Height;
            DrainageMap newMap = new DrainageMap(width, height, elevations);
            newMap.filterSize = br.ReadInt32();
            newMap.stdDevInitialized = br.ReadBoolean();
            if (newMap.stdDevInitialized)
            {
                newMap.stdDevMap = Map.FromStream(stream);
            }
            newMap.initialized = br.ReadBoolean();
            newMap.stdDevWeight = br.ReadDouble();
            newMap.editMan = EditManager.FromStream(stream);
            newMap.noiseMap = NoiseMap.FromStream(stream);
            newMap.noiseWeight = br.ReadDouble();
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    newMap.SetMapData(x, y, br.ReadDouble());
                }
            }
            newMap.dunePercent = br.ReadDouble();
            newMap.rockPercent = br.ReadDouble();
            newMap.hillsPercent = br.ReadDouble();
            newMap.duneThreshold = br.ReadDouble();
            newMap.rockThreshold = br.ReadDouble();
            newMap.hillsThreshold = br.ReadDouble();
            return newMap;
        }
    }
}
