using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PerfectWorldDF
{
    /// <summary>
    /// The elevation every other map reads: the weighted turbulance and noise fields, or an
    /// imported greyscale image in their place, shaped by the ocean edges, normalised, then
    /// overlaid with brush edits. Sea level and tree line split it into water, land and rock.
    /// </summary>
    class FinalElevationMap : Map
    {
        private const double ampScale = 0.01;

        // how far inland, as a share of the map's size, an ocean edge lowers the elevation
        private const double coastReach = 0.4;

        // editMan is the Edit Manager that will help us track our changes made by the brushes
        private EditManager editMan;

        // the turbulance and noise fields the elevation is built from
        private ElevationNoiseMaps noiseMaps;

        // an imported greyscale elevation, used instead of the fields while it is set
        private Map greyscaleMap;

        private bool initialized;
        private int zoomFactor;

        // The current drawing output
        private FastBitmap fbm;

        // slider values of the field weights, 100 being a weight of 1
        private int turbWeight;
        private int noiseWeight;

        // edges (and the centre) that fall into ocean
        private bool northCoast;
        private bool southCoast;
        private bool eastCoast;
        private bool westCoast;
        private bool inlandSea;

        private double seaLevelPercent;
        private double treeLinePercent;
        private double seaLevelThreshold;
        private double treeLineThreshold;

        // oceans with fewer tiles than this are filled to sea level
        private int lakeSize;
        private bool fillLakesOnPreview;

        // side of the square the greyscale mean filter averages over
        private int filterSize;

        public EditManager EditManager
        {
            get { return editMan; }
        }

        public ElevationNoiseMaps NoiseMaps
        {
            get { return noiseMaps; }
        }

        public Map GreyscaleMap
        {
            get { return greyscaleMap; }
            set { greyscaleMap = value; }
        }

        public bool IsInitialized
        {
            get { return initialized; }
        }

        public int ZoomFactor
        {
            get { return zoomFactor; }
            set { zoomFactor = value; }
        }

        public int TurbWeight
        {
            get { return turbWeight; }
            set { turbWeight = value; }
        }

        public int NoiseWeight
        {
            get { return noiseWeight; }
            set { noiseWeight = value; }
        }

        public bool NorthCoast
        {
            get { return northCoast; }
            set { northCoast = value; }
        }

        public bool SouthCoast
        {
            get { return southCoast; }
            set { southCoast = value; }
        }

        public bool EastCoast
        {
            get { return eastCoast; }
            set { eastCoast = value; }
        }

        public bool WestCoast
        {
            get { return westCoast; }
            set { westCoast = value; }
        }

        public bool InlandSea
        {
            get { return inlandSea; }
            set { inlandSea = value; }
        }

        public double SeaLevelPercent
        {
            get { return seaLevelPercent; }
            set { seaLevelPercent = value; }
        }

        public double TreeLinePercent
        {
            get { return treeLinePercent; }
            set { treeLinePercent = value; }
        }

        public double SeaLevelThreshold
        {
            get { return seaLevelThreshold; }
        }

        public double TreeLineThreshold
        {
            get { return treeLineThreshold; }
        }

        public int LakeSize
        {
            get { return lakeSize; }
            set { lakeSize = value; }
        }

        public bool FillLakesOnPreview
        {
            get { return fillLakesOnPreview; }
            set { fillLakesOnPreview = value; }
        }

        public int FilterSize
        {
            get { return filterSize; }
            set { filterSize = value; }
        }

        // The defaults match the Elevation tab's controls.
        public FinalElevationMap(int width, int height)
            : base(width, height)
        {
            editMan = new EditManager(width, height);
            noiseMaps = new ElevationNoiseMaps(width, height);
            initialized = false;
            zoomFactor = 1;
            turbWeight = 100;
            noiseWeight = 25;
            seaLevelPercent = 0.25;
            treeLinePercent = 0.75;
            // Until the first combine no tile is below sea level or above the tree line.
            seaLevelThreshold = 0;
            treeLineThreshold = 1;
            lakeSize = 600;
            fillLakesOnPreview = false;
            filterSize = 15;
        }

        // Standard Destructor
        ~FinalElevationMap()
        {
            if (fbm != null)
                fbm.Dispose();
        }

        /// <summary>
        /// The tile before normalising. Each ocean edge scales it down with the tile's nearness to
        /// that edge, so the land falls to nothing at the edge; the inland sea does the same around
        /// the centre.
        /// </summary>
        private double CombineTile(int x, int y)
        {
            double val;
            if (greyscaleMap != null)
            {
                val = greyscaleMap.GetMapData(x, y);
            }
            else
            {
                val = (noiseMaps.TurbulanceMap.GetMapData(x, y) * turbWeight * ampScale) +
                    (noiseMaps.StandardNoiseMap.GetMapData(x, y) * noiseWeight * ampScale);
            }

            double across = (double)x / (width - 1);
            double down = (double)y / (height - 1);
            if (northCoast)
                val *= CoastFalloff(down);
            if (southCoast)
                val *= CoastFalloff(1 - down);
            if (westCoast)
                val *= CoastFalloff(across);
            if (eastCoast)
                val *= CoastFalloff(1 - across);
            if (inlandSea)
                val *= CoastFalloff(CalculateDistance(0.5, 0.5, across, down));
            return val;
        }

        // Rises from 0 at the coast to 1 at coastReach of the map's size away from it.
        private static double CoastFalloff(double distance)
        {
            return Math.Min(1.0, distance / coastReach);
        }

        /// <summary>
        /// Full rebuild of every tile, then the kept brush strokes, then the thresholds from the
        /// percents; or, where the thresholds are kept, as after an undo, the percents from them.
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

            // Get our edited default values
            editMan.AppendAllEdits(this);
            if (keepThresholds)
            {
                ResetPercents();
                return;
            }

            seaLevelThreshold = FindThresholdFromPercent(seaLevelPercent, false, false);
            treeLineThreshold = FindThresholdFromPercent(treeLinePercent, false, false);
        }

        // Redoes only the tiles the current stroke touches, as CombineMaps would give them.
        public void CombineEdit(Rectangle rect)
        {
            for (int y = rect.Y; y < rect.Y + rect.Height; y++)
            {
                for (int x = rect.X; x < rect.X + rect.Width; x++)
                {
                    if (isOnMap(x, y))
                    {
                        // calculate the brush edit weight against this tile
                        double weight = editMan.CurrentEdit.GetWeight(x, y);
                        if (weight > 0)
                        {
                            double val = (CombineTile(x, y) - normalizationMin) * GetNormalizationFactor(x, y);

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
            seaLevelPercent = FindPercentFromThreshold(seaLevelThreshold, false, false);
            treeLinePercent = FindPercentFromThreshold(treeLineThreshold, false, false);
        }

        public bool IsBelowSeaLevel(int x, int y)
        {
            return mapData[x, y] < seaLevelThreshold;
        }

        public bool IsAboveTreeLine(int x, int y)
        {
            return mapData[x, y] >= treeLineThreshold;
        }

        /// <summary>
        /// A copy in which every connected ocean area of fewer than LakeSize tiles is raised to sea
        /// level, which makes it land.
        /// </summary>
        public Map CopyWithSmallOceansFilled()
        {
            Map filled = Copy();
            AreaMap areaMap = new AreaMap(width, height, true, false);
            areaMap.DefineAreas(IsBelowSeaLevel);
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    // IDs start at 1 and the list is in ID order.
                    Area area = areaMap.AreaList[areaMap.AreaMapData[x, y] - 1];
                    if (area.TrueMatch && area.Size < lakeSize)
                    {
                        filled.SetMapData(x, y, seaLevelThreshold);
                    }
                }
            }
            return filled;
        }

        /// <summary>
        /// Takes the image's brightness, scaled to the map's size, as the elevation.
        /// </summary>
        public void ImportGreyscale(Bitmap bitmap)
        {
            greyscaleMap = new Map(width, height);
            using (Bitmap scaled = new Bitmap(bitmap, width, height))
            {
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        greyscaleMap.SetMapData(x, y, scaled.GetPixel(x, y).GetBrightness());
                    }
                }
            }
        }

        /// <summary>
        /// Mean filter: each greyscale tile becomes the average of the FilterSize by FilterSize
        /// square around it, clipped at the map's edges.
        /// </summary>
        public void FilterGreyscale()
        {
            Map filtered = new Map(width, height);
            int reach = filterSize / 2;
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    double total = 0;
                    int count = 0;
                    for (int j = y - reach; j <= y + reach; j++)
                    {
                        for (int i = x - reach; i <= x + reach; i++)
                        {
                            if (isOnMap(i, j))
                            {
                                total += greyscaleMap.GetMapData(i, j);
                                count++;
                            }
                        }
                    }
                    filtered.SetMapData(x, y, total / count);
                }
            }
            greyscaleMap = filtered;
        }

        // Water is blue, darker the deeper; land runs from green to brown; above the tree line
        // grey rock turns to white snow.
        private void DrawTile(int x, int y, double val)
        {
            Color tileColor;
            if (val < seaLevelThreshold)
            {
                double factor = ColorHelper.GetNormalizedValue(val, 0, seaLevelThreshold);
                tileColor = ColorHelper.GetColorFromValue(factor, Color.FromArgb(0, 20, 90), Color.FromArgb(80, 140, 230));
            }
            else if (val < treeLineThreshold)
            {
                double factor = ColorHelper.GetNormalizedValue(val, seaLevelThreshold, treeLineThreshold);
                tileColor = ColorHelper.GetColorFromValue(factor, Color.FromArgb(60, 160, 60), Color.FromArgb(140, 110, 60));
            }
            else
            {
                double factor = ColorHelper.GetNormalizedValue(val, treeLineThreshold, 1);
                tileColor = ColorHelper.GetColorFromValue(factor, Color.FromArgb(130, 130, 130), Color.White);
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

        // Draws the edited tiles into the bitmap of the last DrawFinalElevationMap.
        public void DrawEdit(Rectangle rect)
        {
            fbm.BeginWrite();
            for (int y = rect.Y; y < rect.Y + rect.Height; y++)
            {
                for (int x = rect.X; x < rect.X + rect.Width; x++)
                {
                    if (isOnMap(x, y))
                    {
                        DrawTile(x, y, GetMapData(x, y));
                    }
                }
            }
            fbm.End();
        }

        /// <summary>
        /// Keeps the new FastBitmap in fbm so that later DrawEdit calls can repaint parts of it.
        /// Small oceans are drawn filled while FillLakesOnPreview is set.
        /// </summary>
        public void DrawFinalElevationMap(PictureBox pBox)
        {
            Map drawn = this;
            if (fillLakesOnPreview)
                drawn = CopyWithSmallOceansFilled();

            Bitmap bitmap = new Bitmap(width * zoomFactor, height * zoomFactor);
            fbm = new FastBitmap(bitmap);
            fbm.BeginWrite();
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    DrawTile(x, y, drawn.GetMapData(x, y));
                }
            }
            fbm.End();

            // finally draw the image to the control
            if (pBox.Image != null)
                pBox.Image.Dispose();
            pBox.Image = fbm.Bitmap;
        }

        /// <summary>
        /// The base map (size and tiles) comes first, so the other maps can take their size from
        /// it; FromStream reads in this exact order.
        /// </summary>
        public new void ToStream(Stream stream)
        {
            BinaryWriter bw = new BinaryWriter(stream);
            base.ToStream(stream);
            noiseMaps.ToStream(stream);
            bw.Write(turbWeight);
            bw.Write(noiseWeight);
            bw.Write(northCoast);
            bw.Write(southCoast);
            bw.Write(eastCoast);
            bw.Write(westCoast);
            bw.Write(inlandSea);
            bw.Write(seaLevelPercent);
            bw.Write(treeLinePercent);
            bw.Write(seaLevelThreshold);
            bw.Write(treeLineThreshold);
            bw.Write(lakeSize);
            bw.Write(fillLakesOnPreview);
            bw.Write(filterSize);
            bw.Write(greyscaleMap != null);
            if (greyscaleMap != null)
            {
                greyscaleMap.ToStream(stream);
            }
            bw.Write(initialized);
            // NormalizeMap gives every tile the same factor.
            bw.Write(normalizationMin);
            bw.Write(normalizationFactors[0, 0]);
            editMan.ToStream(stream);
        }

        // Standard Deserialization constructor
        public static new FinalElevationMap FromStream(Stream stream)
        {
            BinaryReader br = new BinaryReader(stream);
            Map baseMap = Map.FromStream(stream);
            FinalElevationMap newMap = new FinalElevationMap(baseMap.Width, baseMap.Height);
            newMap.noiseMaps = ElevationNoiseMaps.FromStream(stream);
            newMap.turbWeight = br.ReadInt32();
            newMap.noiseWeight = br.ReadInt32();
            newMap.northCoast = br.ReadBoolean();
            newMap.southCoast = br.ReadBoolean();
            newMap.eastCoast = br.ReadBoolean();
            newMap.westCoast = br.ReadBoolean();
            newMap.inlandSea = br.ReadBoolean();
            newMap.seaLevelPercent = br.ReadDouble();
            newMap.treeLinePercent = br.ReadDouble();
            newMap.seaLevelThreshold = br.ReadDouble();
            newMap.treeLineThreshold = br.ReadDouble();
            newMap.lakeSize = br.ReadInt32();
            newMap.fillLakesOnPreview = br.ReadBoolean();
            newMap.filterSize = br.ReadInt32();
            if (br.ReadBoolean())
            {
                newMap.greyscaleMap = Map.FromStream(stream);
            }
            newMap.initialized = br.ReadBoolean();
            newMap.normalizationMin = br.ReadDouble();
            double normalizationFactor = br.ReadDouble();
            newMap.editMan = EditManager.FromStream(stream);
            // Tile values are read back directly; CombineMaps is not rerun on load.
            for (int y = 0; y < newMap.height; y++)
            {
                for (int x = 0; x < newMap.width; x++)
                {
                    newMap.mapData[x, y] = baseMap.GetMapData(x, y);
                    newMap.normalizationFactors[x, y] = normalizationFactor;
                }
            }
            return newMap;
        }
    }
}
