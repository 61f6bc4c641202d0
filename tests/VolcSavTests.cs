/*
 * These are xUnit tests for the volcanism and savagery maps and the Form1 controls that drive
 * them. The map tests build a map, fill its input, call a Generate method and then CombineMaps
 * before reading tiles, so the generated layer is checked only after it has been combined. The
 * form tests create a real Form1 and use FormHelper to reach its private controls, fields and
 * handlers by name. They set control values or call the handlers with hand-made event arguments,
 * as a user's clicks would.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace PerfectWorldDF.Tests
{
    public class VolcSavTests
    {
        [Fact]
        public void CuspMapFoldsHighAndLowGroundTowardTheMiddle()
        {
            // Elevations 0.1 .. 0.9 along a row; with levels 0.25 and 0.75, 0.9 folds to 0.6 and
            // 0.1 to 0.4, so the cusps themselves are the extremes once normalised (0.25..0.75).
            double[] elevation = { 0.1, 0.25, 0.5, 0.75, 0.9 };
            // The map is a single row of five tiles, so each x maps straight to one entry in the
            // elevation array.
            FinalElevationMap elevations = new FinalElevationMap(5, 1);
            for (int x = 0; x < 5; x++)
            {
                elevations.SetMapData(x, 0, elevation[x]);
            }
            VolcanismMap map = new VolcanismMap(5, 1, elevations);
            map.GenerateCuspMap();
            map.CombineMaps();

            // After folding, the row reads 0.4, 0.25, 0.5, 0.75 and 0.6. Normalising over
            // 0.25..0.75 gives, for example, (0.4 - 0.25) / 0.5 = 0.3 and (0.6 - 0.25) / 0.5 =
            // 0.7.
            double[] expected = { 0.3, 0.0, 0.5, 1.0, 0.7 };
            for (int x = 0; x < 5; x++)
            {
                // Nine decimal places of precision absorb floating-point rounding in the fold and
                // the normalisation.
                Assert.Equal(expected[x], map.GetMapData(x, 0), 9);
            }
        }

        [Fact]
        public void EachGradientTypePutsTheHighestSavageryWhereItsNameSays()
        {
            // Savage East, Wild West, Heart of Savagery, Surrounded! with the heart at (1, 3) on a
            // 6 x 5 map: the far corner from it is (5, 0).
            Point[] highest = { new Point(5, 2), new Point(0, 2), new Point(1, 3), new Point(5, 0) };
            // Each gradient type gets a new map, so nothing from one type's gradient can carry
            // into the next check.
            for (int type = 0; type < 4; type++)
            {
                SavageryMap map = new SavageryMap(6, 5, new FinalElevationMap(6, 5));
                map.GradientType = type;
                map.HeartLocation = new Point(1, 3);
                map.GenerateGradientMap();
                map.CombineMaps();

                // The named tile must be exactly 1.0, and the nested loop then checks all 30 tiles
                // against it, so no other tile may exceed it.
                Assert.Equal(1.0, map.GetMapData(highest[type].X, highest[type].Y), 9);
                for (int y = 0; y < 5; y++)
                {
                    for (int x = 0; x < 6; x++)
                    {
                        Assert.True(map.GetMapData(x, y) <= map.GetMapData(highest[type].X, highest[type].Y));
                    }
                }
            }
        }

        [Fact]
        public void IgneousTrackbarPushesTheVolcanoAndZeroTrackbars()
        {
            using (Form1 form = new Form1())
            {
                TrackBar zero = FormHelper.Get<TrackBar>(form, "miniTrackbarVolcZero");
                TrackBar igneous = FormHelper.Get<TrackBar>(form, "miniTrackbarVolcIg");
                TrackBar volcano = FormHelper.Get<TrackBar>(form, "miniTrackbarVolcanoThresh");
                // Zero is set to 40 first, so a later igneous value below 40 must drag it down.
                zero.Value = 40;

                // Raising igneous to 90 pushes the volcano threshold up to match, and its label
                // uses the "%n" form.
                igneous.Value = 90;
                Assert.Equal(90, volcano.Value);
                Assert.Equal("%90", FormHelper.Get<Label>(form, "labelVolcanoThresh").Text);

                // Lowering igneous to 20 pulls zero from 40 down to 20 but leaves volcano at 90.
                igneous.Value = 20;
                Assert.Equal(20, zero.Value);
                Assert.Equal(90, volcano.Value);
                Assert.Equal("%20", FormHelper.Get<Label>(form, "labelVolcZero").Text);
            }
        }

        [Fact]
        public void GradientCenterPickTakesOneClickThenTheMapPaintsAgain()
        {
            using (Form1 form = new Form1())
            {
                ComboBox gradType = FormHelper.Get<ComboBox>(form, "comboBoxSavGradType");
                NumericUpDown heartX = FormHelper.Get<NumericUpDown>(form, "upDownSavHeartX");
                NumericUpDown heartY = FormHelper.Get<NumericUpDown>(form, "upDownSavHeartY");
                // Index 2 is the heart-centred gradient, which enables the heart coordinate boxes
                // and the set-centre button.
                gradType.SelectedIndex = 2;
                Assert.True(heartX.Enabled && FormHelper.Get<Button>(form, "buttonSetGradientCenter").Enabled);
                // The gradient map is generated before the centre is picked. The handlers ignore
                // neither a null sender nor empty arguments here.
                FormHelper.Call(form, "buttonGenSavGradMap_Click", null, System.EventArgs.Empty);
                SavageryMap map = FormHelper.Get<SavageryMap>(form, "savageryMap");
                PictureBox picBox = FormHelper.Get<PictureBox>(form, "picBoxSavMap");
                MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, 30, 40, 0);

                // The button arms a pick, and the following down/up pair at (30, 40) sets the
                // heart. It also sets both up-down boxes and records no undo item, so the pick is
                // not treated as an edit.
                FormHelper.Call(form, "buttonSetGradientCenter_Click", null, System.EventArgs.Empty);
                FormHelper.Call(form, "picBoxSavMap_MouseDown", picBox, click);
                FormHelper.Call(form, "picBoxSavMap_MouseUp", picBox, click);
                Assert.Equal(new Point(30, 40), map.HeartLocation);
                Assert.Equal(30, (int)heartX.Value);
                Assert.Equal(40, (int)heartY.Value);
                Assert.False(map.EditManager.HasUndoItems);

                // The next click starts a stroke: a wide band painted benign around the heart
                // puts more of the map below the benign threshold, as its trackbar then shows.
                BrushSettings brush = FormHelper.Get<BrushSettings>(form, "brushSettings");
                brush.Value = 0;
                brush.Width = BrushSettings.BrushWidth.Large;
                FormHelper.Call(form, "picBoxSavMap_MouseDown", picBox, click);
                // The stroke runs along row 40 from x = 30 to 190 in steps of 10, which is 17
                // moves with the left button held.
                for (int x = 30; x < 200; x += 10)
                {
                    FormHelper.Call(form, "picBoxSavMap_MouseMove", picBox, new MouseEventArgs(MouseButtons.Left, 0, x, 40, 0));
                }
                FormHelper.Call(form, "picBoxSavMap_MouseUp", picBox, click);
                Assert.True(map.EditManager.HasUndoItems);
                TrackBar benign = FormHelper.Get<TrackBar>(form, "miniTrackbarSavBenign");
                // Once the stroke ends, the benign trackbar has moved above 33, and its label
                // shows the same value in "%n" form.
                Assert.True(benign.Value > 33);
                Assert.Equal("%" + benign.Value, FormHelper.Get<Label>(form, "labelSavBenign").Text);

                // Index 1 is not heart-centred, so the heart boxes are disabled again.
                gradType.SelectedIndex = 1;
                Assert.False(heartY.Enabled);
            }
        }
    }
}
