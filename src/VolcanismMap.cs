using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PerfectWorldDF
{
    /// <summary>
    /// Per-tile volcanism built from a weighted cusp map and noise map, normalised, then overlaid
    /// with brush edits. It is drawn in four bands split by three thresholds.
    /// </summary>
    class VolcanismMap : Map
    {
        // constants
        private const double noiseScaleMin = 0.00001;
        private const double trackbarNoiseScale = 0.000032;
        private const double ampScale = 0.01;

        // editMan is the Edit Manager that will help us track our changes made by the brushes
        private EditManager editMan;

        // noiseMap is the random noise input into the volcanism map
        private NoiseMap noiseMap;
        
        // cusp map is a secondary elevation drived cusp map
        // this feature will bunch volcanism up around the high and low elevations (mountains, trenches, etc..)
        // for closer to realistic and interesting maps
        // the values will also be normalized after initialization
        // current values represent the elevation thresholds to determine a cusp value.
        private double cuspHighLevel;
        private double cuspLowLevel;

        
        // The elevation map that comprises the input from this class when combining
        private FinalElevationMap elevations;

        // the cusp map local copy
        private Map cuspMap;

        // Flagged initialization tests
        private bool cuspInitialized;
        private bool initialized;

        // weight of the cusp map to the noise map
        private double noiseWeight;
        private double cuspWeight;

        // Integer formats for drawing at different zoom levels
        private int zoomFactor;

        // The current drawing output
        private FastBitmap fbm;

        // The thresholds for the different presentation modes
        private double volcZeroPercent;
        private double igneousPercent;
        private double volcanoPercent;

        private double volcZeroThreshold;
        private double igneousThreshold;
        private double volcanoThreshold;

        public EditManager EditManager
        {
            get { return editMan; }
        }

        public NoiseMap NoiseMap
        {
            get
            {
                return noiseMap;
            }
        }

        public double CuspHighLevel
        {
            get { return cuspHighLevel; }
            set { cuspHighLevel = value; }
        }

        public double CuspLowLevel
        {
            get { return cuspLowLevel; }
            set { cuspLowLevel = value; }
        }

        public int ZoomFactor
        {
            get { return zoomFactor; }
            set { zoomFactor = value; }
        }

        public bool IsCuspInitialized
        {
            get { return cuspInitialized; }
        }

        public bool IsInitialized
        {
            get { return initialized; }
        }

        public double VolcZeroPercent
        {
            get { return volcZeroPercent; }
            set { volcZeroPercent = value; }
        }

        public double IgneousPercent
        {
            get { return igneousPercent; }
            set { igneousPercent = value; }
        }

        public double VolcanoPercent
        {
            get { return volcanoPercent; }
            set { volcanoPercent = value; }
        }

        public double VolcZeroThreshold
        {
            get { return volcZeroThreshold; }
        }

        public double IgneousThreshold
        {
            get { return igneousThreshold; }
        }

        public double VolcanoThreshold
        {
            get { return volcanoThreshold; }
        }

        /// <summary>
        /// Slider value times 0.01, so 50 gives a weight of 0.5; read back as the slider value.
        /// </summary>
        public int NoiseWeight
        {
            get { return (int)Math.Round(noiseWeight / ampScale); }
            set
            {
                noiseWeight = value * ampScale;
            }
        }

        public int CuspWeight
        {
            get { return (int)Math.Round(cuspWeight / ampScale); }
            set
            {
                cuspWeight = value * ampScale;
            }
        }

        // Constructor, but we can't init the noise map here because we need to serialize all random member variables
        // and this object functions only when a full noise map is provided.
        public VolcanismMap(int width, int height, FinalElevationMap elevations)
            : base(width, height)
        {
            this.elevations = elevations;

            // These are stand values for the high and low bounds of the cusp map
            cuspHighLevel = 0.75;
            cuspLowLevel = 0.25;
            cuspMap = new Map(width, height);
            // Set directly rather than through the slider scale; 1 matches a slider value of 100.
            // noiseWeight below starts at 0.5, which matches slider 50.
            cuspWeight = 1;

            // Flag control for cusp
            cuspInitialized = false;

            // Flag for being initialized (serialization)
            initialized = false;

            // One is the default zoomFactor
            zoomFactor = 1;

            // Instantiate new Edit Manager
            editMan = new EditManager(width, height);

            // default all volcanism levels
            volcZeroPercent = 0;
            // Only percentages are set here. The thresholds that drawing uses stay 0 until
            // CombineMaps derives them.
            igneousPercent = 0.7;
            volcanoPercent = 0.85;

            // default new noise map and values                
            noiseMap = new NoiseMap(width, height);
            noiseMap.FeatureSize = 50;
            noiseMap.Smoothness = 50;
            noiseWeight = .5;
        }

        // Standard Destructor
        ~VolcanismMap()
        {
            if (fbm != null)
                fbm.Dispose();
        }

        /// <summary>
        /// Full rebuild of every tile. Parts that are not initialized are left out, so with neither
        /// part every tile starts at 0 before normalising. Where the thresholds are kept, as after
        /// an undo, the percents are found from them instead.
        /// </summary>
        public void CombineMaps(bool keepThresholds = false)
        {
            // Sum Map
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    // This zero may need to be adjust for high and low areas of cusp map
                    mapData[x, y] = 0;

                    // Combine the Cusp map
                    if (cuspInitialized)
                    {
                        mapData[x, y] += cuspMap.GetMapData(x, y) * cuspWeight;
                    }

                    // Combine the Noise Map
                    if (noiseMap.IsInitialized)
                    {
                        mapData[x, y] += noiseMap.GetMapData(x, y) * noiseWeight;
                    }
                }
            }

            // normalize volcanism
            NormalizeMap(true);
            initialized = true;

            // Get our edited default values
            editMan.AppendAllEdits(this);
            if (keepThresholds)
            {
                ResetPercents();
                return;
            }

            // Default our thresholds
            volcZeroThreshold = FindThresholdFromPercent(volcZeroPercent, false, false);
            igneousThreshold = FindThresholdFromPercent(igneousPercent, false, false);
            volcanoThreshold = FindThresholdFromPercent(volcanoPercent, false, false);
        }

        // Not text book, but this is how it is done in the program.
        public void CombineEdit(Rectangle rect)
        {
            // Loop through edited area and combine maps to get volcanism map
            for (int y = rect.Y; y < rect.Y + rect.Height; y++)
            {
                for (int x = rect.X; x < rect.X + rect.Width; x++)
                {
                    if (x >= 0 && x < width && y >= 0 && y < height)
                    {
                        // calculate the brush edit weight against this tile 
                        double weight = editMan.CurrentEdit.GetWeight(x, y);
                        if (weight > 0)
                        {
                            double val;
                            // we need to perform a map function on the value that matches our edit brush
                            mapData[x, y] = val = 0;

                            // Combine the Cusp map
                            if (cuspInitialized)
                            {
                                val += cuspMap.GetMapData(x, y) * cuspWeight;
                            }

                            // Combine the Noise Map
                            if (noiseMap.IsInitialized)
                            {
                                val += noiseMap.GetMapData(x, y) * noiseWeight;
                            }

                            // scale the values to get back into range
                            val = (val - normalizationMin) * GetNormalizationFactor(x, y);

                            // finally adjust for our previous edits
                            val = editMan.GetAllEditsForTile(x, y, val);

                            // use the weight to apply the current editor values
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
            volcZeroPercent = FindPercentFromThreshold(volcZeroThreshold, false, false);
            igneousPercent = FindPercentFromThreshold(igneousThreshold, false, false);
            volcanoPercent = FindPercentFromThreshold(volcanoThreshold, false, false);
        }

        // Method to generate the cusp map from the set high and low bounds
        public void GenerateCuspMap()
        {
            // generate cusp map
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    // use to store the value withing the specified bounds
                    double value = 0;

                    // we need the value of our elevation map for this
                    double evValue = elevations.GetMapData(x, y);

                    // Elevations beyond either level fold back toward the middle. With levels 0.75
                    // and 0.25, 0.9 becomes 0.6, 0.1 becomes 0.4, and 0.5 stays 0.5.
                    if (evValue > cuspHighLevel)
                    {
                        value = cuspHighLevel - (evValue - cuspHighLevel);
                    }
                    else
                    {
                        value = evValue;

                        if (evValue < cuspLowLevel)
                        {
                            value = cuspLowLevel + (cuspLowLevel - evValue);
                        }
                        else
                        {
                            value = evValue;
                        }
                    }
                    cuspMap.SetMapData(x, y, value);
                }
            }

            // Normalised after folding, before cuspWeight is applied in CombineMaps.
            cuspMap.NormalizeMap();
            cuspInitialized = true;
        }

        // Method to draw a specified tile to the fbm map.
        private void DrawTile(int x, int y)
        {
            Color tileColor;

            // determine the color of the tile from the volcanism thresholds
            double val = GetMapData(x, y);

            // Each band is shaded by the value's position within that band; the top band runs up
            // to 1. The thresholds must be in ascending order for each band to be reachable.
            if (val < volcZeroThreshold)
            {
                double factor = ColorHelper.GetNormalizedValue(val, 0, volcZeroThreshold);
                tileColor = ColorHelper.GetColorFromValue(factor, Color.FromArgb(60, 240, 60), Color.FromArgb(55, 200, 55));
            }
            else if (val < igneousThreshold)
            {
                double factor = ColorHelper.GetNormalizedValue(val, volcZeroThreshold, igneousThreshold);
                tileColor = ColorHelper.GetColorFromValue(factor, Color.FromArgb(180, 173, 105), Color.FromArgb(240, 230, 140));
            }
            else if (val < volcanoThreshold)
            {
                double factor = ColorHelper.GetNormalizedValue(val, igneousThreshold, volcanoThreshold);
                tileColor = ColorHelper.GetColorFromValue(factor, Color.FromArgb(145, 140, 95), Color.FromArgb(50, 50, 50));
            }
            else
            {
                double factor = ColorHelper.GetNormalizedValue(val, volcanoThreshold, 1);
                tileColor = ColorHelper.GetColorFromValue(factor, Color.FromArgb(152, 75, 25), Color.FromArgb(255, 100, 0));
            }


            // Adjust for ocean
            if (elevations.IsBelowSeaLevel(x, y))
            {
                byte r = tileColor.R;
                byte g = tileColor.G;
                byte b = (byte)((tileColor.B) + ((255 - tileColor.B) / 2));
                tileColor = Color.FromArgb(r, g, b);
            }
            // Adjust for tiles above the tree line
            else if (elevations.IsAboveTreeLine(x, y))
            {
                // No tree color is mix of 33% more of the region + 50% of (max - region color)
                byte r = (byte)((tileColor.R) + ((255 - tileColor.R) / 3));
                byte g = (byte)((tileColor.G) + ((255 - tileColor.G) / 2));
                byte b = (byte)((tileColor.B) + ((255 - tileColor.B) / 3));
                tileColor = Color.FromArgb(r, g, b);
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

        // Draws the finalized updated Volcanism map from the specified rectangle.
        public void DrawEdit(Rectangle rect)
        {
            fbm.BeginWrite();

            // Draw the Volcanism map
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
        public void DrawVolcanismMap(PictureBox pBox)
        {
            // First, create a new bitmap within the size of the picture box.                      
            Bitmap bitmap = new Bitmap(width * zoomFactor, height * zoomFactor);
            fbm = new FastBitmap(bitmap);

            fbm.BeginWrite();

            // Draw the Volcanism map
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    DrawTile(x, y);
                }
            }

            fbm.End();

            // finally draw the image to the control
            if (pBox.Image != null)
                pBox.Image.Dispose();
            pBox.Image = fbm.Bitmap;
        }

        public void DrawCuspMap(PictureBox pBox)
        {
            // First, create a new bitmap within the size of the picture box.
            Bitmap bitmap = new Bitmap(width * zoomFactor, height * zoomFactor);
            FastBitmap fBitmap = new FastBitmap(bitmap);

            fBitmap.BeginWrite();

            // Draw the Cusp map
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    Color tileColor;

                    // adjust for the new values
                    double value = cuspMap.GetMapData(x, y);

                    value = ColorHelper.GetNormalizedValue(value, 0, 1);

                    tileColor = ColorHelper.GetColorFromValue(value, Color.FromArgb(0, 0, 0), Color.OrangeRed);

                    // draw the tile on the fast bitmap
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

            // finally draw the image to the control
            if (pBox.Image != null)
                pBox.Image.Dispose();
            pBox.Image = fBitmap.Bitmap;
        }

        // Standard method to serialize state
        public void ToStream(Stream stream)
        {
            // Write out the high and low noise output bounds
            BinaryWriter bw = new BinaryWriter(stream);
            bw.Write(cuspHighLevel);
            bw.Write(cuspLowLevel);
            bw.Write(cuspInitialized);
            if (cuspInitialized)
            {
                cuspMap.ToStream(stream);
            }
            bw.Write(initialized);
            bw.Write(cuspWeight);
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
            bw.Write(volcZeroPercent);
            bw.Write(igneousPercent);
            bw.Write(volcanoPercent);
            bw.Write(volcZeroThreshold);
            bw.Write(igneousThreshold);
            bw.Write(volcanoThreshold);
        }

        // Standard Deserialization constructor
        public static VolcanismMap FromStream(Stream stream, FinalElevationMap elevations)
        {
            BinaryReader br = new BinaryReader(stream);
            // We can get the width and height from the elevation map serialized before this class
            int width = elevations.Width;
            int height = elevations.Height;
            // The constructor defaults are overwritten below. Thresholds are restored as saved,
            // not recomputed.
            VolcanismMap newMap = new VolcanismMap(width, height, elevations);
            newMap.cuspHighLevel = br.ReadDouble();
            newMap.cuspLowLevel = br.ReadDouble();
            newMap.cuspInitialized = br.ReadBoolean();
            if (newMap.cuspInitialized)
            {
                newMap.cuspMap = Map.FromStream(stream);
            }
            newMap.initialized = br.ReadBoolean();
            newMap.cuspWeight = br.ReadDouble();
            newMap.editMan = EditManager.FromStream(stream);
            newMap.noiseMap = NoiseMap.FromStream(stream);
            newMap.noiseWeight = br.ReadDouble();
            // Tile values are read back directly; CombineMaps is not rerun on load.
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    newMap.SetMapData(x, y, br.ReadDouble());
                }
            }
            newMap.volcZeroPercent = br.ReadDouble();
            newMap.igneousPercent = br.ReadDouble();
            newMap.volcanoPercent = br.ReadDouble();
            newMap.volcZeroThreshold = br.ReadDouble();
            newMap.igneousThreshold = br.ReadDouble();
            newMap.volcanoThreshold = br.ReadDouble();
            return newMap;
        }
    }
}
