/*
 * Whole-session tests of Form1. OpenForm runs Form1_Load after the constructor, so each test
 * starts from the loaded form. Maps are filled through their own NoiseMap and EditManager and then
 * recombined by the test itself. Menu items, trackbars and the timer are driven through the form's
 * private handlers and fields. The checks cover the brush the controls set up, menu undo and redo
 * on the visible tab, saving and opening a map set, resizing to an aspect ratio or a param set,
 * and auto-save.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PerfectWorldDF.Tests
{
    public class SessionTests
    {
        static Form1 OpenForm()
        {
            // The form is never shown, so its Load event never fires on its own; the handler is
            // called by hand.
            Form1 form = new Form1();
            FormHelper.Call(form, "Form1_Load", form, EventArgs.Empty);
            return form;
        }

        static void ShowTab(Form1 form, string tab)
        {
            // Selecting a tab decides which map the menu's undo and redo act on.
            FormHelper.Get<TabControl>(form, "tabControl1").SelectedTab = FormHelper.Get<TabPage>(form, tab);
        }

        // One stroke of the form's brush at 100,100 toward value; the caller recombines.
        static void Paint(Form1 form, EditManager editManager, Map map, double value)
        {
            // The form's own brush, which its controls write to; setting Value here changes it for
            // the rest of the form's life.
            BrushSettings brush = FormHelper.Get<BrushSettings>(form, "brushSettings");
            brush.Value = value;
            editManager.BeginEdit(brush);
            editManager.Edit(100, 100, map);
            editManager.EndEdit();
        }

        static VolcanismMap FillVolcanism(Form1 form)
        {
            VolcanismMap map = FormHelper.Get<VolcanismMap>(form, "volcanismMap");
            // The noise is scrambled and generated before combining, so the map's tiles hold real
            // values.
            map.NoiseMap.ScrambleInputFields();
            map.NoiseMap.GenerateNoiseMap();
            map.CombineMaps();
            return map;
        }

        static bool MenuEnabled(Form1 form, string item)
        {
            return FormHelper.Get<ToolStripMenuItem>(form, item).Enabled;
        }

        [Fact]
        public void BrushControlsSetTheBrushAStrokeTakes()
        {
            using (Form1 form = OpenForm())
            {
                FormHelper.Get<NumericUpDown>(form, "upDownBrushEffect").Value = 0.8m;
                FormHelper.Get<ComboBox>(form, "comboBoxBrushWidth").SelectedIndex = 2;
                FormHelper.Get<CheckBox>(form, "checkBoxSmoothBrush").Checked = false;
                VolcanismMap map = FormHelper.Get<VolcanismMap>(form, "volcanismMap");
                // The stroke takes the form's brushSettings object itself, so this shows the three
                // controls above had already written into it.
                map.EditManager.BeginEdit(FormHelper.Get<BrushSettings>(form, "brushSettings"));
                map.EditManager.Edit(100, 100, map);

                // A large hard brush at zoom 1 reaches 18 tiles at full weight and no further.
                Assert.Equal(0.8, map.EditManager.CurrentEdit.Altitude);
                // 118 is 18 tiles from the centre and still gets weight 1, while 119 gets 0
                // because smoothing is off.
                Assert.Equal(1.0, map.EditManager.CurrentEdit.GetWeight(118, 100));
                Assert.Equal(0.0, map.EditManager.CurrentEdit.GetWeight(119, 100));
            }
        }

        [Fact]
        public void UndoAndRedoFromTheMenuChangeTheVisibleTabsMap()
        {
            using (Form1 form = OpenForm())
            {
                // Volcanism is made the visible tab, so the menu acts on its map.
                ShowTab(form, "tabVolcanism");
                VolcanismMap map = FillVolcanism(form);
                double before = map.GetMapData(100, 100);
                Paint(form, map.EditManager, map, 1.0);
                map.CombineMaps();

                // After undo the tile is back to its unpainted value, and the enabled state of the
                // two menu items flips; redo flips it back.
                FormHelper.Call(form, "undoToolStripMenuItem_Click", form, EventArgs.Empty);
                Assert.Equal(before, map.GetMapData(100, 100));
                Assert.False(MenuEnabled(form, "undoToolStripMenuItem"));
                Assert.True(MenuEnabled(form, "redoToolStripMenuItem"));

                FormHelper.Call(form, "redoToolStripMenuItem_Click", form, EventArgs.Empty);
                Assert.Equal(1.0, map.GetMapData(100, 100));
                Assert.True(MenuEnabled(form, "undoToolStripMenuItem"));
                Assert.False(MenuEnabled(form, "redoToolStripMenuItem"));
            }
        }

        [Fact]
        public void AMapSetSavedAndOpenedGivesBackMapsSettingsAndStrokes()
        {
            string file = Path.GetTempFileName();
            using (Form1 form = OpenForm())
            {
                ShowTab(form, "tabVolcanism");
                MiniTrackbar noiseWeight = FormHelper.Get<MiniTrackbar>(form, "miniTrackbarVolcNoiseWeight");
                // Noise weight 80 is saved here and then changed to 20, so opening the file has to
                // restore it.
                noiseWeight.Value = 80;
                VolcanismMap volcanism = FillVolcanism(form);
                double unpainted = volcanism.GetMapData(100, 100);
                Paint(form, volcanism.EditManager, volcanism, 1.0);
                volcanism.CombineMaps();
                SavageryMap savagery = FormHelper.Get<SavageryMap>(form, "savageryMap");
                savagery.NoiseMap.ScrambleInputFields();
                savagery.NoiseMap.GenerateNoiseMap();
                Paint(form, savagery.EditManager, savagery, 0.0);
                savagery.CombineMaps();
                Map savedVolcanism = volcanism.Copy();
                Map savedSavagery = savagery.Copy();
                // Marked dirty by hand so the save can be seen clearing the flag.
                FormHelper.Set(form, "DocumentDirty", true);

                FormHelper.Call(form, "SaveMapSet", file);
                Assert.False(FormHelper.Get<bool>(form, "DocumentDirty"));

                // Changes made after saving, which opening the file must discard.
                noiseWeight.Value = 20;
                Paint(form, volcanism.EditManager, volcanism, 0.5);
                volcanism.CombineMaps();
                FormHelper.Call(form, "OpenMapSet", file);

                // The fields are read again after opening, so the checks see whatever maps the
                // form now holds.
                volcanism = FormHelper.Get<VolcanismMap>(form, "volcanismMap");
                savagery = FormHelper.Get<SavageryMap>(form, "savageryMap");
                Assert.Equal(0.0, Map.CompareMaps(savedVolcanism, volcanism));
                Assert.Equal(0.0, Map.CompareMaps(savedSavagery, savagery));
                Assert.Equal(80, noiseWeight.Value);
                // Undo is enabled because the saved stroke history came back with the maps.
                Assert.True(MenuEnabled(form, "undoToolStripMenuItem"));

                // The stroke read back is undone from the menu.
                FormHelper.Call(form, "undoToolStripMenuItem_Click", form, EventArgs.Empty);
                // Undoing the read-back stroke restores the value the volcanism tile had before it
                // was painted.
                Assert.Equal(unpainted, volcanism.GetMapData(100, 100));
            }
            File.Delete(file);
        }

        [Fact]
        public void AnAspectRatioItemShapesTheMapsForAParamSetOfThatShape()
        {
            using (Form1 form = OpenForm())
            {
                // The wind angle is given in degrees; the maps built by the menu item read it as
                // π/2 radians.
                FormHelper.Get<NumericUpDown>(form, "upDownWindAngle").Value = 90;
                FormHelper.Call(form, "x1ToolStripMenuItem1_Click", form, EventArgs.Empty);
                // This menu item makes maps 257 tiles wide and 129 tall.
                Assert.Equal(257, FormHelper.Get<SavageryMap>(form, "savageryMap").Width);
                Assert.Equal(129, FormHelper.Get<SavageryMap>(form, "savageryMap").Height);
                // The new maps take the tabs' settings.
                Assert.Equal(Math.PI / 2, FormHelper.Get<RainfallMap>(form, "rainfallMap").WindDirectionAngle, 6);

                ParamSet set = FormHelper.Get<WorldGenFileManager>(form, "worldGenFileManager").CurrentParamSet;
                // A 17 by 257 param set; matching resizes the maps to exactly those dimensions.
                set.SizeX = 17;
                set.SizeY = 257;
                FormHelper.Call(form, "matchParamSetToolStripMenuItem_Click", form, EventArgs.Empty);
                int width = FormHelper.Get<int>(form, "width");
                int height = FormHelper.Get<int>(form, "height");
                Assert.Equal(17, FormHelper.Get<VolcanismMap>(form, "volcanismMap").Width);
                Assert.Equal(257, FormHelper.Get<VolcanismMap>(form, "volcanismMap").Height);
                // GetMapAspectRatio is checked for the form's width and height after matching: it
                // gives 1/16, the same as for 17 by 257.
                Assert.Equal(1.0 / 16, (double)FormHelper.Call(form, "GetMapAspectRatio", width, height));
                Assert.Equal((double)FormHelper.Call(form, "GetMapAspectRatio", 17, 257),
                    (double)FormHelper.Call(form, "GetMapAspectRatio", width, height));
            }
        }

        [Fact]
        public void AutoSaveWritesTheMapSetFileWhileItHasChanges()
        {
            string file = Path.GetTempFileName();
            using (Form1 form = OpenForm())
            {
                // One minute turns the timer on with an interval of 60,000 ms.
                FormHelper.Get<NumericUpDown>(form, "upDownAutoSaveMinutes").Value = 1;
                Timer timer = FormHelper.Get<Timer>(form, "autoSaveTimer");
                Assert.True(timer.Enabled);
                Assert.Equal(60000, timer.Interval);

                // Saving gives the form its file name and clears the dirty flag; the file is then
                // deleted, so a tick that skips saving leaves no file behind.
                FormHelper.Call(form, "SaveMapSet", file);
                File.Delete(file);
                FormHelper.Call(form, "autoSaveTimer_Tick", timer, EventArgs.Empty);
                Assert.False(File.Exists(file));
                // Once the document is dirty, a tick writes to the same file and clears the flag
                // again.
                FormHelper.Set(form, "DocumentDirty", true);
                FormHelper.Call(form, "autoSaveTimer_Tick", timer, EventArgs.Empty);
                Assert.True(File.Exists(file));
                Assert.False(FormHelper.Get<bool>(form, "DocumentDirty"));

                // A setting of 0 minutes turns auto-save off.
                FormHelper.Get<NumericUpDown>(form, "upDownAutoSaveMinutes").Value = 0;
                Assert.False(timer.Enabled);
            }
            File.Delete(file);
        }
    }
}
