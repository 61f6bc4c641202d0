/*
 * Unit tests for the program's building blocks, each built directly and driven through its own
 * calls. Controls are checked without a visible window, and their protected handlers are reached
 * by reflection. Brush strokes are checked through begin, edit, end, undo, redo and replay. Maps
 * are checked against worked numbers traced by hand. Stream tests write to a MemoryStream, rewind
 * it to position 0 and read it back, then compare tiles, flags and offsets with what was written.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PerfectWorldDF.Tests
{
    public class CoreTests
    {
        /// <summary>
        /// The constructor alone, with no Load call, must already build eight tab pages, set the
        /// icon and fill the help text box with text that mentions biomes.
        /// </summary>
        [Fact]
        public void MainWindowOpensWithItsEightTabs()
        {
            using (Form1 form = new Form1())
            {
                TabControl tabs = FormHelper.Get<TabControl>(form, "tabControl1");
                Assert.Equal(8, tabs.TabPages.Count);
                Assert.NotNull(form.Icon);
                Assert.Contains("biome", FormHelper.Get<RichTextBox>(form, "richTextBox3").Text);
            }
            using (MiniTrackbar trackbar = new MiniTrackbar())
            {
                // The trackbar is expected to keep the 21-pixel height it is given, rather than
                // forcing a height of its own.
                trackbar.Size = new Size(193, 21);
                Assert.Equal(21, trackbar.Height);
            }
        }

        [Fact]
        public void FastBitmapPixelsReadBackFromItsBitmap()
        {
            // A 4 by 3 bitmap, so the write at 3,2 lands on the very last pixel and 0,0 on the
            // first; pixels set between BeginWrite and End only need to show in Bitmap once End
            // has run.
            FastBitmap fbm = new FastBitmap(4, 3);
            fbm.BeginWrite();
            fbm.SetPixel(3, 2, Color.FromArgb(10, 20, 30));
            fbm.SetPixel(0, 0, Color.Red);
            fbm.End();
            Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), fbm.Bitmap.GetPixel(3, 2).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), fbm.Bitmap.GetPixel(0, 0).ToArgb());

            // A second pass keeps what the first one wrote.
            fbm.BeginWrite();
            fbm.SetPixel(1, 1, Color.Blue);
            fbm.End();
            // The red written in the first pass must still be there, so BeginWrite must not clear
            // or reallocate the pixels.
            Assert.Equal(Color.Red.ToArgb(), fbm.Bitmap.GetPixel(0, 0).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), fbm.Bitmap.GetPixel(1, 1).ToArgb());
        }

        [Fact]
        public void PerlinNoiseIsRepeatableAndNotFlat()
        {
            // Both fields come from one seeded Random, which advances between the two calls, so f1
            // and f2 differ but the whole test repeats run after run.
            Random rand = new Random(5);
            double[,] f1 = PerlinNoise.GenerateNoise(32, 32, rand);
            double[,] f2 = PerlinNoise.GenerateNoise(32, 32, rand);
            // Two instances built from the same fields and settings must agree at every tile, so
            // neither the constructor nor the getters may draw randomness of their own.
            PerlinNoise a = new PerlinNoise(32, 32, 0.08, 1, 0.5, 8, f1, f2);
            PerlinNoise b = new PerlinNoise(32, 32, 0.08, 1, 0.5, 8, f1, f2);
            // Starting min at 1 and max at 0 lets the first sample overwrite both; the test then
            // needs the turbulence to span more than 0.1 over the 32 by 32 tiles.
            double min = 1, max = 0;
            for (int y = 0; y < 32; y++)
            {
                for (int x = 0; x < 32; x++)
                {
                    double v = a.GetSmoothSkewedTurbulance(x, y);
                    Assert.Equal(v, b.GetSmoothSkewedTurbulance(x, y));
                    Assert.Equal(a.GetSmoothRandomHeight(x, y), b.GetSmoothRandomHeight(x, y));
                    min = Math.Min(min, v);
                    max = Math.Max(max, v);
                }
            }
            Assert.True(max - min > 0.1);
        }

        [Fact]
        public void DeLoopedFieldMeetsItselfAtTheWrap()
        {
            // After DeLoopNoiseField, each outermost row and column must lie within 0.05 of the
            // opposite one, in both the first and the second index, so the field tiles when
            // wrapped.
            double[,] field = PerlinNoise.GenerateNoise(64, 64, new Random(3));
            PerlinNoise.DeLoopNoiseField(64, 64, ref field);
            for (int y = 0; y < 64; y++)
            {
                Assert.True(Math.Abs(field[63, y] - field[0, y]) < 0.05);
                Assert.True(Math.Abs(field[y, 63] - field[y, 0]) < 0.05);
            }
        }

        [Fact]
        public void StrokeUndoRedoAndReplay()
        {
            // A Point brush touches only the clicked tile, at full weight: 4,4 gets weight 1 and
            // its neighbour 5,4 gets 0.
            Map map = new Map(10, 10);
            EditManager manager = new EditManager(10, 10);
            BrushSettings brush = new BrushSettings();
            brush.Width = BrushSettings.BrushWidth.Point;
            brush.Value = 0.8;

            manager.BeginEdit(brush);
            manager.Edit(4, 4, map);
            Assert.Equal(1.0, manager.CurrentEdit.GetWeight(4, 4));
            Assert.Equal(0.0, manager.CurrentEdit.GetWeight(5, 4));
            // EndEdit closes the stroke and moves it onto the undo history, which clears any redo
            // items.
            manager.EndEdit();
            Assert.True(manager.HasUndoItems);
            Assert.False(manager.HasRedoItems);

            // Kept strokes are replayed onto freshly combined data.
            Map fresh = new Map(10, 10);
            // Replaying the kept strokes writes the brush value 0.8 onto the clicked tile of a
            // fresh map, while a tile the stroke never reached keeps its 0.
            manager.AppendAllEdits(fresh);
            Assert.Equal(0.8, fresh.GetMapData(4, 4));
            Assert.Equal(0.0, fresh.GetMapData(5, 5));
            // Given a base of 0.1, the full-weight stroke replaces it outright, so 0.8 comes back
            // rather than a blend of the two values.
            Assert.Equal(0.8, manager.GetAllEditsForTile(4, 4, 0.1));

            manager.Undo();
            Assert.False(manager.HasUndoItems);
            Assert.True(manager.HasRedoItems);
            // With the stroke undone, only the base value 0.1 is left for the tile.
            Assert.Equal(0.1, manager.GetAllEditsForTile(4, 4, 0.1));

            manager.Redo();
            Assert.Equal(0.8, manager.GetAllEditsForTile(4, 4, 0.1));

            // A stream round trip keeps both histories.
            manager.Undo();
            MemoryStream ms = new MemoryStream();
            manager.ToStream(ms);
            // The stream must be rewound before reading, or FromStream would start at its end.
            ms.Position = 0;
            EditManager read = EditManager.FromStream(ms);
            Assert.False(read.HasUndoItems);
            read.Redo();
            Assert.Equal(0.8, read.GetAllEditsForTile(4, 4, 0.1));
        }

        [Fact]
        public void SmoothBrushFallsOffAndKeepsItsScreenWidth()
        {
            // SetBrushSize takes a zoom factor: at zoom 2 the radius in tiles is half the zoom-1
            // radius, rounded down, so the brush covers the same width on screen.
            BrushSettings brush = new BrushSettings();
            brush.Width = BrushSettings.BrushWidth.Large;
            brush.SetBrushSize(1);
            int radius = brush.Radius;
            brush.SetBrushSize(2);
            Assert.Equal(radius / 2, brush.Radius);

            brush.SetBrushSize(1);
            // Smoothing is on by default, so the weight is 1 at the centre and falls to somewhere
            // strictly between 0 and 1 at the rim.
            Assert.Equal(1.0, brush.GetWeight(0));
            double rim = brush.GetWeight(radius);
            Assert.True(rim > 0 && rim < 1);
            // A hard brush gives full weight up to and including the radius and nothing one tile
            // beyond it.
            brush.Smoothing = false;
            Assert.Equal(1.0, brush.GetWeight(radius));
            Assert.Equal(0.0, brush.GetWeight(radius + 1));
        }

        [Fact]
        public void AngleBoxTurnsByMouseAndKeysAndWraps()
        {
            // The box is painted once onto an off-screen bitmap, so its paint code runs before any
            // mouse or key input is sent.
            AngleBox box = new AngleBox();
            box.Size = new Size(100, 100);
            using (Bitmap bmp = new Bitmap(100, 100))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                Protected(box, "OnPaint", new PaintEventArgs(g, new Rectangle(0, 0, 100, 100)));
            }
            // A click left of the centre: the wind blows from there, toward the right (π/2).
            Protected(box, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 20, 50, 0));
            Assert.Equal(Math.PI / 2, box.Angle, 6);
            // AngleInDegrees reports the same angle as Angle, converted from radians: π/2 gives
            // 90.
            Assert.Equal(90, box.AngleInDegrees, 6);

            // From 0, one Left step of π/50 wraps round to 2π − π/50 instead of going negative.
            box.Angle = 0;
            Protected(box, "OnKeyDown", new KeyEventArgs(Keys.Left));
            Assert.Equal(2 * Math.PI - Math.PI / 50, box.Angle, 6);
            // The first Right step reaches 2π, which wraps back to 0; the second step then gives
            // π/50.
            Protected(box, "OnKeyDown", new KeyEventArgs(Keys.Right));
            Protected(box, "OnKeyDown", new KeyEventArgs(Keys.Right));
            Assert.Equal(Math.PI / 50, box.Angle, 6);
        }

        /// <summary>
        /// Runs a non-public instance method of the control by name with a single argument, so the
        /// control's protected event handlers can be called directly.
        /// </summary>
        static void Protected(object target, string method, object arg)
        {
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { arg });
        }

        [Fact]
        public void ShrinkMapAveragesByCoveredArea()
        {
            // Five tiles holding 0 to 4 in a single row are shrunk to two tiles, so each small
            // tile covers an uneven share of the big ones.
            Map big = new Map(5, 1);
            for (int i = 0; i < 5; i++)
                big.SetMapData(i, 0, i);
            Map small = Map.ShrinkMap(big, 2, 1);
            // Each small cell covers 2.5 big cells: (0 + 1 + 0.5*2) / 2.5 and (0.5*2 + 3 + 4) / 2.5.
            Assert.Equal(0.8, small.GetMapData(0, 0), 9);
            Assert.Equal(3.2, small.GetMapData(1, 0), 9);
        }

        [Fact]
        public void ThresholdFromPercentSplitsTheTiles()
        {
            // Row-major values 0, 0.01 … 0.99, one per tile, so every percent maps straight onto a
            // value.
            Map map = new Map(10, 10);
            for (int i = 0; i < 100; i++)
                map.SetMapData(i % 10, i / 10, i / 100.0);
            // 29% of the tiles must fall below the threshold: the values 0 to 0.28 are 29 tiles,
            // so the threshold is 0.29.
            Assert.Equal(0.29, map.FindThresholdFromPercent(0.29, false, false));
            // With the second flag set, the percent counts from the top instead: the 25 values
            // 0.75 to 0.99 lie at or above 0.75.
            Assert.Equal(0.75, map.FindThresholdFromPercent(0.25, true, false));
            // At the extremes the threshold lands just outside the range of the values, above the
            // 0.99 maximum for 100% and below the 0 minimum for 0%, so every tile or no tile falls
            // below it.
            Assert.Equal(1.01, map.FindThresholdFromPercent(1.0, false, false));
            Assert.Equal(-0.01, map.FindThresholdFromPercent(0.0, false, false));
            // Zeros left out: 99 values, the quarter mark is index 24, value 0.25.
            Assert.Equal(0.25, map.FindThresholdFromPercent(0.25, false, true));
        }

        [Fact]
        public void NoiseMapStreamRoundTrip()
        {
            // Turbulence is switched on and the input fields are scrambled before generating, so
            // the stream has to carry both the fields and the switch.
            NoiseMap map = new NoiseMap(16, 8);
            map.UseTurbulence = true;
            map.ScrambleInputFields();
            map.XOffset = 3;
            map.GenerateNoiseMap();
            MemoryStream ms = new MemoryStream();
            map.ToStream(ms);
            ms.Position = 0;
            NoiseMap read = NoiseMap.FromStream(ms);
            Assert.Equal(0.0, Map.CompareMaps(map, read));
            // Besides the tiles, the initialized flag and the offset have to come back from the
            // stream.
            Assert.True(read.IsInitialized);
            Assert.Equal(3, read.XOffset);
            // The fields came back too: regenerating gives the same map.
            read.GenerateNoiseMap();
            Assert.Equal(0.0, Map.CompareMaps(map, read));
        }

        [Fact]
        public void ElevationNoiseMapsStreamRoundTrip()
        {
            // The turbulence map and the standard noise map each need their own scramble before
            // their own generate call.
            ElevationNoiseMaps maps = new ElevationNoiseMaps(16, 16);
            maps.ScrambleTurbInputField();
            maps.GenerateTurbMap();
            maps.ScrambleNoiseInputField();
            maps.GenerateNoiseMap();
            MemoryStream ms = new MemoryStream();
            maps.ToStream(ms);
            ms.Position = 0;
            ElevationNoiseMaps read = ElevationNoiseMaps.FromStream(ms);
            // Both initialized flags are restored, and the turbulence tiles match without any
            // regenerating.
            Assert.True(read.IsTurbInitialized && read.IsNoiseInitialized);
            Assert.Equal(0.0, Map.CompareMaps(maps.TurbulanceMap, read.TurbulanceMap));
            // Only the standard noise is regenerated here; it must rebuild the same tiles from its
            // read-back input field.
            read.GenerateNoiseMap();
            Assert.Equal(0.0, Map.CompareMaps(maps.StandardNoiseMap, read.StandardNoiseMap));
        }
    }
}
