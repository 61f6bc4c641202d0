using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PerfectWorldDF
{
    /// <summary>
    /// What the rainfall and drainage maps share: a source map made from the elevations and a
    /// noise map, each weighted by its trackbar's whole value, normalised, then overlaid with
    /// brush edits. It is drawn in four bands split by three thresholds found from their percents.
    /// </summary>
    class BandedMap : Map
    {
        // editMan is the Edit Manager that will help us track our changes made by the brushes
        protected EditManager editMan;

        // noiseMap is the random noise input into the map
        protected NoiseMap noiseMap;

        // The elevation map the source map is made from
        protected FinalElevationMap elevations;

        // the source map local copy
        protected Map sourceMap;

        // Flagged initialization tests
        protected bool sourceInitialized;
        protected bool initialized;

        // weights of the source map and the noise map
        protected double sourceWeight;
        protected double noiseWeight;

        // Integer formats for drawing at different zoom levels
        private int zoomFactor;

        // The current drawing output
        private FastBitmap fbm;

        // The colours each band is shaded between, lowest band first
        private Color[] bandColors;

        // The percents of tiles below each threshold, and the thresholds, lowest first
        protected double lowPercent;
        protected double midPercent;
        protected double highPercent;

        protected double lowThreshold;
        protected double midThreshold;
        protected double highThreshold;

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

        public bool IsInitialized
        {
            get { return initialized; }
        }

        public double NoiseWeight
        {
            get { return noiseWeight; }
            set { noiseWeight = value; }
        }

        // The weights and noise settings start as the tabs' controls do.
        public BandedMap(int width, int height, FinalElevationMap elevations, Color[] bandColors)
            : base(width, height)
        {
            this.elevations = elevations;
            this.bandColors = bandColors;
            sourceMap = new Map(width, height);
            sourceWeight = 100;
            sourceInitialized = false;
            initialized = false;
            zoomFactor = 1;
            editMan = new EditManager(width, height);

            noiseMap = new NoiseMap(width, height);
            noiseMap.FeatureSize = 50;
            noiseMap.Smoothness = 50;
            noiseWeight = 9;
        }

        // Standard Destructor
        ~BandedMap()
        {
            if (fbm != null)
                fbm.Dispose();
        }

        // The weighted sum of the initialized parts at one tile, before normalising.
        private double CombineTile(int x, int y)
        {
            double val = 0;
            if (sourceInitialized)
            {
                val += sourceMap.GetMapData(x, y) * sourceWeight;
            }
            if (noiseMap.IsInitialized)
            {
                val += noiseMap.GetMapData(x, y) * noiseWeight;
            }
            return val;
        }

        /// <summary>
        /// Full rebuild of every tile from the parts that are initialized, normalised with saved
        /// factors, kept strokes replayed, then the thresholds found from their percents; or, where
        /// the thresholds are kept, as after an undo, the percents found from them.
        /// </summary>
        public void CombineMaps(bool keepThresholds = false)
        {
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    mapData[x, y] = CombineTile(x, y);
                }
            }

            NormalizeMap(true);
            initialized = true;

            editMan.AppendAllEdits(this);
            if (keepThresholds)
            {
                ResetPercents();
                return;
            }

            lowThreshold = FindThresholdFromPercent(lowPercent, false, false);
            midThreshold = FindThresholdFromPercent(midPercent, false, false);
            highThreshold = FindThresholdFromPercent(highPercent, false, false);
        }

        // Recombines only the tiles the current edit touches, as VolcanismMap does.
        public void CombineEdit(Rectangle rect)
        {
            for (int y = rect.Y; y < rect.Y + rect.Height; y++)
            {
                for (int x = rect.X; x < rect.X + rect.Width; x++)
                {
                    if (isOnMap(x, y))
                    {
                        double weight = editMan.CurrentEdit.GetWeight(x, y);
                        if (weight > 0)
                        {
                            // scale the values to get back into range, then adjust for our
                            // previous edits and blend in the current one
                            double val = (CombineTile(x, y) - normalizationMin) * GetNormalizationFactor(x, y);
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
            lowPercent = FindPercentFromThreshold(lowThreshold, false, false);
            midPercent = FindPercentFromThreshold(midThreshold, false, false);
            highPercent = FindPercentFromThreshold(highThreshold, false, false);
        }

        // Method to draw a specified tile to the fbm map.
        private void DrawTile(int x, int y)
        {
            double val = GetMapData(x, y);

            // Each band is shaded by the value's position within that band; the top band runs up
            // to 1.
            double[] edges = { 0, lowThreshold, midThreshold, highThreshold, 1 };
            int band = 0;
            while (band < 3 && val >= edges[band + 1])
            {
                band++;
            }
            double factor = ColorHelper.GetNormalizedValue(val, edges[band], edges[band + 1]);
            Color tileColor = ColorHelper.GetColorFromValue(factor, bandColors[2 * band], bandColors[2 * band + 1]);

            // Adjust for ocean
            if (elevations.IsBelowSeaLevel(x, y))
            {
                byte b = (byte)((tileColor.B) + ((255 - tileColor.B) / 2));
                tileColor = Color.FromArgb(tileColor.R, tileColor.G, b);
            }

            for (int j = (y * zoomFactor); j < ((y * zoomFactor) + zoomFactor); j++)
            {
                for (int i = (x * zoomFactor); i < ((x * zoomFactor) + zoomFactor); i++)
                {
                    fbm.SetPixel(i, j, tileColor);
                }
            }
        }

        // Draws the updated map from the specified rectangle.
        public void DrawEdit(Rectangle rect)
        {
            fbm.BeginWrite();
            for (int y = rect.Y; y < rect.Y + rect.Height; y++)
            {
                for (int x = rect.X; x < rect.X + rect.Width; x++)
                {
                    if (isOnMap(x, y))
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
        protected void DrawBands(PictureBox pBox)
        {
            fbm = new FastBitmap(new Bitmap(width * zoomFactor, height * zoomFactor));
            DrawEdit(new Rectangle(0, 0, width, height));

            if (pBox.Image != null)
                pBox.Image.Dispose();
            pBox.Image = fbm.Bitmap;
        }

        // Draws the source map in greys.
        protected void DrawSourceMap(PictureBox pBox)
        {
            FastBitmap fBitmap = new FastBitmap(width * zoomFactor, height * zoomFactor);

            fBitmap.BeginWrite();
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    Color tileColor = ColorHelper.GetGreyColorFromValue(sourceMap.GetMapData(x, y));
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
            pBox.Image = fBitmap.Bitmap;
        }

        // Standard method to serialize state; ReadFromStream reads it back in this order.
        public new void ToStream(Stream stream)
        {
            BinaryWriter bw = new BinaryWriter(stream);
            bw.Write(sourceInitialized);
            if (sourceInitialized)
            {
                sourceMap.ToStream(stream);
            }
            bw.Write(initialized);
            bw.Write(sourceWeight);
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
            bw.Write(lowPercent);
            bw.Write(midPercent);
            bw.Write(highPercent);
            bw.Write(lowThreshold);
            bw.Write(midThreshold);
            bw.Write(highThreshold);
        }

        // Overwrites the constructor's defaults with what ToStream wrote.
        protected void ReadFromStream(Stream stream)
        {
            BinaryReader br = new BinaryReader(stream);
            sourceInitialized = br.ReadBoolean();
            if (sourceInitialized)
            {
                sourceMap = Map.FromStream(stream);
            }
            initialized = br.ReadBoolean();
            sourceWeight = br.ReadDouble();
            editMan = EditManager.FromStream(stream);
            noiseMap = NoiseMap.FromStream(stream);
            noiseWeight = br.ReadDouble();
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    SetMapData(x, y, br.ReadDouble());
                }
            }
            lowPercent = br.ReadDouble();
            midPercent = br.ReadDouble();
            highPercent = br.ReadDouble();
            lowThreshold = br.ReadDouble();
            midThreshold = br.ReadDouble();
            highThreshold = br.ReadDouble();
        }
    }
}
