using System;
using System.Drawing;
using System.Windows.Forms;

namespace PerfectWorldDF
{
    enum Biome { Ocean, Mountain, SandDesert, RockyWasteland, Badlands, Marsh, Swamp, Hills, Grassland, Savanna, Shrubland, Forest }

    /// <summary>
    /// The biome of every tile, worked out from the elevation, rainfall, drainage and savagery
    /// maps in the game's units (elevation 0..400, the others 0..100), and drawn with the game's
    /// glyphs or as coloured squares.
    /// </summary>
    class BiomeMap
    {
        // One row per Biome: name, CP437 code of its glyph, colour.
        static readonly string[] names = { "Ocean", "Mountain", "Sand Desert", "Rocky Wasteland", "Badlands", "Marsh",
            "Swamp", "Hills", "Grassland", "Savanna", "Shrubland", "Forest" };
        static readonly int[] glyphs = { 247, 30, 250, 176, 177, 126, 247, 239, 34, 34, 231, 6 };
        static readonly Color[] colors = { Color.FromArgb(40, 80, 220), Color.FromArgb(170, 170, 170), Color.FromArgb(240, 220, 120),
            Color.FromArgb(190, 160, 110), Color.FromArgb(200, 110, 60), Color.FromArgb(90, 170, 130), Color.FromArgb(40, 120, 90),
            Color.FromArgb(150, 130, 60), Color.FromArgb(110, 220, 60), Color.FromArgb(190, 200, 70), Color.FromArgb(140, 170, 70),
            Color.FromArgb(20, 140, 30) };

        // Benign, neutral, savage: the savagery map's own colours, mixed into the biome's colour by
        // these amounts.
        static readonly string[] savageryNames = { "Benign", "Neutral", "Savage" };
        static readonly Color[] savageryColors = { Color.FromArgb(77, 253, 255), Color.FromArgb(0, 230, 0), Color.FromArgb(250, 35, 0) };
        static readonly double[] savageryMix = { .3, 0, .35 };

        // Used when a field has no map: rainfall in the middle of its range and drainage in the
        // middle of the 33..49 band, so land is neither desert, wetland nor hills; savagery neutral.
        const double MissingRainfall = 50;
        const double MissingDrainage = 41;
        const double MissingSavagery = 50;

        // Cell size of the last drawing, in pixels.
        public int CellWidth { get; private set; }
        public int CellHeight { get; private set; }

        Biome[,] biomes;
        int[,] savagery;
        int width;
        int height;

