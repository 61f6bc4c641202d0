using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PerfectWorldDF
{
    /// <summary>
    /// Per-tile rainfall built from a weighted rain shadow map and noise map, normalised, then
    /// overlaid with brush edits. It is drawn in four bands split by the desert, grassland and
    /// forest thresholds.
    /// </summary>
    class RainfallMap : Map
    {
        // constants of the rain shadow: the share of its missing moisture the air takes up per
        // tile over water, the share of its moisture it rains out per tile over level ground, and
        // the share it rains out per unit of elevation it is lifted
        private const double waterPickup = 0.1;
        private const double levelRain = 0.01;
        private const double liftRain = 5;

        // editMan is the Edit Manager that will help us track our changes made by the brushes
        private EditManager editMan;

        // noiseMap is the random noise input into the rainfall map
        private NoiseMap noiseMap;

        // The elevation map the wind blows across
        private FinalElevationMap elevations;

        // the rain shadow map local copy
        private Map shadowMap;

        // Flagged initialization tests
        private bool shadowInitialized;
        private bool initialized;

        // weights of the shadow map and the noise map, the trackbars' whole values
        private double noiseWeight;
        private double shadowWeight;

        // The direction the wind blows toward, in radians as AngleBox measures it
        private double windDirectionAngle;

        // Integer formats for drawing at different zoom levels
        private int zoomFactor;

        // The current drawing output
        private FastBitmap fbm;

        // The thresholds for the different presentation modes
        private double desertPercent;
        private double grassPercent;
        private double forestPercent;

        private double desertThreshold;
        private double grassThreshold;
        private double forestThreshold;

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

        public bool IsShadowInitialized
        {
            get { return shadowInitialized; }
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

        public double ShadowWeight
        {
            get { return shadowWeight; }
            set { shadowWeight = value; }
        }

        public double WindDirectionAngle
        {
            get { return windDirectionAngle; }
            set { windDirectionAngle = value; }
        }

        public double DesertPercent
        {
            get { return desertPercent; }
            set { desertPercent = value; }
        }

        public double GrassPercent
        {
            get { return grassPercent; }
            set { grassPercent = value; }
        }

        public double ForestPercent
        {
            get { return forestPercent; }
            set { forestPercent = value; }
        }

        public double DesertThreshold
        {
            get { return desertThreshold; }
        }

        public double GrassThreshold
        {
            get { return grassThreshold; }
        }

        public double ForestThreshold
        {
            get { return forestThreshold; }
        }

        // The defaults match the Rainfall Map tab's controls.
        public RainfallMap(int width, int height, FinalElevationMap elevations)
            : base(width, height)
        {
            this.elevations = elevations;
            shadowMap = new Map(width, height);
            shadowWeight = 100;
            windDirectionAngle = 2;
            shadowInitialized = false;
            initialized = false;
            zoomFactor = 1;
            editMan = new EditManager(width, height);

            desertPercent = 0.2;
            grassPercent = 0.6;
            forestPercent = 0.91;

            noiseMap = new NoiseMap(width, height);
            noiseMap.FeatureSize = 50;
            noiseMap.Smoothness = 50;
            noiseWeight = 9;
        }

        // Standard Destructor
        ~RainfallMap()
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
                    if (shadowInitialized)
                    {
                        mapData[x, y] += shadowMap.GetMapData(x, y) * shadowWeight;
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

            desertThreshold = FindThresholdFromPercent(desertPercent, false, false);
            grassThreshold = FindThresholdFromPercent(grassPercent, false, false);
            forestThreshold = FindThresholdFromPercent(forestPercent, false, false);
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
                            if (shadowInitialized)
                            {
                                val += shadowMap.GetMapData(x, y) * shadowWeight;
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
            desertPercent = FindPercentFromThreshold(desertThreshold, false, false);
            grassPercent = FindPercentFromThreshold(grassThreshold, false, false);
            forestPercent = FindPercentFromThreshold(forestThreshold, false, false);
        }

        /// <summary>
        /// Blows the wind across the elevation map. The air takes up moisture over water, rains
        /// out a little over every tile and much more where the ground rises under it, so it
        /// reaches the lee side of high ground dry. The rain each tile gets is normalised into
        /// the shadow map.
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

                    // Air blows in from beyond the map moist and level with the ground; on the
                    // map it comes from between two tiles of the line before, held to the sides.
                    double water = 1;
                    double upGround = ground[line, i];
                    if (upLine >= 0 && upLine < lines)
                    {
                        double up = Math.Min(Math.Max(i - drift, 0), length - 1);
                        int i0 = (int)up;
                        int i1 = Math.Min(i0 + 1, length - 1);
                        double f = up - i0;
                        water = moisture[upLine, i0] * (1 - f) + moisture[upLine, i1] * f;
                        upGround = ground[upLine, i0] * (1 - f) + ground[upLine, i1] * f;
                    }

                    if (elevations.IsBelowSeaLevel(x, y))
                    {
                        water += (1 - water) * Math.Min(1, waterPickup * step);
                    }
                    double rain = water * Math.Min(1, levelRain * step + liftRain * Math.Max(0, ground[line, i] - upGround));
                    moisture[line, i] = water - rain;
                    shadowMap.SetMapData(x, y, rain);
                }
            }

            shadowMap.NormalizeMap();
            shadowInitialized = true;
        }

        // Method to draw a specified tile to the fbm map.
        private void DrawTile(int x, int y)
        {
            Color tileColor;
            double val = GetMapData(x, y);

            // Each band is shaded by the value's position within that band; the top band runs up
            // to 1.
            if (val < desertThreshold)
            {
                double factor = ColorHelper.GetNormalizedValue(val, 0, desertThreshold);
                tileColor = ColorHelper.GetColorFromValue(factor, Color.FromArgb(250, 230, 150), Color.FromArgb(225, 200, 110));
            }
            else if (val < grassThreshold)
            {
                double factor = ColorHelper.GetNormalizedValue(val, desertThreshold, grassThreshold);
                tileColor = ColorHelper.GetColorFromValue(factor, Color.FromArgb(200, 220, 100), Color.FromArgb(130, 200, 60));
            }
            else if (val < forestThreshold)
            {
                double factor = ColorHelper.GetNormalizedValue(val, grassThreshold, forestThreshold);
                tileColor = ColorHelper.GetColorFromValue(factor, Color.FromArgb(60, 170, 60), Color.FromArgb(20, 110, 40));
            }
            else
            {
                double factor = ColorHelper.GetNormalizedValue(val, forestThreshold, 1);
                tileColor = ColorHelper.GetColorFromValue(factor, Color.FromArgb(30, 130, 110), Color.FromArgb(20, 80, 160));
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

        // Draws the updated rainfall map from the specified rectangle.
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
        public void DrawRainfallMap(PictureBox pBox)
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

        // Draws the rain shadow in greys over land and in blues over water.
        public void DrawRainShadowMap(PictureBox pBox)
        {
            FastBitmap fBitmap = new FastBitmap(width * zoomFactor, height * zoomFactor);

            fBitmap.BeginWrite();
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    double value = shadowMap.GetMapData(x, y);
                    Color tileColor = ColorHelper.GetGreyColorFromValue(value);
                    if (elevations.IsBelowSeaLevel(x, y))
                    {
                        tileColor = ColorHelper.GetColorFromValue(value, Color.FromArgb(0, 0, 90), Color.FromArgb(150, 200, 255));
                    }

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
            bw.Write(windDirectionAngle);
            bw.Write(shadowInitialized);
            if (shadowInitialized)
            {
                shadowMap.ToStream(stream);
            }
            bw.Write(initialized);
            bw.Write(shadowWeight);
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
            bw.Write(desertPercent);
            bw.Write(grassPercent);
            bw.Write(forestPercent);
            bw.Write(desertThreshold);
            bw.Write(grassThreshold);
            bw.Write(forestThreshold);
        }

        // Standard Deserialization constructor; the size comes from the elevation map.
        public static RainfallMap FromStream(Stream stream, FinalElevationMap elevations)
        {
            BinaryReader br = new BinaryReader(stream);
            int width = elevations.Width;
            int height = elevations.Height;
            RainfallMap newMap = new RainfallMap(width, height, elevations);
            newMap.windDirectionAngle = br.ReadDouble();
            newMap.shadowInitialized = br.ReadBoolean();
            if (newMap.shadowInitialized)
            {
                newMap.shadowMap = Map.FromStream(stream);
            }
            newMap.initialized = br.ReadBoolean();
            newMap.shadowWeight = br.ReadDouble();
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
            newMap.desertPercent = br.ReadDouble();
            newMap.grassPercent = br.ReadDouble();
            newMap.forestPercent = br.ReadDouble();
            newMap.desertThreshold = br.ReadDouble();
            newMap.grassThreshold = br.ReadDouble();
            newMap.forestThreshold = br.ReadDouble();
            return newMap;
        }
    }
}
