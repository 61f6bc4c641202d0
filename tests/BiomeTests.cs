/*
 * Tests biome classification, the Biome tab's use of pre-set maps, and the character-set loader.
 * Row builds a one-row Map for direct cases. The form tests call handlers by name through
 * FormHelper, read controls the same way, and change the current ParamSet's maps between calls.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PerfectWorldDF.Tests
{
    public class BiomeTests
    {
        /// <summary>
        /// Builds a map one row high and as wide as the value count, with values[x] at (x,0).
        /// </summary>
        static Map Row(params double[] values)
        {
            Map map = new Map(values.Length, 1);
            for (int x = 0; x < values.Length; x++)
                map.SetMapData(x, 0, values[x]);
            return map;
        }

        [Fact]
        public void BiomeRulesFollowTheBandsOfKnownFieldValues()
        {
            // Eight columns, one per expected biome. Column 0, with elevation 50, is expected to
            // be Ocean; column 1, with 350, is expected to be Mountain.
            Map elevation = Row(50, 350, 200, 200, 200, 200, 200, 200);
            Map rainfall = Row(80, 80, 5, 80, 80, 50, 15, 50);
            Map drainage = Row(20, 20, 20, 40, 20, 20, 60, 40);
            BiomeMap biomes = new BiomeMap(elevation, rainfall, drainage, null);
            Biome[] expected = { Biome.Ocean, Biome.Mountain, Biome.SandDesert, Biome.Forest, Biome.Swamp,
                Biome.Marsh, Biome.Hills, Biome.Shrubland };
            for (int x = 0; x < expected.Length; x++)
                Assert.Equal(expected[x], biomes.GetBiome(x, 0));

            // A program map's thresholds land on the game's band edges: just below sea level is
            // water, at it land, at the tree line mountain.
            FinalElevationMap program = new FinalElevationMap(3, 1);
            program.SetMapData(0, 0, .399);
            program.SetMapData(1, 0, .4);
            program.SetMapData(2, 0, .7);
            // The expected values tie .4 to 100 and .7 to 300 and put .399 at 99, just under the
            // band edge.
            Map game = BiomeMap.ToGameUnits(program, new double[] { 0, .4, .7, 1 }, new double[] { 0, 100, 300, 400 });
            Assert.Equal(99, game.GetMapData(0, 0));
            Assert.Equal(100, game.GetMapData(1, 0));
            Assert.Equal(300, game.GetMapData(2, 0));
        }

        [Fact]
        public void TabUsesThePreSetMapWhereNoProgramMapExists()
        {
            using (Form1 form = new Form1())
            {
                FormHelper.Call(form, "tabBiome_Enter", form, EventArgs.Empty);
                // With no elevation map of either kind, the tab shows no image and says so in the
                // status bar.
                Assert.Null(FormHelper.Get<PictureBox>(form, "picBoxBiomeMap").Image);
                Assert.Contains("No elevation", FormHelper.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel1").Text);

                ParamSet ps = FormHelper.Get<WorldGenFileManager>(form, "worldGenFileManager").CurrentParamSet;
                ps.SizeX = 17;
                ps.SizeY = 17;
                ps.usingElevMap = true;
                // A 17 by 17 pre-set elevation map with one tile at 350, the value the first test
                // classifies as Mountain.
                ps.elevationMap = new Map(17, 17);
                ps.elevationMap.SetMapData(2, 1, 350);
                FormHelper.Call(form, "tabBiome_Enter", form, EventArgs.Empty);

                Assert.Equal("YES", FormHelper.Get<Label>(form, "labelBiomeDFElev").Text);
                Assert.Equal(Color.PaleGreen, FormHelper.Get<Label>(form, "labelBiomeDFElev").BackColor);
                Assert.Equal("NO", FormHelper.Get<Label>(form, "labelBiomePWElev").Text);
                Assert.Equal("NO", FormHelper.Get<Label>(form, "labelBiomeDFRain").Text);
                PictureBox pBox = FormHelper.Get<PictureBox>(form, "picBoxBiomeMap");
                // The default zoom draws 8 pixels per tile, so 17 tiles give 136.
                Assert.Equal(17 * 8, pBox.Image.Width);

                FormHelper.Get<ComboBox>(form, "comboBoxBiomeZoom").SelectedIndex = 2;
                // Zoom index 2 draws 2 pixels per tile, 34 pixels in all.
                Assert.Equal(17 * 2, pBox.Image.Width);
                // At 2 pixels per tile, the mouse point (5,3) falls on tile (2,1), the tile
                // holding 350.
                FormHelper.Call(form, "picBoxBiomeMap_MouseMove", pBox, new MouseEventArgs(MouseButtons.None, 0, 5, 3, 0));
                Assert.Equal("(2,1)     Mountain (Neutral)", FormHelper.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel1").Text);
            }
        }

        [Fact]
        public void CharSetMustBeAnImageAndGivesEachTileItsGlyph()
        {
            // GetTempFileName creates the text file; the image path appends .png to a second
            // temporary name.
            string text = Path.GetTempFileName();
            string image = Path.GetTempFileName() + ".png";
            try
            {
                File.WriteAllText(text, "not an image");
                // 2 × 2 pixel glyphs: only ≈ (247, ocean) is lit.
                using (Bitmap bmp = new Bitmap(32, 32))
                {
                    using (Graphics g = Graphics.FromImage(bmp))
                        g.Clear(Color.Black);
                    for (int i = 0; i < 4; i++)
                        bmp.SetPixel((247 % 16) * 2 + i % 2, (247 / 16) * 2 + i / 2, Color.White);
                    bmp.Save(image);
                }
                using (Form1 form = new Form1())
                {
                    // A file that is not an image is refused, and the name box stays empty.
                    Assert.False((bool)FormHelper.Call(form, "LoadCharSet", text));
                    Assert.Equal("", FormHelper.Get<TextBox>(form, "textBoxCharSetName").Text);
                    Assert.True((bool)FormHelper.Call(form, "LoadCharSet", image));
                    Assert.Equal(Path.GetFileName(image), FormHelper.Get<TextBox>(form, "textBoxCharSetName").Text);

                    ParamSet ps = FormHelper.Get<WorldGenFileManager>(form, "worldGenFileManager").CurrentParamSet;
                    ps.usingElevMap = true;
                    ps.elevationMap = Row(50, 350);
                    FormHelper.Call(form, "tabBiome_Enter", form, EventArgs.Empty);
                    Bitmap drawn = (Bitmap)FormHelper.Get<PictureBox>(form, "picBoxBiomeMap").Image;
                    // Two tiles at 2 pixels each, so the glyph size sets the drawn scale.
                    Assert.Equal(4, drawn.Width);
                    // Pixel (1,1) lies in the tile with elevation 50, which draws the lit glyph;
                    // pixel (3,1) lies in the 350 tile, whose glyph is all black.
                    Assert.NotEqual(Color.Black.ToArgb(), drawn.GetPixel(1, 1).ToArgb());
                    Assert.Equal(Color.Black.ToArgb(), drawn.GetPixel(3, 1).ToArgb());
                }
            }
            finally
            {
                // Runs whether or not an assertion fails.
                File.Delete(text);
                File.Delete(image);
            }
        }
    }
}
