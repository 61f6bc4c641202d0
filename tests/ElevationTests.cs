/*
 * Tests of the elevation tab, most of them driving a real Form1 without showing it. They call its
 * private click and mouse handlers through FormHelper and read the form's FinalElevationMap to
 * check the outcome. GenerateTurbulence is the usual first step, so each form test starts from a
 * generated map. Sea level, coasts, small oceans, strokes with undo, greyscale import and the
 * stream round trip are then checked against tile counts and single tiles. AreaMap and a
 * hand-built FinalElevationMap are also tested without any form.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PerfectWorldDF.Tests
{
    public class ElevationTests
    {
        /// <summary>
        /// Runs the turbulence button's handler with a null sender and null arguments, then returns
        /// the form's elevation map, which that handler has just generated.
        /// </summary>
        static FinalElevationMap GenerateTurbulence(Form1 form)
        {
            FormHelper.Call(form, "buttonGenElevTurb_Click", null, null);
            return FormHelper.Get<FinalElevationMap>(form, "finalElevationMap");
        }

        /// <summary>
        /// Counts the tiles below sea level by asking the map tile by tile, so it follows the map's
        /// own test and threshold.
        /// </summary>
        static int CountBelowSeaLevel(FinalElevationMap map)
        {
            int count = 0;
            for (int y = 0; y < map.Height; y++)
            {
                for (int x = 0; x < map.Width; x++)
                {
                    if (map.IsBelowSeaLevel(x, y))
                        count++;
                }
            }
            return count;
        }

        [Fact]
        public void SeaLevelPercentGivesThatShareOfTilesBelowSeaLevel()
        {
            using (Form1 form = new Form1())
            {
                FinalElevationMap map = GenerateTurbulence(form);
                // Setting the trackbar's Value is enough to reach the form's change handling: the
                // label shows "%40" and about 40% of the tiles, within one point, lie below sea
                // level.
                FormHelper.Get<MiniTrackbar>(form, "miniTrackbarSeaLevel").Value = 40;
                Assert.Equal("%40", FormHelper.Get<Label>(form, "labelSeaLevel").Text);
                Assert.InRange(CountBelowSeaLevel(map) / (double)(map.Width * map.Height), 0.39, 0.41);

                // The tree line is pushed up with the sea level, never below it.
                FormHelper.Get<MiniTrackbar>(form, "miniTrackbarSeaLevel").Value = 90;
                // Raising the sea level to 90 drags the tree-line trackbar up to 90 with it.
                Assert.Equal(90, FormHelper.Get<MiniTrackbar>(form, "miniTrackbarTreeLine").Value);
            }
        }

        [Fact]
        public void ToggledCoastEdgeLiesBelowSeaLevel()
        {
            using (Form1 form = new Form1())
            {
                FinalElevationMap map = GenerateTurbulence(form);
                // Toggling the east coast on puts every tile of the last column, x = Width − 1,
                // below sea level.
                FormHelper.Call(form, "buttonECoast_Click", null, null);
                for (int y = 0; y < map.Height; y++)
                {
                    Assert.True(map.IsBelowSeaLevel(map.Width - 1, y));
                }
                // The east coast button and the south-east corner button both lose their DarkKhaki
                // colour while the south-west corner keeps it, so turning on a coast also marks
                // the corners it touches.
                Assert.NotEqual(Color.DarkKhaki, FormHelper.Get<Button>(form, "buttonECoast").BackColor);
                Assert.NotEqual(Color.DarkKhaki, FormHelper.Get<Button>(form, "buttonSECorner").BackColor);
                Assert.Equal(Color.DarkKhaki, FormHelper.Get<Button>(form, "buttonSWCorner").BackColor);

                // A second click toggles the coast off, and its button goes back to DarkKhaki.
                FormHelper.Call(form, "buttonECoast_Click", null, null);
                Assert.Equal(Color.DarkKhaki, FormHelper.Get<Button>(form, "buttonECoast").BackColor);
            }
        }

        [Fact]
        public void FillingRemovesASmallEnclosedOceanAndKeepsALargeOne()
        {
            // Land everywhere but a 400-tile sea along the top and a 9-tile pond.
            FinalElevationMap map = new FinalElevationMap(40, 40);
            Map greyscale = new Map(40, 40);
            for (int y = 0; y < 40; y++)
            {
                for (int x = 0; x < 40; x++)
                {
                    // Water is the top 10 rows, 40 × 10 = 400 tiles, plus a 3 by 3 pond at x and y
                    // 25 to 27, 9 more tiles.
                    bool water = y < 10 || (x >= 25 && x < 28 && y >= 25 && y < 28);
                    greyscale.SetMapData(x, y, water ? 0 : 1);
                }
            }
            map.GreyscaleMap = greyscale;
            // Although the percent is 0.5, every tile other than the 409 zero tiles holds 1, and
            // the test expects exactly those 409 tiles below sea level.
            map.SeaLevelPercent = 0.5;
            // LakeSize 100 lies between the two bodies of water: the 9-tile pond is smaller and
            // gets filled, while the 400-tile sea is larger and is kept.
            map.LakeSize = 100;
            map.CombineMaps();
            Assert.Equal(409, CountBelowSeaLevel(map));

            Map filled = map.CopyWithSmallOceansFilled();
            // The filled pond is raised exactly to the sea-level threshold, and the sea tile at
            // 5,5 keeps its 0.
            Assert.Equal(map.SeaLevelThreshold, filled.GetMapData(26, 26));
            Assert.Equal(0, filled.GetMapData(5, 5));
            // The fill works on a copy, so the original map still has its pond below sea level.
            Assert.True(map.IsBelowSeaLevel(26, 26));
        }

        [Fact]
        public void WrappedAreasJoinOnlyAcrossTheWrappedEdges()
        {
            // Water along the top and bottom rows, and a pond across the side edges of the two middle rows.
            bool[,] water = new bool[6, 6];
            for (int i = 0; i < 6; i++)
            {
                water[i, 0] = true;
                water[i, 5] = true;
            }
            // The pond is five tiles: 0,2 at the left edge and 4,2, 5,2, 4,3 and 5,3 at the right,
            // touching only across the x edge.
            water[0, 2] = water[4, 2] = water[5, 2] = water[4, 3] = water[5, 3] = true;
            // The constructor's flags are left false and wrapping is set afterwards through WrapX
            // and WrapY.
            AreaMap areaMap = new AreaMap(6, 6, false, false);
            areaMap.WrapX = true;
            // DefineAreas asks the predicate about each tile and fills AreaMapData, indexed [x,
            // y], with one area id per tile.
            areaMap.DefineAreas((x, y) => water[x, y]);
            int[,] ids = areaMap.AreaMapData;
            // 0,2 is joined to 5,2 through the wrap and 5,2 to 5,3, giving a single area of 5
            // tiles.
            Assert.Equal(ids[0, 2], ids[5, 3]);
            Assert.Equal(5, areaMap.GetAreaByID(ids[0, 2]).Size);
            // The land on either side of the pond is one area, joined through column 1; the top
            // and bottom rows stay apart while WrapY is off.
            Assert.Equal(ids[0, 1], ids[0, 3]);
            Assert.NotEqual(ids[0, 0], ids[0, 5]);

            // The last area's hue is 1, the same red as hue 0.
            using (PictureBox pBox = new PictureBox())
            {
                areaMap.DrawAreaMap(pBox, 0);
                Point last = new Point(5, 5);
                // The tile at 5,5 carries the highest id, equal to AreaList.Count.
                Assert.Equal(areaMap.AreaList.Count, ids[last.X, last.Y]);
                Assert.Equal(Color.FromArgb(204, 40, 40).ToArgb(), ((Bitmap)pBox.Image).GetPixel(last.X, last.Y).ToArgb());
            }

            // With WrapY on as well, the top and bottom rows of water join into one area of 6 + 6
            // = 12 tiles.
            areaMap.WrapY = true;
            areaMap.DefineAreas((x, y) => water[x, y]);
            Assert.Equal(ids[0, 0], ids[3, 5]);
            Assert.Equal(12, areaMap.GetAreaByID(ids[0, 0]).Size);
        }

        [Fact]
        public void StrokeUndoneGivesBackTheMapBeforeIt()
        {
            using (Form1 form = new Form1())
            {
                FinalElevationMap map = GenerateTurbulence(form);
                // The copy is taken before the stroke, so undo can be compared with it tile by
                // tile.
                Map before = map.Copy();
                // A large stroke that sinks land, so more of the map lies below sea level.
                FormHelper.Get<NumericUpDown>(form, "upDownBrushEffect").Value = 0;
                FormHelper.Get<ComboBox>(form, "comboBoxBrushWidth").SelectedIndex = 2;
                FormHelper.Call(form, "picBoxFinalElev_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 100, 100, 0));
                for (int x = 110; x <= 200; x += 10)
                    FormHelper.Call(form, "picBoxFinalElev_MouseMove", null, new MouseEventArgs(MouseButtons.Left, 0, x, 100, 0));
                FormHelper.Call(form, "picBoxFinalElev_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, 200, 100, 0));
                Assert.Equal(0, map.GetMapData(100, 100), 6);
                // The sea level percent is expected to rise past its starting 0.25, since the
                // stroke sinks land into the sea.
                Assert.True(map.SeaLevelPercent > 0.25);

                // The elevation tab is made visible first, since the menu undo acts on the map of
                // the visible tab.
                FormHelper.Get<TabControl>(form, "tabControl1").SelectedTab = FormHelper.Get<TabPage>(form, "tabElev");
                FormHelper.Call(form, "undoToolStripMenuItem_Click", form, System.EventArgs.Empty);
                // Undo has to restore both the tiles and the sea level percent the stroke had
                // changed.
                Assert.Equal(0, Map.CompareMaps(before, map));
                Assert.Equal(0.25, map.SeaLevelPercent);
            }
        }

        [Fact]
        public void ImportedGreyscaleIsTheElevationAndTheFilterSmoothsIt()
        {
            // A 100 by 50 PNG in the temp folder, black on its left half and white on its right.
            string file = Path.Combine(Path.GetTempPath(), "elev-import-test.png");
            using (Bitmap bitmap = new Bitmap(100, 50))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.White);
                    g.FillRectangle(Brushes.Black, 0, 0, 50, 50);
                }
                bitmap.Save(file, ImageFormat.Png);
            }
            using (Form1 form = new Form1())
            {
                // The sea level is set before import, so the imported map is split by it straight
                // away.
                FormHelper.Get<MiniTrackbar>(form, "miniTrackbarSeaLevel").Value = 60;
                FormHelper.Call(form, "ImportGreyscaleFile", file);
                FinalElevationMap map = FormHelper.Get<FinalElevationMap>(form, "finalElevationMap");
                Assert.True(map.IsInitialized);
                // The picture is stretched over the larger map: x 10 falls in the black half and
                // lies below sea level, while x 250 falls in the white half and lies above it.
                Assert.True(map.IsBelowSeaLevel(10, 200));
                Assert.False(map.IsBelowSeaLevel(250, 200));

                // A filter of size 9 blurs the black-to-white edge, so x 128, near the edge, ends
                // up between 0.2 and 0.8, while x 10, far from the edge, stays 0.
                FormHelper.Get<NumericUpDown>(form, "upDownGreyscaleFilterSize").Value = 9;
                FormHelper.Call(form, "buttonApplyGreyscaleFilter_Click", null, null);
                Assert.InRange(map.GreyscaleMap.GetMapData(128, 200), 0.2, 0.8);
                Assert.Equal(0, map.GreyscaleMap.GetMapData(10, 200), 6);
            }
            File.Delete(file);
        }

        [Fact]
        public void NoiseMapDragMovesWholeTilesAtItsTabsZoom()
        {
            using (Form1 form = new Form1())
            {
                // The volcanism zoom is chosen before the drag, since the offset is counted in
                // tiles at that tab's zoom.
                FormHelper.Get<ComboBox>(form, "comboBoxVolcZoom").SelectedIndex = 1;
                NoiseMap noise = FormHelper.Get<VolcanismMap>(form, "volcanismMap").NoiseMap;
                noise.ScrambleInputFields();
                // Seeds the last mouse position the handler works from.
                FormHelper.Set(form, "oldMouseLoc", new Point(10, 10));
                // The drag is +5,−6 pixels, and the expected numbers work out at two pixels per
                // tile: the map moves against the drag by whole tiles, so x gives −2 with one
                // pixel unused and y gives +3.
                FormHelper.Call(form, "OffsetNoiseMapByMouse", new MouseEventArgs(MouseButtons.Left, 0, 15, 4, 0), noise);
                Assert.Equal(-2, noise.XOffset);
                Assert.Equal(3, noise.YOffset);
                // The half tile left over waits for the next move.
                Assert.Equal(new Point(14, 4), FormHelper.Get<Point>(form, "oldMouseLoc"));
            }
        }

        [Fact]
        public void StreamRoundTripKeepsTheElevationState()
        {
            using (Form1 form = new Form1())
            {
                FinalElevationMap map = GenerateTurbulence(form);
                // The north coast is turned on and a one-click stroke made, so coast flags and an
                // undo item both have to survive the stream.
                FormHelper.Call(form, "buttonNCoast_Click", null, null);
                FormHelper.Call(form, "picBoxFinalElev_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 50, 50, 0));
                FormHelper.Call(form, "picBoxFinalElev_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, 50, 50, 0));
                MemoryStream stream = new MemoryStream();
                map.ToStream(stream);
                stream.Position = 0;
                FinalElevationMap read = FinalElevationMap.FromStream(stream);
                // The reader stops exactly where the writer ended, so nothing written is left
                // unread and nothing is read past it.
                Assert.Equal(stream.Length, stream.Position);
                Assert.Equal(0, Map.CompareMaps(map, read));
                Assert.True(read.NorthCoast && read.IsInitialized && read.EditManager.HasUndoItems);
                Assert.Equal(map.SeaLevelThreshold, read.SeaLevelThreshold);

                // Recombining from the read parts gives the same tiles, so the parts themselves,
                // not only the combined result, came back from the stream.
                read.CombineMaps();
                Assert.Equal(0, Map.CompareMaps(map, read));
            }
        }
    }
}