        /// <summary>
        /// Maps are in the game's units; rainfall, drainage and savagery may be null. The biome map
        /// takes the elevation map's size, and the other maps are sampled by position when their
        /// size differs.
        /// </summary>
        public BiomeMap(Map elevation, Map rainfall, Map drainage, Map savageryMap)
        {
            width = elevation.Width;
            height = elevation.Height;
            biomes = new Biome[width, height];
            savagery = new int[width, height];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    biomes[x, y] = GetBiome(elevation.GetMapData(x, y), Sample(rainfall, x, y, MissingRainfall),
                        Sample(drainage, x, y, MissingDrainage));
                    savagery[x, y] = GetSavageryBand(Sample(savageryMap, x, y, MissingSavagery));
                }
            }
        }

        double Sample(Map map, int x, int y, double missing)
        {
            if (map == null)
                return missing;
            return map.GetMapData(x * map.Width / width, y * map.Height / height);
        }

        public bool isOnMap(int x, int y)
        {
            return x >= 0 && x < width && y >= 0 && y < height;
        }

        public Biome GetBiome(int x, int y)
        {
            return biomes[x, y];
        }

        /// <summary>
        /// Biome name and savagery, e.g. "Forest (Savage)".
        /// </summary>
        public string GetTileName(int x, int y)
        {
            return names[(int)biomes[x, y]] + " (" + savageryNames[savagery[x, y]] + ")";
        }

        /// <summary>
        /// The game's rule from elevation e, rainfall r and drainage d in game values.
        /// </summary>
        public static Biome GetBiome(double e, double r, double d)
        {
            if (e < 100)
                return Biome.Ocean;
            if (e >= 300)
                return Biome.Mountain;
            if (r < 10)
            {
                if (d < 33)
                    return Biome.SandDesert;
                if (d < 50)
                    return Biome.RockyWasteland;
                return Biome.Badlands;
            }
            if (d < 33 && r >= 33)
                return r < 66 ? Biome.Marsh : Biome.Swamp;
            if (d >= 50)
                return Biome.Hills;
            if (r < 20)
                return Biome.Grassland;
            if (r < 33)
                return Biome.Savanna;
            if (r < 66)
                return Biome.Shrubland;
            return Biome.Forest;
        }

        /// <summary>
        /// 0 benign (below 33), 1 neutral (below 66), 2 savage.
        /// </summary>
        public static int GetSavageryBand(double s)
        {
            if (s < 33)
                return 0;
            if (s < 66)
                return 1;
            return 2;
        }

        /// <summary>
        /// Converts a program map (0..1) into whole game values as the world_gen export does: the
        /// tiles between thresholds[i] and thresholds[i+1] fill edges[i]..edges[i+1] linearly,
        /// rounded down, so each tile stays in its band. Both arrays run from the ends, e.g.
        /// elevation {0, sea level, tree line, 1} onto {0, 100, 300, 400}.
        /// </summary>
        public static Map ToGameUnits(Map map, double[] thresholds, double[] edges)
        {
            Map gameMap = new Map(map.Width, map.Height);
            for (int y = 0; y < map.Height; y++)
            {
                for (int x = 0; x < map.Width; x++)
                {
                    double value = map.GetMapData(x, y);
                    int i = 0;
                    while (i < thresholds.Length - 2 && value >= thresholds[i + 1])
                        i++;
                    double range = thresholds[i + 1] - thresholds[i];
                    double fraction = range > 0 ? (value - thresholds[i]) / range : 0;
                    gameMap.SetMapData(x, y, Math.Floor(edges[i] + fraction * (edges[i + 1] - edges[i])));
                }
            }
            return gameMap;
        }

        /// <summary>
        /// Draws every tile as its biome's glyph cut from charSet (16 × 16 glyphs in CP437 order),
        /// or as a square of the glyph size (8 pixels) without one, in the biome's colour tinted by
        /// savagery. zoomIndex 0, 1, 2 draws at 100%, 50%, 25%.
        /// </summary>
        public void DrawBiomeMap(PictureBox pBox, Bitmap charSet, int zoomIndex)
        {
            int div = 1 << zoomIndex;
            int glyphWidth = charSet == null ? 8 : charSet.Width / 16;
            int glyphHeight = charSet == null ? 8 : charSet.Height / 16;
            CellWidth = Math.Max(1, glyphWidth / div);
            CellHeight = Math.Max(1, glyphHeight / div);

            // The pixels of each biome's cell in each savagery band are worked out once.
            Color[,][] cells = new Color[names.Length, savageryNames.Length][];
            for (int b = 0; b < names.Length; b++)
            {
                for (int s = 0; s < savageryNames.Length; s++)
                {
                    Color tint = ColorHelper.GetColorFromValue(savageryMix[s], colors[b], savageryColors[s]);
                    Color[] cell = new Color[CellWidth * CellHeight];
                    for (int py = 0; py < CellHeight; py++)
                    {
                        for (int px = 0; px < CellWidth; px++)
                        {
                            if (charSet == null)
                                cell[py * CellWidth + px] = tint;
                            else
                                cell[py * CellWidth + px] = ColorHelper.GetScaledColor(
                                    GetGlyphBrightness(charSet, glyphs[b], px * div, py * div, div), tint);
                        }
                    }
                    cells[b, s] = cell;
                }
            }

            FastBitmap fbm = new FastBitmap(width * CellWidth, height * CellHeight);
            fbm.BeginWrite();
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    Color[] cell = cells[(int)biomes[x, y], savagery[x, y]];
                    for (int py = 0; py < CellHeight; py++)
                    {
                        for (int px = 0; px < CellWidth; px++)
                        {
                            fbm.SetPixel(x * CellWidth + px, y * CellHeight + py, cell[py * CellWidth + px]);
                        }
                    }
                }
            }
            fbm.End();

            if (pBox.Image != null)
                pBox.Image.Dispose();
            pBox.Image = fbm.Bitmap;
        }

        /// <summary>
        /// Average brightness, 0..1, of the size × size block at gx,gy inside glyph code.
        /// Transparent and magenta pixels are background, as in the game's character sets.
        /// </summary>
        static double GetGlyphBrightness(Bitmap charSet, int code, int gx, int gy, int size)
        {
            int glyphWidth = charSet.Width / 16;
            int glyphHeight = charSet.Height / 16;
            double total = 0;
            int count = 0;
            for (int y = gy; y < gy + size && y < glyphHeight; y++)
            {
                for (int x = gx; x < gx + size && x < glyphWidth; x++)
                {
                    Color c = charSet.GetPixel((code % 16) * glyphWidth + x, (code / 16) * glyphHeight + y);
                    count++;
                    if (c.R == 255 && c.G == 0 && c.B == 255)
                        continue;
                    total += (c.R + c.G + c.B) / 765.0 * c.A / 255.0;
                }
            }
            return count == 0 ? 0 : total / count;
        }
    }
}
