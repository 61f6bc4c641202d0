/*
 * Builds a savagery value for each tile by summing a weighted gradient and a weighted NoiseMap,
 * normalizing the sum and replaying brush edits kept by an EditManager. Two thresholds split the
 * values into benign, middle and savage bands, kept in step with the BenignPercent and
 * SavagePercent coverage figures by deriving one from the other. DrawSavageryMap colors each band
 * with its own two-color ramp, lightens tiles the FinalElevationMap reports as below sea level or
 * above the tree line, and keeps its FastBitmap so DrawEdit can redraw only the rectangle
 * CombineEdit recomputed. ToStream and FromStream save and restore all of this in one fixed order.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace PerfectWorldDF
{
    class SavageryMap : Map
    {
        /// <summary>
        /// GradientType exposes the index, so the integers 0 to 3 select these shapes in this
        /// order.
        /// </summary>
        enum SavageryGradients { SavageEast, WildWest, HeartOfSavagery, Surrounded };

        SavageryGradients gradientType;
        Point heartLocation;

        FinalElevationMap elevations;

        /// <summary>
        /// Filled by GenerateGradientMap and scaled by gradientWeight when combined.
        /// </summary>
        Map gradientMap;

        bool gradientInitialized;
        bool initialized;

        double gradientWeight;

        int zoomFactor;
        /// <summary>
        /// Kept from DrawSavageryMap so DrawEdit can redraw single tiles into the same bitmap; null
        /// until that first draw.
        /// </summary>
        FastBitmap fbm;

        EditManager editMan;
        public EditManager EditManager
        {
            get { return editMan; }
        }

        NoiseMap noiseMap;
        public NoiseMap NoiseMap
        {
            get { return noiseMap; }
        }

        double noiseWeight;

        /// <summary>
        /// CombineMaps turns these percents into thresholds, and ResetPercents turns the thresholds
        /// back into percents.
        /// </summary>
        double benignPercent;
        double savagePercent;

        double benignThreshold;
        double savageThreshold;

        const double noiseScaleMin = .00001;
        const double trackbarNoiseScale = .000032;
        const double ampScale = .01;

        public int GradientType
        {
            get { return (int)gradientType; }
            set { gradientType = (SavageryGradients)value; }
        }

        public Point HeartLocation
        {
            get { return heartLocation; }
            set { heartLocation = value; }
        }

        public int ZoomFactor
        {
            get { return zoomFactor; }
            set { zoomFactor = value; }
        }

        public bool IsGradientInitialized
        {
            get { return gradientInitialized; }
        }
        public bool IsInitialized
        {
            get { return initialized; }
        }

        //resource coverage methods
        public double BenignPercent
        {
            get { return benignPercent; }
            set { benignPercent = value; }
        }
        public double SavagePercent
        {
            get { return savagePercent; }
            set { savagePercent = value; }
        }
        public double BenignThreshold
        {
            get { return benignThreshold; }
        }
        public double SavageThreshold
        {
            get { return savageThreshold; }
        }

        /// <summary>
        /// Converts a slider-style integer into a weight, so 50 becomes 0.5, and reads back as the
        /// slider value.
        /// </summary>
        public int NoiseWeight
        {
            // Rounds on read, so a stored 0.5 returns 50 even if the division lands slightly off.
            get { return (int)Math.Round(noiseWeight / ampScale); }
            set
            {
                noiseWeight = value * ampScale;
            }
        }

        /// <summary>
        /// Same slider conversion as NoiseWeight; the constructor's weight of 1 reads back as 100.
        /// </summary>
        public int GradientWeight
        {
            get { return (int)Math.Round(gradientWeight / ampScale); }
            set
            {
                gradientWeight = value * ampScale;
            }
        }

        public SavageryMap(int width, int height, FinalElevationMap elevations)
            :base(width, height)
        {
            this.elevations = elevations;

            gradientType = SavageryGradients.SavageEast;
            heartLocation = new Point(0, 0);

            gradientMap = new Map(width, height);
            gradientWeight = 1;
            gradientInitialized = false;
            initialized = false;

            zoomFactor = 1;

            editMan = new EditManager(width, height);

            benignPercent = .33;
            savagePercent = .66;

            // The noise settings become a frequency of 0.08001 and an amplitude change of 0.5; the
            // noise map stays uninitialized until its fields are scrambled, and CombineMaps skips
            // it until then.
            noiseMap = new NoiseMap(width, height);
            noiseMap.FeatureSize = 50;
            noiseMap.Smoothness = 50;
            noiseWeight = .5;
        }

        /// <summary>
        /// Releases the FastBitmap kept for edit redraws.
        /// </summary>
        ~SavageryMap()
        {
            if (fbm != null)
                fbm.Dispose();
        }

        /// <summary>
        /// Rebuilds every tile from the sources, normalizes, replays all stored edits, and only
        /// then derives the thresholds. Because the thresholds come last, the coverage percentages
        /// apply to the edited values. Where the thresholds are kept, as after an undo, the
        /// percentages are found from them instead.
        /// </summary>
        public void CombineMaps(bool keepThresholds = false)
        {
            for (int y = 0; y < height; ++y)
            {
                for (int x = 0; x < width; ++x)
                {
                    // Each tile is rebuilt from zero, so an uninitialized source adds nothing, and
                    // with neither source ready the whole sum is zero.
                    mapData[x, y] = 0;
                    if (gradientInitialized)
                        mapData[x, y] += gradientMap.GetMapData(x, y) * gradientWeight;
                    if (noiseMap.IsInitialized)
                        mapData[x, y] += noiseMap.GetMapData(x, y) * noiseWeight;
                }
            }

            NormalizeMap(true);
            initialized = true;

            // Edits are replayed on the normalized values, the same scale CombineEdit rebuilds
            // before it blends.
            editMan.AppendAllEdits(this);
            if (keepThresholds)
            {
                ResetPercents();
                return;
            }

            //find thresholds from the coverage percentages
            benignThreshold = FindThresholdFromPercent(benignPercent, false, false);
            savageThreshold = FindThresholdFromPercent(savagePercent, false, false);
        }

        public void CombineEdit(Rectangle rect)
        {
            // Only tiles inside both the rectangle and the map are touched, and only where the
            // current edit's weight is positive; every other tile keeps its value.
            for (int y = rect.Y; y < rect.Y + rect.Height; ++y)
            {
                for (int x = rect.X; x < rect.X + rect.Width; ++x)
                {
                    if (x < 0 || x >= width || y < 0 || y >= height)
                        continue;

                    //get current weight
                    double weight = editMan.CurrentEdit.GetWeight(x, y);
                    
                    if (weight > 0)
                    {
                        // Zeroes the stored tile and starts val at 0; SetMapData writes the final
                        // value at the end.
                        double val = mapData[x, y] = 0;
                        if (gradientInitialized)
                            val += gradientMap.GetMapData(x, y) * gradientWeight;
                        if (noiseMap.IsInitialized)
                            val += noiseMap.GetMapData(x, y) * noiseWeight;

                        // The raw sum is rescaled as NormalizeMap did it and then goes through the
                        // stored edits, in that order, before the current edit is blended in.
                        val = (val - normalizationMin) * GetNormalizationFactor(x, y);
                        val = editMan.GetAllEditsForTile(x, y, val);

                        // A linear blend toward the edit's altitude: value 0.4, altitude 0.9 and
                        // weight 0.25 give 0.3 + 0.225 = 0.525, and weight 1 gives the altitude
                        // itself.
                        val = (val * (1 - weight)) + (editMan.CurrentEdit.Altitude * weight);

                        // Thresholds are not recomputed here, so an edit can move tiles from one
                        // band to another.
                        SetMapData(x, y, val);
                    }
                }
            }
        }
        /// <summary>
        /// use for after land is deformed by tectonic plates, repositions thresholds
        /// and finds new percentages
        /// </summary>
        public void ResetPercents()
        { 
            // The inverse of CombineMaps' last step: each percent is found from its threshold over
            // the current values.
            benignPercent = FindPercentFromThreshold(benignThreshold, false, false);
            savagePercent = FindPercentFromThreshold(savageThreshold, false, false);
        }

        /// <summary>
        /// Generates the savagery gradient map using its current settings.
        /// </summary>
        public void GenerateGradientMap()
        {
            // Serves as the distance scale for the radial gradient.
            double diagLength = Math.Sqrt(width * width + height * height);
            for (int y = 0; y < height; ++y)
            {
                for (int x = 0; x < width; ++x)
                {
                    double val = 0;
                    switch (gradientType)
                    {
                        case SavageryGradients.SavageEast:
                            // Rises from 0 at the left edge to 1 at the right; with width 5, x = 2
                            // gives 0.5. WildWest is its mirror image.
                            val = (double)x / (width - 1);
                            break;
                        case SavageryGradients.WildWest:
                            val = ((width - 1.0) - x) / (width - 1);
                            break;
                        case SavageryGradients.HeartOfSavagery:
                            double dist = CalculateDistance(heartLocation.X, heartLocation.Y, x, y);
                            // Equals 1 at the heart and falls with distance; a tile 30 from the
                            // heart on a 100 by 100 map, whose diagonal is about 141.4, gets about
                            // 0.79.
                            val = (diagLength - dist) / diagLength;
                            break;
                        case SavageryGradients.Surrounded:
                            // The raw distance, largest far from the heart, is left unscaled until
                            // the map is normalized.
                            val = CalculateDistance(heartLocation.X, heartLocation.Y, x, y);
                            break;
                    }

                    gradientMap.SetMapData(x, y, val);
                }
            }
            gradientMap.NormalizeMap();
            gradientInitialized = true;
        }

        private void DrawTile(int x, int y)
        {
            Color tileColor;
            //if the tiles value is below the benign threshold use cyan color scheme
            double val = GetMapData(x, y);
            // Picks the band from the two thresholds, then rescales the value to that band's own 0
            // to 1 span before ramping between the band's two colors.
            if (val < benignThreshold)
            {
                //normalize the value to number between 0 and 1
                double nVal = ColorHelper.GetNormalizedValue(val, 0, benignThreshold);

                Color min = Color.FromArgb(77, 253, 255);
                Color max = Color.FromArgb(33, 241, 127);

                tileColor = ColorHelper.GetColorFromValue(nVal, min, max);

            }
            //else if the tiles value is below the savage threshold use green color scheme
            else if (val < savageThreshold)
            {
                //normalize the value to number between 0 and 1
                double nVal = ColorHelper.GetNormalizedValue(val, benignThreshold, savageThreshold);
                Color min = Color.FromArgb(0, 230, 0);
                Color max = Color.FromArgb(100, 140, 0);

                tileColor = ColorHelper.GetColorFromValue(nVal, min, max);


            }
            //else use red color scheme
            else
            {
                //normalize the value to number between 0 and 1
                double nVal = ColorHelper.GetNormalizedValue(val, savageThreshold, 1);
                
                Color min = Color.FromArgb(250, 35, 0);
                Color max = Color.FromArgb(127, 10, 0);

                tileColor = ColorHelper.GetColorFromValue(nVal, min, max);
            }

            //if elevation type is below sea level make it lighter
            if (elevations.IsBelowSeaLevel(x, y))
            {
                // Moves each channel halfway to white using integer division; red 100 becomes 100
                // + 155 / 2 = 177. A tile is lightened at most once, even when both elevation
                // tests hold.
                byte newR = (byte)(tileColor.R + (255 - tileColor.R) / 2);
                byte newG = (byte)(tileColor.G + (255 - tileColor.G) / 2);
                byte newB = (byte)(tileColor.B + (255 - tileColor.B) / 2);
                tileColor = Color.FromArgb(newR, newG, newB);
            }
            //if it is above tree line then also make it lighter
            else if (elevations.IsAboveTreeLine(x, y))
            {
                byte newR = (byte)(tileColor.R + (255 - tileColor.R) / 2);
                byte newG = (byte)(tileColor.G + (255 - tileColor.G) / 2);
                byte newB = (byte)(tileColor.B + (255 - tileColor.B) / 2);
                tileColor = Color.FromArgb(newR, newG, newB);
            }


            // Fills the tile's zoomFactor square in fbm, which must already exist and be open for
            // writing.
            for (int iy = y * zoomFactor; iy < (y * zoomFactor) + zoomFactor; ++iy)
            {
                for (int ix = x * zoomFactor; ix < (x * zoomFactor) + zoomFactor; ++ix)
                {
                    fbm.SetPixel(ix, iy, tileColor);
                }
            }
        }
        /// <summary>
        /// Needs an earlier DrawSavageryMap to create fbm, with the same zoomFactor, because the
        /// bitmap keeps the size chosen then; tiles outside the map are skipped.
        /// </summary>
        public void DrawEdit(Rectangle rect)
        {
            fbm.BeginWrite();
            for (int y = rect.Y; y < rect.Y + rect.Height; ++y)
            {
                for (int x = rect.X; x < rect.X + rect.Width; ++x)
                {
                    if (x < 0 || x >= width || y < 0 || y >= height)
                        continue;
                    DrawTile(x, y);
                }
            }
            fbm.End();
        }

        /// <summary>
        /// Colorizes the grayscale map into a map of savagry using its thresholds
        /// to pick the color schemes.  Then draws it on the PictureBox given.
        /// </summary>
        /// <param name="pBox"></param>
        public void DrawSavageryMap(PictureBox pBox)
        {
            Bitmap bmp = new Bitmap(width * zoomFactor, height * zoomFactor);
            // The FastBitmap is kept in the field for later DrawEdit calls, and its bitmap becomes
            // the box's image.
            fbm = new FastBitmap(bmp);

            fbm.BeginWrite();

            for (int y = 0; y < height; ++y)
            {
                for (int x = 0; x < width; ++x)
                {
                    DrawTile(x, y);
                }
            }

            fbm.End();

            if (pBox.Image != null)
                pBox.Image.Dispose();
            pBox.Image = fbm.Bitmap;
        }

        /// <summary>
        /// Draws the savagery gradient map, colored from cyan (low) to red (high savagery).
        /// </summary>
        /// <param name="pBox"></param>
        public void DrawGradientMap(PictureBox pBox)
        {
            Bitmap bmp = new Bitmap(width * zoomFactor, height * zoomFactor);
            // A local FastBitmap, so the field DrawEdit writes to still holds the savagery bitmap.
            FastBitmap fbm = new FastBitmap(bmp);

            fbm.BeginWrite();

            for (int y = 0; y < height; ++y)
            {
                for (int x = 0; x < width; ++x)
                {
                    double val = gradientMap.GetMapData(x, y);
                    
                    //normalize the value to number between 0 and 1
                    val = ColorHelper.GetNormalizedValue(val, 0, 1);
                    Color min = Color.FromArgb(77, 253, 255);
                    Color max = Color.FromArgb(250, 35, 0);    
                    Color tileColor = ColorHelper.GetColorFromValue(val, min, max);

                    for (int iy = y * zoomFactor; iy < (y * zoomFactor) + zoomFactor; ++iy)
                    {
                        for (int ix = x * zoomFactor; ix < (x * zoomFactor) + zoomFactor; ++ix)
                        {
                            fbm.SetPixel(ix, iy, tileColor);
                        }
                    }
                }
            }

            fbm.End();

            if (pBox.Image != null)
                pBox.Image.Dispose();
            pBox.Image = fbm.Bitmap;
        }

        public void ToStream(Stream stream)
        {
            // Writes the gradient settings, the gradient map only if it was generated, the
            // gradient weight, the edit manager, the noise map and its weight, every tile row by
            // row, then the percents and thresholds; the map's size is not written.
            BinaryWriter bw = new BinaryWriter(stream);
            bw.Write((int)gradientType);
            bw.Write(heartLocation.X);
            bw.Write(heartLocation.Y);
            bw.Write(gradientInitialized);
            if (gradientInitialized)
                gradientMap.ToStream(stream);
            bw.Write(initialized);
            bw.Write(gradientWeight);

            //edit manager
            editMan.ToStream(stream);

            //noise map
            noiseMap.ToStream(stream);
            bw.Write(noiseWeight);

            //save data
            for (int y = 0; y < height; ++y)
            {
                for (int x = 0; x < width; ++x)
                {
                    bw.Write(GetMapData(x, y));
                }
            }
            bw.Write(benignPercent);
            bw.Write(savagePercent);
            bw.Write(benignThreshold);
            bw.Write(savageThreshold);
        }
        public static SavageryMap FromStream(Stream stream, FinalElevationMap elevations)
        {
            BinaryReader br = new BinaryReader(stream);

            // The size comes from the elevation map, so it must match the size the map was saved
            // with.
            int width = elevations.Width;
            int height = elevations.Height;

            SavageryMap map = new SavageryMap(width, height, elevations);
            map.gradientType = (SavageryGradients)br.ReadInt32();
            map.heartLocation = new Point();
            map.heartLocation.X = br.ReadInt32();
            map.heartLocation.Y = br.ReadInt32();
            map.gradientInitialized = br.ReadBoolean();
            // Without a saved gradient, the blank gradient map made by the constructor remains.
            if (map.gradientInitialized)
                map.gradientMap = Map.FromStream(stream);
            map.initialized = br.ReadBoolean();
            map.gradientWeight = br.ReadDouble();

            // The saved edit manager and noise map replace the ones the constructor made.
            map.editMan = EditManager.FromStream(stream);

            map.noiseMap = NoiseMap.FromStream(stream);
            map.noiseWeight = br.ReadDouble();

            for (int y = 0; y < height; ++y)
            {
                for (int x = 0; x < width; ++x)
                {
                    map.SetMapData(x, y, br.ReadDouble());
                }
            }
            // Percents and thresholds are restored directly rather than recomputed, so the loaded
            // bands match the saved ones.
            map.benignPercent = br.ReadDouble();
            map.savagePercent = br.ReadDouble();
            map.benignThreshold = br.ReadDouble();
            map.savageThreshold = br.ReadDouble();

            return map;
        }
    }
}
