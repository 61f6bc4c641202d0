/*
 * Connects the five map tabs (final elevation, rainfall, drainage, volcanism and savagery) to
 * their map objects. Control handlers write a setting into a map, regenerate a source field where
 * the setting feeds one, recombine the map, redraw its picture box and mostly mark the document
 * dirty. Painting follows one pattern on every tab: MouseDown begins an edit at the tile under the
 * pointer, MouseMove extends it over the brush square, and MouseUp ends it, refreshes the
 * thresholds and trackbars, then recombines. Undo, Redo, the brush and the status bar are shared
 * by all tabs and follow whichever tab is visible. A map set file holds the five maps in a fixed
 * order followed by the tabs' control values, walked depth first. Opening a map set, or changing
 * the aspect ratio, replays those control values so their handlers push settings into the new map
 * objects.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace PerfectWorldDF
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        #region Global Functions
        #region DrawingFuncitons
        // The map set file last opened or saved; null until then.
        string mapSetFileName;

        // Saves the map set every N minutes while it has unsaved changes (Options tab).
        Timer autoSaveTimer;

        // The map tabs' control values as the Designer sets them, which new maps start from.
        byte[] designerControlValues;

        /// <summary>
        /// Runs once the form has loaded. It creates the auto-save timer, which stays off until
        /// upDownAutoSaveMinutes is set above 0. It also snapshots the map tabs' control values
        /// before the user or a file changes them, so SetMapAspectRatio can later replay them as
        /// the starting values.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Passing components puts the timer in the form's container, so it is disposed along
            // with the form.
            autoSaveTimer = new Timer(components);
            autoSaveTimer.Tick += autoSaveTimer_Tick;
            // The snapshot has the layout WriteMapControlValues writes. It must be taken before
            // any of these controls changes, because SetMapAspectRatio reads it back as the values
            // the new maps' class defaults match.
            designerControlValues = GetMapControlValues();
        }

        /// <summary>
        /// Asks about unsaved changes only when DocumentDirty is set. Yes saves and closes unless
        /// the save did not happen, No closes and drops the changes, and Cancel keeps the form
        /// open.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.DocumentDirty)
            {
                return;
            }
            DialogResult dr = MessageBox.Show("The map set has unsaved changes. Would you like to " +
                "save them before closing?", "Closing", MessageBoxButtons.YesNoCancel);
            if (dr == DialogResult.Yes)
            {
                // Goes through the Save menu handler, so a map set that was never saved opens the
                // Save As dialog here.
                saveMapSetToolStripMenuItem_Click(sender, e);
                // A save dialog that was cancelled leaves the changes unsaved, so the form stays open.
                e.Cancel = this.DocumentDirty;
            }
            else if (dr == DialogResult.Cancel)
            {
                // Cancelling the closing event keeps the form, and its unsaved maps, open.
                e.Cancel = true;
            }
        }

        #region Brush
        /// <summary>
        /// The brush strength follows the up-down, converted from the control's decimal to the
        /// double that BrushSettings holds. No map is redrawn here.
        /// </summary>
        private void upDownBrushEffect_ValueChanged(object sender, EventArgs e)
        {
            brushSettings.Value = (double)upDownBrushEffect.Value;
        }

        /// <summary>
        /// The selected index is cast straight to the enum. Adding, removing or reordering the
        /// combo box items therefore changes which width each item selects.
        /// </summary>
        private void comboBoxBrushWidth_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The items are in the order of BrushSettings.BrushWidth: Point, Small, Large.
            brushSettings.Width = (BrushSettings.BrushWidth)comboBoxBrushWidth.SelectedIndex;
        }

        /// <summary>
        /// Only stores the flag in brushSettings; no map is touched or redrawn here.
        /// </summary>
        private void checkBoxSmoothBrush_CheckedChanged(object sender, EventArgs e)
        {
            brushSettings.Smoothing = checkBoxSmoothBrush.Checked;
        }
        #endregion Brush

        #region Undo Redo
        /// <summary>
        /// Undoes the last stroke on the visible tab's map. On a tab without a paintable map the
        /// menu item does nothing. RecombineVisibleMap then rebuilds and redraws that map and sets
        /// both menu items from its stacks.
        /// </summary>
        private void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditManager editManager = GetVisibleEditManager();
            if (editManager == null)
            {
                return;
            }
            editManager.Undo();
            RecombineVisibleMap(editManager);
        }

        /// <summary>
        /// Mirror of the undo handler: it redoes through the same EditManager and rebuilds the map
        /// the same way.
        /// </summary>
        private void redoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EditManager editManager = GetVisibleEditManager();
            if (editManager == null)
            {
                return;
            }
            editManager.Redo();
            RecombineVisibleMap(editManager);
        }

        /// <summary>
        /// The EditManager of the map painted on the visible tab, or null on a tab without one.
        /// </summary>
        EditManager GetVisibleEditManager()
        {
            // Compares the selected tab page by reference. Each of the five map tabs leads to its
            // own map's EditManager, and any other tab page falls through to null.
            if (tabControl1.SelectedTab == tabElev)
                return finalElevationMap.EditManager;
            if (tabControl1.SelectedTab == tabRain)
                return rainfallMap.EditManager;
            if (tabControl1.SelectedTab == tabDrain)
                return drainageMap.EditManager;
            if (tabControl1.SelectedTab == tabVolcanism)
                return volcanismMap.EditManager;
            if (tabControl1.SelectedTab == tabSavage)
                return savageryMap.EditManager;
            return null;
        }

        /// <summary>
        /// After an undo or redo: as after a stroke, the visible tab's map keeps its thresholds, so
        /// its tiles are rebuilt from the kept strokes and its percents found from them. They are
        /// shown on the trackbars before the map is recombined and redrawn, and the menu items are
        /// enabled as the Enter handlers do.
        /// </summary>
        void RecombineVisibleMap(EditManager editManager)
        {
            // Only reached with a non-null EditManager, which GetVisibleEditManager returns only
            // on the five map tabs, so the final else is the savagery tab.
            if (tabControl1.SelectedTab == tabElev)
            {
                // CombineMaps(true) runs first so the trackbar reset below shows thresholds found
                // from the restored strokes. The plain CombineMaps after it then uses whatever
                // values the trackbar handlers may have written back into the map.
                finalElevationMap.CombineMaps(true);
                ResetTrackBars();
                finalElevationMap.CombineMaps();
                finalElevationMap.DrawFinalElevationMap(picBoxFinalElev);
            }
            else if (tabControl1.SelectedTab == tabRain)
            {
                rainfallMap.CombineMaps(true);
                ResetRainTrackbars();
                rainfallMap.CombineMaps();
                rainfallMap.DrawRainfallMap(picBoxRainMap);
            }
            else if (tabControl1.SelectedTab == tabDrain)
            {
                drainageMap.CombineMaps(true);
                ResetDrainTrackbars();
                drainageMap.CombineMaps();
                drainageMap.DrawDrainageMap(picBoxDrainMap);
            }
            else if (tabControl1.SelectedTab == tabVolcanism)
            {
                volcanismMap.CombineMaps(true);
                ResetVolcTrackbars();
                volcanismMap.CombineMaps();
                volcanismMap.DrawVolcanismMap(picBoxVolcMap);
            }
            else
            {
                savageryMap.CombineMaps(true);
                ResetSavTrackbars();
                savageryMap.CombineMaps();
                savageryMap.DrawSavageryMap(picBoxSavMap);
            }
            // Set unconditionally: any undo or redo counts as a change, even one that returns the
            // map to its saved state.
            this.DocumentDirty = true;
            // The stacks are read after the step, so the menu items show what remains to undo and
            // redo once this step is done.
            this.undoToolStripMenuItem.Enabled = editManager.HasUndoItems;
            this.redoToolStripMenuItem.Enabled = editManager.HasRedoItems;
        }
        #endregion Undo Redo

        #region Map Set Files
        /// <summary>
        /// Opens a .pwm map set chosen by the user; cancelling the dialog leaves the current maps
        /// as they are. The using block disposes the dialog either way.
        /// </summary>
        private void openMapSetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Map Set (*.pwm)|*.pwm|All Files (*.*)|*.*";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    OpenMapSet(dialog.FileName);
                }
            }
        }

        /// <summary>
        /// Called from the File menu and from Form1_FormClosing. When it returns, DocumentDirty
        /// tells the caller whether a save actually happened.
        /// </summary>
        private void saveMapSetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With no file opened or saved yet, Save asks where as Save As does.
            if (mapSetFileName == null)
            {
                saveMapSetAsToolStripMenuItem_Click(sender, e);
                return;
            }
            SaveMapSet(mapSetFileName);
        }

        /// <summary>
        /// Asks for a file name and saves there. SaveMapSet then makes it the current file, so
        /// later Save and auto-save write to it. Cancel leaves both the file name and DocumentDirty
        /// unchanged.
        /// </summary>
        private void saveMapSetAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Map Set (*.pwm)|*.pwm|All Files (*.*)|*.*";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    SaveMapSet(dialog.FileName);
                }
            }
        }

        /// <summary>
        /// The up-down holds minutes and Timer.Interval holds milliseconds, so 5 minutes gives 5 *
        /// 60000 = 300000.
        /// </summary>
        private void upDownAutoSaveMinutes_ValueChanged(object sender, EventArgs e)
        {
            // 0 switches auto save off.
            if (upDownAutoSaveMinutes.Value > 0)
            {
                // Interval is assigned only for positive values, because the Windows Forms Timer
                // rejects an Interval below 1.
                autoSaveTimer.Interval = (int)upDownAutoSaveMinutes.Value * 60000;
            }
            // Enabled is set on every change, so 0 stops the timer and any positive value starts
            // it.
            autoSaveTimer.Enabled = upDownAutoSaveMinutes.Value > 0;
        }

        /// <summary>
        /// Saves only when there are changes and a file to write to. A map set that was never saved
        /// stays unsaved rather than opening a dialog from the timer.
        /// </summary>
        private void autoSaveTimer_Tick(object sender, EventArgs e)
        {
            if (this.DocumentDirty && mapSetFileName != null)
            {
                SaveMapSet(mapSetFileName);
            }
        }

        /// <summary>
        /// Writes the final elevation map first (it holds the map size, and the other maps read
        /// back with it), then the rainfall, drainage, volcanism and savagery maps, then the map
        /// tabs' control values, whose settings the maps do not all give back.
        /// </summary>
        void SaveMapSet(string fileName)
        {
            // File.Create truncates an existing file, so the map set is rewritten whole. The order
            // of the writes below is the file format and must match the reads in OpenMapSet.
            using (System.IO.FileStream stream = System.IO.File.Create(fileName))
            {
                finalElevationMap.ToStream(stream);
                rainfallMap.ToStream(stream);
                drainageMap.ToStream(stream);
                volcanismMap.ToStream(stream);
                savageryMap.ToStream(stream);
                WriteMapControlValues(stream);
            }
            // The current file name and the clean state are set only after every write has
            // returned. An exception from a write leaves both unchanged.
            mapSetFileName = fileName;
            this.DocumentDirty = false;
        }

        /// <summary>
        /// Reads a map set written by SaveMapSet. The control values are set once the maps are in
        /// place, so their handlers push into the new maps what the maps do not give back.
        /// </summary>
        void OpenMapSet(string fileName)
        {
            // Reads in SaveMapSet's order. Each later map is read against the new final elevation
            // map, which is why that map is read first.
            using (System.IO.FileStream stream = System.IO.File.OpenRead(fileName))
            {
                finalElevationMap = FinalElevationMap.FromStream(stream);
                // The form's width and height follow the map size stored in the file, the same
                // fields SetMapAspectRatio sets for new maps.
                width = finalElevationMap.Width;
                height = finalElevationMap.Height;
                rainfallMap = RainfallMap.FromStream(stream, finalElevationMap);
                drainageMap = DrainageMap.FromStream(stream, finalElevationMap);
                volcanismMap = VolcanismMap.FromStream(stream, finalElevationMap);
                savageryMap = SavageryMap.FromStream(stream, finalElevationMap);
                // Must come last. The control values follow the maps in the file, and the handlers
                // they raise need the new map objects in place.
                ReadMapControlValues(stream);
            }
            mapSetFileName = fileName;
            // Redraws every picture now that all five map objects have been replaced.
            ShowMaps();
            // The shadow and std-dev maps read back belong to the settings read back with them.
            buttonGenerateRain.BackColor = SystemColors.Control;
            buttonGenerateDrain.BackColor = SystemColors.Control;
            // Cleared last, after the control handlers that ran during the read may have marked
            // the document dirty.
            this.DocumentDirty = false;
        }

        /// <summary>
        /// Every control on the map tabs, depth first in the Designer's order.
        /// </summary>
        System.Collections.Generic.List<Control> GetMapTabControls()
        {
            // Lists the descendants of the five map tab pages in a fixed tab order.
            // WriteMapControlValues, ReadMapControlValues and ShowMaps all walk this list, and the
            // first two rely on getting the same order each time.
            System.Collections.Generic.List<Control> controls = new System.Collections.Generic.List<Control>();
            foreach (Control tab in new Control[] { tabElev, tabRain, tabDrain, tabVolcanism, tabSavage })
            {
                AddChildControls(tab, controls);
            }
            return controls;
        }

        /// <summary>
        /// Adds each child before its own children (pre-order), recursing to any depth, so controls
        /// inside a group box come right after that group box.
        /// </summary>
        void AddChildControls(Control parent, System.Collections.Generic.List<Control> controls)
        {
            foreach (Control control in parent.Controls)
            {
                controls.Add(control);
                AddChildControls(control, controls);
            }
        }

        /// <summary>
        /// Writes the values of the map tabs' trackbars, up-downs, check boxes and the gradient type
        /// box; the zoom boxes are left out, as opening keeps the zoom.
        /// </summary>
        void WriteMapControlValues(System.IO.Stream stream)
        {
            // The writer is not disposed. Disposing a BinaryWriter closes its stream, which would
            // close the file before the caller's using block is done with it.
            System.IO.BinaryWriter bw = new System.IO.BinaryWriter(stream);
            foreach (Control control in GetMapTabControls())
            {
                // The type tests run in this order, and each control writes at most one value: an
                // Int32 for a TrackBar, a 16-byte decimal for a NumericUpDown, a one-byte bool for
                // a CheckBox and an Int32 for a ComboBox. Other controls and combo boxes named
                // ...Zoom write nothing. Adding, removing or reordering such controls on a map tab
                // therefore changes the layout of this section.
                if (control is TrackBar)
                    bw.Write(((TrackBar)control).Value);
                else if (control is NumericUpDown)
                    bw.Write(((NumericUpDown)control).Value);
                else if (control is CheckBox)
                    bw.Write(((CheckBox)control).Checked);
                else if (control is ComboBox && !control.Name.EndsWith("Zoom"))
                    bw.Write(((ComboBox)control).SelectedIndex);
            }
        }

        /// <summary>
        /// Sets back the values WriteMapControlValues wrote. Each control that changes raises its
        /// handler, which sets the map and its label as when the user moves it.
        /// </summary>
        void ReadMapControlValues(System.IO.Stream stream)
        {
            // Reads in the same control order and with the same types as WriteMapControlValues, so
            // the two must change together. A file written with a different set of controls on the
            // tabs reads values into the wrong controls or runs past its data.
            System.IO.BinaryReader br = new System.IO.BinaryReader(stream);
            foreach (Control control in GetMapTabControls())
            {
                // Setting a TrackBar, NumericUpDown or ComboBox value outside the control's range
                // throws, so each value read must fit the control's current limits.
                if (control is TrackBar)
                    ((TrackBar)control).Value = br.ReadInt32();
                else if (control is NumericUpDown)
                    ((NumericUpDown)control).Value = br.ReadDecimal();
                else if (control is CheckBox)
                    ((CheckBox)control).Checked = br.ReadBoolean();
                else if (control is ComboBox && !control.Name.EndsWith("Zoom"))
                    ((ComboBox)control).SelectedIndex = br.ReadInt32();
            }
        }

        /// <summary>
        /// Captures the current control values in memory, in the same layout as the file section,
        /// for Form1_Load and SetMapAspectRatio to replay through ReadMapControlValues.
        /// </summary>
        byte[] GetMapControlValues()
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            WriteMapControlValues(stream);
            return stream.ToArray();
        }

        /// <summary>
        /// Clears the map tabs' pictures, draws every initialized map at its tab's zoom and enters
        /// the visible tab again, which sets the undo and redo items from its map.
        /// </summary>
        void ShowMaps()
        {
            // Every PictureBox is cleared first because the zoom handlers below draw only
            // initialized maps. Pictures of uninitialized maps would otherwise keep the old maps'
            // images.
            foreach (Control control in GetMapTabControls())
            {
                if (control is PictureBox)
                    ((PictureBox)control).Image = null;
            }
            // The zoom handlers are called directly to draw each map at its tab's current zoom.
            // Each also sets the brush size, which the Enter call below sets back to the visible
            // tab's zoom.
            comboBoxElevZoom_SelectedIndexChanged(this, EventArgs.Empty);
            comboBoxRainZoom_SelectedIndexChanged(this, EventArgs.Empty);
            comboBoxDrainZoom_SelectedIndexChanged(this, EventArgs.Empty);
            comboBoxVolcZoom_SelectedIndexChanged(this, EventArgs.Empty);
            comboBoxSavZoom_SelectedIndexChanged(this, EventArgs.Empty);
            // Recolours the coast buttons from the final elevation map, which may just have been
            // replaced.
            ResetCoastButtons();
            // The tab that is already showing gets no Enter event of its own. Its handler is
            // called here so the undo and redo items and the brush follow the new maps.
            if (tabControl1.SelectedTab == tabElev)
                tabElev_Enter(this, EventArgs.Empty);
            else if (tabControl1.SelectedTab == tabRain)
                tabRain_Enter(this, EventArgs.Empty);
            else if (tabControl1.SelectedTab == tabDrain)
                tabDrain_Enter(this, EventArgs.Empty);
            else if (tabControl1.SelectedTab == tabVolcanism)
                tabVolcanism_Enter(this, EventArgs.Empty);
            else if (tabControl1.SelectedTab == tabSavage)
                tabSavage_Enter(this, EventArgs.Empty);
        }
        #endregion Map Set Files

        #region Map Aspect Ratio
        /// <summary>
        /// Each aspect menu item passes the width and height of a world shape, and
        /// SetMapAspectRatio keeps only their ratio. This one is square, 257 by 257.
        /// </summary>
        private void x1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetMapAspectRatio(257, 257);
        }

        /// <summary>
        /// Twice as wide as tall: (128 * 256 / 256) + 1 gives 257 by 129.
        /// </summary>
        private void x1ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            SetMapAspectRatio(257, 129);
        }

        /// <summary>
        /// Four to one wide, giving 257 by 65.
        /// </summary>
        private void x1ToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            SetMapAspectRatio(257, 65);
        }

        private void x1ToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            // Eight to one wide gives 257 by 33; the next item, sixteen to one, gives 257 by 17.
            SetMapAspectRatio(257, 33);
        }

        private void x1ToolStripMenuItem4_Click(object sender, EventArgs e)
        {
            SetMapAspectRatio(257, 17);
        }

        /// <summary>
        /// The tall shapes scale the width instead, so this one gives 129 by 257.
        /// </summary>
        private void x2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetMapAspectRatio(129, 257);
        }

        private void x4ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetMapAspectRatio(65, 257);
        }

        private void x8ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetMapAspectRatio(33, 257);
        }

        private void x16ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sixteen to one tall gives 17 by 257, the narrowest shape offered.
            SetMapAspectRatio(17, 257);
        }

        /// <summary>
        /// Takes the shape from the world generation parameter set in use, so the maps match that
        /// world in ratio. For example, a 129 by 65 set gives maps of 257 by 129.
        /// </summary>
        private void matchParamSetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetMapAspectRatio(worldGenFileManager.CurrentParamSet.SizeX, worldGenFileManager.CurrentParamSet.SizeY);
        }

        /// <summary>
        /// Re-creates every map in the shape of a sizeX by sizeY world. The game's sizes are 2^n + 1,
        /// so the long side is made 257 and the short one keeps the ratio exactly: 129 by 65 gives
        /// 257 by 129.
        /// </summary>
        void SetMapAspectRatio(int sizeX, int sizeY)
        {
            // Both sides start at 257 and only the shorter one is scaled below, so a square shape
            // stays 257 by 257.
            int newWidth = 257;
            int newHeight = 257;
            // A tie goes to the else branch, which for equal sides works out to 257 again.
            if (sizeX > sizeY)
            {
                // Scales the spans between edge tiles, not the tile counts: 257 by 65 gives (64 *
                // 256 / 256) + 1 = 65. Integer division rounds down, so a shape not of the 2^n + 1
                // kind, such as 100 by 60, gives (59 * 256 / 99) + 1 = 152 + 1 = 153.
                newHeight = ((sizeY - 1) * 256 / (sizeX - 1)) + 1;
            }
            else
            {
                newWidth = ((sizeX - 1) * 256 / (sizeY - 1)) + 1;
            }
            // Picking the current shape again is a no-op, so the painted maps survive it without a
            // prompt.
            if (newWidth == width && newHeight == height)
            {
                return;
            }
            // The warning appears only when at least one map has content to lose. With all five
            // uninitialized, the maps are replaced without asking.
            if (finalElevationMap.IsInitialized || rainfallMap.IsInitialized || drainageMap.IsInitialized ||
                volcanismMap.IsInitialized || savageryMap.IsInitialized)
            {
                DialogResult dr = MessageBox.Show("Changing the map aspect ratio will delete all of the " +
                    "painted maps. Is that OK?", "Set Map Aspect Ratio", MessageBoxButtons.YesNo);
                if (dr != DialogResult.Yes)
                {
                    return;
                }
            }
            // The form's size fields change only after the user has agreed, so a declined warning
            // leaves the old size in place.
            width = newWidth;
            height = newHeight;
            // The new maps start from their class defaults, which are the Designer's; going to those
            // values and back raises the handlers that give the maps the tabs' current settings.
            byte[] controlValues = GetMapControlValues();
            // CreateMaps replaces the five map objects, and the old painted data goes with them.
            CreateMaps();
            // Example: a trackbar left at 40 whose Designer value is 50 goes to 50 here and back
            // to 40 on the next line, so its handler hands 40 to the new map. Without this step, a
            // control already at the value being read would raise no ValueChanged.
            ReadMapControlValues(new System.IO.MemoryStream(designerControlValues));
            ReadMapControlValues(new System.IO.MemoryStream(controlValues));
            // Redraws the new, blank maps and re-enters the visible tab, so its undo items and
            // brush follow the new maps.
            ShowMaps();
        }
        #endregion Map Aspect Ratio
        #endregion OrganizationalFunctions

        #region Final Elevation Map
        /// <summary>
        /// Ends a stroke on the final elevation map. It releases the capture taken in MouseDown and
        /// closes the edit, then enables Undo and disables Redo. The thresholds are reset from the
        /// painted map and shown on the trackbars before a full recombine and redraw replace the
        /// partial redraws made during the stroke.
        /// </summary>
        private void picBoxFinalElev_MouseUp(object sender, MouseEventArgs e)
        {
            // A map that does not exist yet takes no strokes, so clicks on its empty picture are
            // ignored.
            if (!finalElevationMap.IsInitialized)
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                picBoxFinalElev.Capture = false;
                finalElevationMap.EditManager.EndEdit();
                undoToolStripMenuItem.Enabled = true;
                redoToolStripMenuItem.Enabled = false;
                // ResetPercents comes before ResetTrackBars so the bars show the map's new values.
                // Any trackbar handler the assignments run may recombine on its own before the
                // recombine below.
                finalElevationMap.ResetPercents();
                ResetTrackBars();
                finalElevationMap.CombineMaps();
                this.DocumentDirty = true;
                finalElevationMap.DrawFinalElevationMap(picBoxFinalElev);
            }
        }

        private void tabElev_Enter(object sender, EventArgs e)
        {
            // Same menu sync as the other tabs, but this one does not recombine on entry.
            // Each tab keeps its own zoom, so the brush is resized to this one.
            this.brushSettings.SetBrushSize(finalElevationMap.ZoomFactor);
            // An uninitialized map has nothing to undo, so both items are turned off without
            // asking its EditManager.
            if (!finalElevationMap.IsInitialized)
            {
                this.undoToolStripMenuItem.Enabled = false;
                this.redoToolStripMenuItem.Enabled = false;
                return;
            }
            // The menu items mirror this map's own EditManager, because every map tab has its own
            // undo history.
            if (finalElevationMap.EditManager.HasUndoItems)
            {
                this.undoToolStripMenuItem.Enabled = true;
            }
            else
            {
                this.undoToolStripMenuItem.Enabled = false;
            }

            if (finalElevationMap.EditManager.HasRedoItems)
            {
                this.redoToolStripMenuItem.Enabled = true;
            }
            else
            {
                this.redoToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// Leaving any map tab turns both items off. The next map tab's Enter handler turns them on
        /// again from its own map's stacks.
        /// </summary>
        private void tabElev_Leave(object sender, EventArgs e)
        {
            this.undoToolStripMenuItem.Enabled = false;
            this.redoToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// Starts a stroke. The pixel under the pointer is divided by the zoom to get the tile, so
        /// pixel (100, 41) at zoom 3 is tile (33, 13). BeginEdit hands the current brush to the
        /// edit manager before the first Edit. Capturing the mouse keeps MouseMove and MouseUp
        /// coming to this picture even after the pointer leaves it.
        /// </summary>
        private void picBoxFinalElev_MouseDown(object sender, MouseEventArgs e)
        {
            if (!finalElevationMap.IsInitialized)
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                picBoxFinalElev.Capture = true;
                EditManager editManager = finalElevationMap.EditManager;
                int x;
                int y;
                x = e.Location.X / finalElevationMap.ZoomFactor;
                y = e.Location.Y / finalElevationMap.ZoomFactor;

                editManager.BeginEdit(this.brushSettings);
                editManager.Edit(x, y, finalElevationMap);
                // The redraw area is the brush's bounding square: radius 2 at tile (33, 13) gives
                // a 5 by 5 square starting at (31, 11). Only that square is recombined and
                // redrawn, and Invalidate makes the picture box paint the result.
                Rectangle area = new Rectangle((x - editManager.BrushSettings.Radius), (y - editManager.BrushSettings.Radius),
                    (2 * editManager.BrushSettings.Radius) + 1, (2 * editManager.BrushSettings.Radius) + 1);
                finalElevationMap.CombineEdit(area);
                finalElevationMap.DrawEdit(area);
                picBoxFinalElev.Invalidate();
            }
        }

        /// <summary>
        /// Extends the stroke while the left button is held and shows the tile's value in the
        /// status bar with or without a button. Positions off the map are ignored entirely, so the
        /// status text keeps its last value and no tile is painted there.
        /// </summary>
        private void picBoxFinalElev_MouseMove(object sender, MouseEventArgs e)
        {
            if (!finalElevationMap.IsInitialized)
            {
                return;
            }
            int x;
            int y;
            x = e.Location.X / finalElevationMap.ZoomFactor;
            y = e.Location.Y / finalElevationMap.ZoomFactor;
            if (!finalElevationMap.isOnMap(x, y))
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                EditManager editManager = finalElevationMap.EditManager;
                // Only the positions the mouse reports are painted, so a fast drag adds separate
                // brush squares along its path.
                editManager.Edit(x, y, finalElevationMap);
                Rectangle area = new Rectangle((x - editManager.BrushSettings.Radius), (y - editManager.BrushSettings.Radius),
                    (2 * editManager.BrushSettings.Radius) + 1, (2 * editManager.BrushSettings.Radius) + 1);
                finalElevationMap.CombineEdit(area);
                finalElevationMap.DrawEdit(area);
                picBoxFinalElev.Invalidate();
            }
            ShowMapValue(finalElevationMap, x, y);
        }

        // The turbulence and noise fields cannot be dragged like the other noise maps; a click or
        // move shows the field's value under the pointer.
        private void picBoxElevTurb_MouseDown(object sender, MouseEventArgs e)
        {
            picBoxElevTurb_MouseMove(sender, e);
        }

        /// <summary>
        /// The readout works only once the turbulence field exists. That field is drawn at the
        /// final map's zoom, so the same division turns pixels into tiles.
        /// </summary>
        private void picBoxElevTurb_MouseMove(object sender, MouseEventArgs e)
        {
            if (finalElevationMap.NoiseMaps.IsTurbInitialized)
            {
                ShowMapValue(finalElevationMap.NoiseMaps.TurbulanceMap, e.X / finalElevationMap.ZoomFactor, e.Y / finalElevationMap.ZoomFactor);
            }
        }

        private void picBoxElevNoise_MouseDown(object sender, MouseEventArgs e)
        {
            picBoxElevNoise_MouseMove(sender, e);
        }

        /// <summary>
        /// Same readout for the noise field, which is drawn at the same zoom.
        /// </summary>
        private void picBoxElevNoise_MouseMove(object sender, MouseEventArgs e)
        {
            if (finalElevationMap.NoiseMaps.IsNoiseInitialized)
            {
                ShowMapValue(finalElevationMap.NoiseMaps.StandardNoiseMap, e.X / finalElevationMap.ZoomFactor, e.Y / finalElevationMap.ZoomFactor);
            }
        }

        // Status-bar readout of a tile, as the map tabs show it.
        private void ShowMapValue(Map map, int x, int y)
        {
            // Positions off the map leave the status bar as it was. A tile reads as "(33,13)
            // Value = " followed by the map's value there.
            if (map.isOnMap(x, y))
            {
                toolStripStatusLabel1.Text = "(" + x.ToString() + "," + y.ToString() + ")     Value = " + map.GetMapData(x, y).ToString();
            }
        }

        /// <summary>
        /// The zoom is SelectedIndex + 1, so the first item is 1 pixel per tile and the third is 3.
        /// The turbulence and noise pictures share the final map's zoom. The brush is resized
        /// because it follows the zoom of the visible tab.
        /// </summary>
        private void comboBoxElevZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            finalElevationMap.ZoomFactor = comboBoxElevZoom.SelectedIndex + 1;
            if (finalElevationMap.NoiseMaps.IsTurbInitialized)
            {
                finalElevationMap.NoiseMaps.DrawTurbulanceMap(finalElevationMap.ZoomFactor, picBoxElevTurb);
            }
            if (finalElevationMap.NoiseMaps.IsNoiseInitialized)
            {
                finalElevationMap.NoiseMaps.DrawNoiseMap(finalElevationMap.ZoomFactor, picBoxElevNoise);
            }
            if (finalElevationMap.IsInitialized)
            {
                finalElevationMap.DrawFinalElevationMap(picBoxFinalElev);
            }

            this.brushSettings.SetBrushSize(finalElevationMap.ZoomFactor);
        }

        private void groupBoxFinalElev_SizeChanged(object sender, EventArgs e)
        {
            // Same stacking as the rain tab: moving the turbulence box does not raise its
            // SizeChanged, so the noise box is moved here too.
            groupBoxElevTurbField.Top = groupBoxFinalElev.Bottom + 1;
            groupBoxElevNoiseField.Top = groupBoxElevTurbField.Bottom + 1;
        }

        /// <summary>
        /// Moves only the noise box, which sits directly below the turbulence box with a 1-pixel
        /// gap.
        /// </summary>
        private void groupBoxElevTurbField_SizeChanged(object sender, EventArgs e)
        {
            groupBoxElevNoiseField.Top = groupBoxElevTurbField.Bottom + 1;
        }

        // Recombines and redraws the final map once it exists; the tab's settings end here.
        void RecombineElevation()
        {
            if (finalElevationMap.IsInitialized)
            {
                finalElevationMap.CombineMaps();
                this.DocumentDirty = true;
                finalElevationMap.DrawFinalElevationMap(picBoxFinalElev);
            }
        }

        // Regenerates the turbulence field from its input field and the settings, then
        // recombines.
        void RegenerateElevTurb()
        {
            finalElevationMap.NoiseMaps.GenerateTurbMap();
            finalElevationMap.NoiseMaps.DrawTurbulanceMap(finalElevationMap.ZoomFactor, picBoxElevTurb);
            finalElevationMap.CombineMaps();
            this.DocumentDirty = true;
            finalElevationMap.DrawFinalElevationMap(picBoxFinalElev);
        }

        /// <summary>
        /// Same steps as RegenerateElevTurb for the noise field: regenerate and redraw it, then
        /// recombine the final map and redraw it.
        /// </summary>
        void RegenerateElevNoise()
        {
            finalElevationMap.NoiseMaps.GenerateNoiseMap();
            finalElevationMap.NoiseMaps.DrawNoiseMap(finalElevationMap.ZoomFactor, picBoxElevNoise);
            finalElevationMap.CombineMaps();
            this.DocumentDirty = true;
            finalElevationMap.DrawFinalElevationMap(picBoxFinalElev);
        }

        /// <summary>
        /// Makes a new turbulence field. It drops any imported greyscale elevation, scrambles the
        /// field's input to get a new pattern, and regenerates, which also recombines the final
        /// map. The wait cursor covers the generation.
        /// </summary>
        private void buttonGenElevTurb_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // A new field replaces an imported greyscale elevation.
            finalElevationMap.GreyscaleMap = null;
            finalElevationMap.NoiseMaps.ScrambleTurbInputField();
            RegenerateElevTurb();
            Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Same as the turbulence button, for the noise field.
        /// </summary>
        private void buttonGenElevNoise_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            finalElevationMap.GreyscaleMap = null;
            finalElevationMap.NoiseMaps.ScrambleNoiseInputField();
            RegenerateElevNoise();
            Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Feature size changes the generated field itself, so an existing turbulence field is
        /// regenerated. Before one exists, the value is only stored for the first generation.
        /// </summary>
        private void miniTrackbarElevTurbSize_ValueChanged(object sender, EventArgs e)
        {
            finalElevationMap.NoiseMaps.TurbulanceFeatureSize = miniTrackbarElevTurbSize.Value;
            labelElevTurbFeatureSize.Text = "Feature Size = " + miniTrackbarElevTurbSize.Value.ToString();
            if (finalElevationMap.NoiseMaps.IsTurbInitialized)
            {
                RegenerateElevTurb();
            }
        }

        /// <summary>
        /// Smoothness also shapes the field, so it regenerates like the feature size does.
        /// </summary>
        private void miniTrackbarElevTurbSmoothness_ValueChanged(object sender, EventArgs e)
        {
            finalElevationMap.NoiseMaps.TurbSmoothness = miniTrackbarElevTurbSmoothness.Value;
            labelElevTurbSmoothness.Text = "Smoothness = " + miniTrackbarElevTurbSmoothness.Value.ToString();
            if (finalElevationMap.NoiseMaps.IsTurbInitialized)
            {
                RegenerateElevTurb();
            }
        }

        /// <summary>
        /// Weights apply when the maps are combined, so this only recombines and regenerates no
        /// field.
        /// </summary>
        private void miniTrackbarElevTurbWeight_ValueChanged(object sender, EventArgs e)
        {
            finalElevationMap.TurbWeight = miniTrackbarElevTurbWeight.Value;
            labelElevTurbWeight.Text = "Weight = " + miniTrackbarElevTurbWeight.Value.ToString();
            RecombineElevation();
        }

        /// <summary>
        /// Same as the turbulence feature size, for the noise field.
        /// </summary>
        private void miniTrackbarElevNoiseSize_ValueChanged(object sender, EventArgs e)
        {
            finalElevationMap.NoiseMaps.NoiseFeatureSize = miniTrackbarElevNoiseSize.Value;
            labelElevNoiseFeatureSize.Text = "Feature Size = " + miniTrackbarElevNoiseSize.Value.ToString();
            if (finalElevationMap.NoiseMaps.IsNoiseInitialized)
            {
                RegenerateElevNoise();
            }
        }

        /// <summary>
        /// Same as the turbulence smoothness, for the noise field.
        /// </summary>
        private void miniTrackbarElevNoiseSmoothness_ValueChanged(object sender, EventArgs e)
        {
            finalElevationMap.NoiseMaps.NoiseSmoothness = miniTrackbarElevNoiseSmoothness.Value;
            labelElevNoiseSmoothness.Text = "Smoothness = " + miniTrackbarElevNoiseSmoothness.Value.ToString();
            if (finalElevationMap.NoiseMaps.IsNoiseInitialized)
            {
                RegenerateElevNoise();
            }
        }

        /// <summary>
        /// Like the turbulence weight, this only recombines.
        /// </summary>
        private void miniTrackbarElevNoiseWeight_ValueChanged(object sender, EventArgs e)
        {
            finalElevationMap.NoiseWeight = miniTrackbarElevNoiseWeight.Value;
            labelElevNoiseWeight.Text = "Weight = " + miniTrackbarElevNoiseWeight.Value.ToString();
            RecombineElevation();
        }

        /// <summary>
        /// The noise field is regenerated because its generation depends on whether turbulence
        /// feeds it.
        /// </summary>
        private void checkBoxUseTurbForNoise_CheckedChanged(object sender, EventArgs e)
        {
            finalElevationMap.NoiseMaps.UseTurbulanceForNoise = checkBoxUseTurbForNoise.Checked;
            if (finalElevationMap.NoiseMaps.IsNoiseInitialized)
            {
                RegenerateElevNoise();
            }
        }

        /// <summary>
        /// Each coast button toggles one side of the final map. Recolouring from the map also
        /// updates the two corners next to that side, and the map then recombines.
        /// </summary>
        private void buttonNCoast_Click(object sender, EventArgs e)
        {
            finalElevationMap.NorthCoast = !finalElevationMap.NorthCoast;
            ResetCoastButtons();
            RecombineElevation();
        }

        private void buttonSCoast_Click(object sender, EventArgs e)
        {
            finalElevationMap.SouthCoast = !finalElevationMap.SouthCoast;
            ResetCoastButtons();
            RecombineElevation();
        }

        private void buttonECoast_Click(object sender, EventArgs e)
        {
            finalElevationMap.EastCoast = !finalElevationMap.EastCoast;
            ResetCoastButtons();
            RecombineElevation();
        }

        private void buttonWCoast_Click(object sender, EventArgs e)
        {
            finalElevationMap.WestCoast = !finalElevationMap.WestCoast;
            ResetCoastButtons();
            RecombineElevation();
        }

        private void buttonCenterCoast_Click(object sender, EventArgs e)
        {
            // The centre button toggles the inland sea and recolours only itself, since no corner
            // depends on it.
            finalElevationMap.InlandSea = !finalElevationMap.InlandSea;
            ResetCoastButtons();
            RecombineElevation();
        }

        // Colours each coast button from the map: DarkKhaki for land, SteelBlue for ocean. A
        // corner is ocean when either of its edges is.
        void ResetCoastButtons()
        {
            buttonNCoast.BackColor = finalElevationMap.NorthCoast ? Color.SteelBlue : Color.DarkKhaki;
            buttonSCoast.BackColor = finalElevationMap.SouthCoast ? Color.SteelBlue : Color.DarkKhaki;
            buttonECoast.BackColor = finalElevationMap.EastCoast ? Color.SteelBlue : Color.DarkKhaki;
            buttonWCoast.BackColor = finalElevationMap.WestCoast ? Color.SteelBlue : Color.DarkKhaki;
            buttonCenterCoast.BackColor = finalElevationMap.InlandSea ? Color.SteelBlue : Color.DarkKhaki;
            buttonNECorner.BackColor = (finalElevationMap.NorthCoast || finalElevationMap.EastCoast) ? Color.SteelBlue : Color.DarkKhaki;
            buttonNWCorner.BackColor = (finalElevationMap.NorthCoast || finalElevationMap.WestCoast) ? Color.SteelBlue : Color.DarkKhaki;
            buttonSECorner.BackColor = (finalElevationMap.SouthCoast || finalElevationMap.EastCoast) ? Color.SteelBlue : Color.DarkKhaki;
            buttonSWCorner.BackColor = (finalElevationMap.SouthCoast || finalElevationMap.WestCoast) ? Color.SteelBlue : Color.DarkKhaki;
        }

        /// <summary>
        /// The trackbar holds whole percents and the map holds fractions, so 35 gives 0.35. For
        /// example, raising sea level to 60 with the tree line at 50 sets the tree line bar to 60;
        /// its handler stores 0.60 and recombines, and this handler returns so the map is not
        /// combined twice.
        /// </summary>
        private void miniTrackbarSeaLevel_ValueChanged(object sender, EventArgs e)
        {
            finalElevationMap.SeaLevelPercent = miniTrackbarSeaLevel.Value * .01;
            labelSeaLevel.Text = "%" + miniTrackbarSeaLevel.Value.ToString();
            // Keeps sea level <= tree line; the tree line handler then recombines.
            if (finalElevationMap.SeaLevelPercent > finalElevationMap.TreeLinePercent)
            {
                miniTrackbarTreeLine.Value = miniTrackbarSeaLevel.Value;
                return;
            }
            RecombineElevation();
        }

        /// <summary>
        /// Mirror of the sea level handler: lowering the tree line below sea level pulls the sea
        /// level bar down, and that handler does the recombine.
        /// </summary>
        private void miniTrackbarTreeLine_ValueChanged(object sender, EventArgs e)
        {
            finalElevationMap.TreeLinePercent = miniTrackbarTreeLine.Value * .01;
            labelTreeLine.Text = "%" + miniTrackbarTreeLine.Value.ToString();
            if (finalElevationMap.TreeLinePercent < finalElevationMap.SeaLevelPercent)
            {
                miniTrackbarSeaLevel.Value = miniTrackbarTreeLine.Value;
                return;
            }
            RecombineElevation();
        }

        void ResetTrackBars()
        {
            // Same rounding as the rain trackbars: 0.456 shows as 46.
            int percent = (int)Math.Round(finalElevationMap.SeaLevelPercent * 100);
            // The label is written here as well, so it matches the bar whether or not the
            // assignment ran the trackbar's handler.
            miniTrackbarSeaLevel.Value = percent;
            labelSeaLevel.Text = "%" + percent.ToString();
            percent = (int)Math.Round(finalElevationMap.TreeLinePercent * 100);
            miniTrackbarTreeLine.Value = percent;
            labelTreeLine.Text = "%" + percent.ToString();
        }

        /// <summary>
        /// Lake size affects the preview only when lakes are filled on it. Otherwise the value is
        /// stored without a recombine.
        /// </summary>
        private void upDownLakeSize_ValueChanged(object sender, EventArgs e)
        {
            finalElevationMap.LakeSize = (int)upDownLakeSize.Value;
            if (finalElevationMap.FillLakesOnPreview)
            {
                RecombineElevation();
            }
        }

        /// <summary>
        /// Recombines whether the box is checked or cleared, so the preview follows the new setting
        /// in both directions.
        /// </summary>
        private void checkBoxFillLakesOnPreview_CheckedChanged(object sender, EventArgs e)
        {
            finalElevationMap.FillLakesOnPreview = checkBoxFillLakesOnPreview.Checked;
            RecombineElevation();
        }

        /// <summary>
        /// Loads an image chosen by the user as the new elevation; cancelling the dialog does
        /// nothing.
        /// </summary>
        private void buttonImportGreyscale_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Image Files|*.bmp;*.png;*.jpg;*.jpeg;*.gif;*.tif;*.tiff|All Files|*.*";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                ImportGreyscaleFile(dialog.FileName);
            }
        }

        // Reads the image file as the elevation and shows the new map.
        void ImportGreyscaleFile(string fileName)
        {
            // The bitmap is disposed when ImportGreyscale returns, which also releases the lock
            // GDI+ holds on the image file.
            Cursor = Cursors.WaitCursor;
            using (Bitmap bitmap = new Bitmap(fileName))
            {
                finalElevationMap.ImportGreyscale(bitmap);
            }
            // The import only replaces the map's source data; recombining and redrawing make it
            // visible.
            finalElevationMap.CombineMaps();
            this.DocumentDirty = true;
            finalElevationMap.DrawFinalElevationMap(picBoxFinalElev);
            Cursor = Cursors.Arrow;
        }

        private void upDownGreyscaleFilterSize_ValueChanged(object sender, EventArgs e)
        {
            // Example: with FilterSize at 5, stepping up to 6 sets the box to 7 and returns. That
            // assignment runs this handler again with 7, which is stored. Stepping down from 5 to
            // 4 gives 3 the same way.
            int filterSize = (int)upDownGreyscaleFilterSize.Value;
            // Kept odd as the drainage filter size is: an even entry moves one more step in the
            // direction of the change, and the reassignment stores the odd value.
            if (filterSize % 2 == 0)
            {
                if (finalElevationMap.FilterSize > filterSize)
                {
                    filterSize -= 1;
                }
                else
                {
                    filterSize += 1;
                }
                upDownGreyscaleFilterSize.Value = filterSize;
                return;
            }
            finalElevationMap.FilterSize = filterSize;
            // The preview square stays centred on the Designer's 15-pixel square beside the label.
            panelGreyscaleFilterSize.Top = labelGreyscaleFilterSize.Top + 7 - (filterSize / 2);
            // At size 7 the square's top is the label's top + 7 - 3 = + 4, which puts its middle
            // row at the label's top + 7.
            panelGreyscaleFilterSize.Size = new Size(filterSize, filterSize);
        }

        private void buttonApplyGreyscaleFilter_Click(object sender, EventArgs e)
        {
            // Only an imported greyscale elevation is filtered.
            if (finalElevationMap.GreyscaleMap == null)
            {
                return;
            }
            Cursor = Cursors.WaitCursor;
            finalElevationMap.FilterGreyscale();
            finalElevationMap.CombineMaps();
            this.DocumentDirty = true;
            finalElevationMap.DrawFinalElevationMap(picBoxFinalElev);
            Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Moves the noise map by the drag since oldMouseLoc, in whole tiles at the zoom of the tab
        /// that owns it; a part tile is kept in oldMouseLoc for the next move.
        /// </summary>
        void OffsetNoiseMapByMouse(MouseEventArgs e, NoiseMap noiseMap)
        {
            // Each noise map is drawn at its owning tab's zoom. A noise map that matches none of
            // the four keeps a factor of 1.
            int zoomFactor = 1;
            if (noiseMap == rainfallMap.NoiseMap)
                zoomFactor = rainfallMap.ZoomFactor;
            else if (noiseMap == drainageMap.NoiseMap)
                zoomFactor = drainageMap.ZoomFactor;
            else if (noiseMap == volcanismMap.NoiseMap)
                zoomFactor = volcanismMap.ZoomFactor;
            else if (noiseMap == savageryMap.NoiseMap)
                zoomFactor = savageryMap.ZoomFactor;

            // Integer division drops the partial tile. At zoom 3, a drag from x 10 to 18 moves 8 /
            // 3 = 2 tiles, and oldMouseLoc advances by 2 * 3 = 6 to 16, keeping the 2 leftover
            // pixels for the next move. Division truncates toward zero, so a leftward drag of 8
            // pixels moves -2 tiles the same way.
            int dx = (e.X - oldMouseLoc.X) / zoomFactor;
            int dy = (e.Y - oldMouseLoc.Y) / zoomFactor;
            // The picture follows the pointer, so the sample point moves the other way.
            noiseMap.XOffset -= dx;
            noiseMap.YOffset -= dy;
            // Regenerates the field at its new offsets; the caller redraws the pictures.
            noiseMap.GenerateNoiseMap();
            oldMouseLoc = new Point(oldMouseLoc.X + (dx * zoomFactor), oldMouseLoc.Y + (dy * zoomFactor));
        }

        #endregion Final Elevation

        #region Rainfall Map
        /// <summary>
        /// Starts a drag of the rain noise field by recording the press point in oldMouseLoc, which
        /// OffsetNoiseMapByMouse measures from.
        /// </summary>
        private void picBoxRainNoise_MouseDown(object sender, MouseEventArgs e)
        {
            if (!rainfallMap.NoiseMap.IsInitialized)
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                oldMouseLoc = new Point(e.X, e.Y);
            }
        }

        private void picBoxRainNoise_MouseMove(object sender, MouseEventArgs e)
        {
            if (!rainfallMap.NoiseMap.IsInitialized)
            {
                return;
            }
            // A move drags the field only while the picture holds the mouse capture and the left
            // button is down; other moves over the picture do nothing.
            if (picBoxRainNoise.Capture)
            {
                if (e.Button == MouseButtons.Left)
                {
                    OffsetNoiseMapByMouse(e, rainfallMap.NoiseMap);
                    // The noise picture, then the recombined rainfall map, are rebuilt on every
                    // move, so the rain map follows the drag.
                    rainfallMap.NoiseMap.DrawNoiseMap(rainfallMap.ZoomFactor, picBoxRainNoise);
                    rainfallMap.CombineMaps();
                    rainfallMap.DrawRainfallMap(picBoxRainMap);
                    picBoxRainNoise.Invalidate();
                    picBoxRainMap.Invalidate();
                    // Update paints the invalidated pictures at once instead of waiting for the
                    // message queue, so both keep up while the mouse is still moving.
                    picBoxRainNoise.Update();
                    picBoxRainMap.Update();
                }
            }
            
        }

        /// <summary>
        /// The angle box and the up-down show the same wind direction. The box's angle goes to the
        /// map and its degrees to the up-down. The Generate button turns OrangeRed because the rain
        /// shadow no longer matches the wind.
        /// </summary>
        private void angleBox1_AngleChanged(object sender, EventArgs e)
        {
            rainfallMap.WindDirectionAngle = angleBox1.Angle;
            // Setting the up-down runs its handler, which finds the two values equal and returns.
            this.upDownWindAngle.Value = (decimal)angleBox1.AngleInDegrees;
            this.buttonGenerateRain.BackColor = Color.OrangeRed;
        }

        /// <summary>
        /// Wraps a typed angle into 0 to 359, so -10 becomes 350 and 360 becomes 0. Each correction
        /// sets Value inside this handler, which runs the handler again with the corrected value
        /// before this run goes on.
        /// </summary>
        private void upDownWindAngle_ValueChanged(object sender, EventArgs e)
        {
            if (upDownWindAngle.Value < 0)
            {
                upDownWindAngle.Value += 360;
            }
            if (upDownWindAngle.Value == 360)
            {
                upDownWindAngle.Value = 0;
            }
            // When both controls already agree nothing is passed on. This stops the angle box and
            // the up-down from setting each other back and forth.
            if (this.upDownWindAngle.Value == (decimal)angleBox1.AngleInDegrees)
            {
                return;
            }
            angleBox1.AngleInDegrees = (double)upDownWindAngle.Value;
            this.buttonGenerateRain.BackColor = Color.OrangeRed;
        }

        /// <summary>
        /// Builds the rain shadow with the current settings, recombines, and draws both the
        /// rainfall and shadow pictures. It then restores the button colour that marked the shadow
        /// as out of date.
        /// </summary>
        private void buttonGenerateRain_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            rainfallMap.GenerateRainShadow();
            rainfallMap.CombineMaps();
            this.DocumentDirty = true;
            rainfallMap.DrawRainfallMap(picBoxRainMap);
            rainfallMap.DrawRainShadowMap(picBoxRainShadow);
            //reset the button background color
            buttonGenerateRain.BackColor = System.Drawing.SystemColors.Control;
            Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Stacks the shadow and noise boxes under the rain map with 1-pixel gaps. The noise box is
        /// moved here too, because moving the shadow box does not resize it.
        /// </summary>
        private void groupBoxRainMap_SizeChanged(object sender, EventArgs e)
        {
            groupBoxRainShadow.Top = groupBoxRainMap.Bottom + 1;
            groupBoxRainNoise.Top = groupBoxRainShadow.Bottom + 1;
        }

        private void groupBoxRainShadow_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the noise box 1 pixel under the shadow box when the shadow box itself changes
            // size.
            groupBoxRainNoise.Top = groupBoxRainShadow.Bottom + 1;
        }
        #endregion Rainfall Map



        #region Rain Noise Map
        /// <summary>
        /// The noise weight recombines only once the rain noise field exists; before that, the
        /// value is only stored.
        /// </summary>
        private void miniTrackbarRainNoiseWeight_ValueChanged(object sender, EventArgs e)
        {
            rainfallMap.NoiseWeight = miniTrackbarRainNoiseWeight.Value;
            labelRainNoiseWeight.Text = "Weight = " + miniTrackbarRainNoiseWeight.Value.ToString();
            if (rainfallMap.NoiseMap.IsInitialized)
            {
                rainfallMap.CombineMaps();
                this.DocumentDirty = true;
                rainfallMap.DrawRainfallMap(picBoxRainMap);
            }
        }

        /// <summary>
        /// Feature size changes the field itself, so an existing field is regenerated before the
        /// recombine, and both pictures are redrawn.
        /// </summary>
        private void miniTrackbarRainNoiseSize_ValueChanged(object sender, EventArgs e)
        {
            rainfallMap.NoiseMap.FeatureSize = miniTrackbarRainNoiseSize.Value;
            labelRainNoiseSize.Text = "Feature Size = " + miniTrackbarRainNoiseSize.Value.ToString();
            if (rainfallMap.NoiseMap.IsInitialized)
            {
                rainfallMap.NoiseMap.GenerateNoiseMap();
                rainfallMap.CombineMaps();
                this.DocumentDirty = true;
                rainfallMap.NoiseMap.DrawNoiseMap(rainfallMap.ZoomFactor, picBoxRainNoise);
                rainfallMap.DrawRainfallMap(picBoxRainMap);
            }
        }

        /// <summary>
        /// Smoothness reshapes the field in the same way as the feature size.
        /// </summary>
        private void miniTrackbarRainNoiseSmoothness_ValueChanged(object sender, EventArgs e)
        {
            rainfallMap.NoiseMap.Smoothness = miniTrackbarRainNoiseSmoothness.Value;
            labelRainNoiseSmoothness.Text = "Smoothness = " + miniTrackbarRainNoiseSmoothness.Value.ToString();
            if (rainfallMap.NoiseMap.IsInitialized)
            {
                rainfallMap.NoiseMap.GenerateNoiseMap();
                rainfallMap.CombineMaps();
                this.DocumentDirty = true;
                rainfallMap.NoiseMap.DrawNoiseMap(rainfallMap.ZoomFactor, picBoxRainNoise);
                rainfallMap.DrawRainfallMap(picBoxRainMap);
            }
        }

        /// <summary>
        /// Scrambles the noise input to get a new field, regenerates it, recombines and redraws.
        /// There is no IsInitialized check, so this is also what creates the field the first time.
        /// </summary>
        private void buttonGenerateRainNoise_Click(object sender, EventArgs e)
        {
            rainfallMap.NoiseMap.ScrambleInputFields();
            rainfallMap.NoiseMap.GenerateNoiseMap();
            rainfallMap.CombineMaps();
            this.DocumentDirty = true;
            rainfallMap.NoiseMap.DrawNoiseMap(rainfallMap.ZoomFactor, picBoxRainNoise);
            rainfallMap.DrawRainfallMap(picBoxRainMap);
        }
        #endregion Rain Noise Map



        #region Rain Shadow Map
        /// <summary>
        /// Redraws each initialized picture on the rain tab at the new zoom and resizes the brush
        /// to match. Pictures whose map has not been generated are left as they are.
        /// </summary>
        private void comboBoxRainZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            rainfallMap.ZoomFactor = comboBoxRainZoom.SelectedIndex + 1;
            if (rainfallMap.NoiseMap.IsInitialized)
            {
                rainfallMap.NoiseMap.DrawNoiseMap(rainfallMap.ZoomFactor, picBoxRainNoise);
            }
            if (rainfallMap.IsInitialized)
            {
                rainfallMap.DrawRainfallMap(picBoxRainMap);
            }
            if (rainfallMap.IsShadowInitialized)
            {
                rainfallMap.DrawRainShadowMap(picBoxRainShadow);
            }

            this.brushSettings.SetBrushSize(rainfallMap.ZoomFactor);
        }

        /// <summary>
        /// The shadow weight recombines only once a rain shadow exists.
        /// </summary>
        private void miniTrackbarShadowWeight_ValueChanged(object sender, EventArgs e)
        {
            rainfallMap.ShadowWeight = miniTrackbarShadowWeight.Value;
            labelShadowWeight.Text = "" + miniTrackbarShadowWeight.Value.ToString();
            if (rainfallMap.IsShadowInitialized)
            {
                rainfallMap.CombineMaps();
                this.DocumentDirty = true;
                rainfallMap.DrawRainfallMap(picBoxRainMap);
            }
        }
        #endregion Rain Shadow Map



        #region RainMap In use
        private void ResetRainTrackbars()
        {
            int percent;
            //desert
            // Fractions are shown as the nearest whole percents, so 0.456 gives 46. If the
            // assignment raises ValueChanged, the handler above writes the rounded 0.46 back
            // into rainfallMap.
            percent = (int)Math.Round(rainfallMap.DesertPercent * 100);
            miniTrackbarDesert.Value = percent;
            labelDesert.Text = "%" + percent.ToString();
            //grass
            percent = (int)Math.Round(rainfallMap.GrassPercent * 100);
            miniTrackbarGrass.Value = percent;
            labelGrass.Text = "%" + percent.ToString();
            //forest
            percent = (int)Math.Round(rainfallMap.ForestPercent * 100);
            miniTrackbarForest.Value = percent;
            labelForest.Text = "%" + percent.ToString();
        }

        /// <summary>
        /// Desert is the lowest of the three rain thresholds. Passing grass moves the grass bar up,
        /// and the grass handler, which also checks forest, finishes the recombine.
        /// </summary>
        private void miniTrackbarDesert_ValueChanged(object sender, EventArgs e)
        {
            rainfallMap.DesertPercent = miniTrackbarDesert.Value * .01;
            labelDesert.Text = "%" + miniTrackbarDesert.Value.ToString();
            if (rainfallMap.DesertPercent > rainfallMap.GrassPercent)
            {
                miniTrackbarGrass.Value = miniTrackbarDesert.Value;
                return;
            }
            if (rainfallMap.IsInitialized)
            {
                rainfallMap.CombineMaps();
                this.DocumentDirty = true;
                rainfallMap.DrawRainfallMap(picBoxRainMap);
            }
        }

        /// <summary>
        /// Grass sits between desert and forest. Desert is checked first, so a value below desert
        /// never reaches the forest check in this run.
        /// </summary>
        private void miniTrackbarGrass_ValueChanged(object sender, EventArgs e)
        {
            rainfallMap.GrassPercent = miniTrackbarGrass.Value * .01;
            labelGrass.Text = "%" + miniTrackbarGrass.Value.ToString();
            if (rainfallMap.GrassPercent < rainfallMap.DesertPercent)
            {
                miniTrackbarDesert.Value = miniTrackbarGrass.Value;
                return;
            }
            if (rainfallMap.GrassPercent > rainfallMap.ForestPercent)
            {
                miniTrackbarForest.Value = miniTrackbarGrass.Value;
                return;
            }
            if (rainfallMap.IsInitialized)
            {
                rainfallMap.CombineMaps();
                this.DocumentDirty = true;
                rainfallMap.DrawRainfallMap(picBoxRainMap);
            }
        }

        /// <summary>
        /// Example: with grass at 30 and desert at 25, lowering forest to 20 moves grass to 20. The
        /// grass handler finds 0.20 below desert and moves desert to 20, whose handler recombines
        /// once and ends the chain.
        /// </summary>
        private void miniTrackbarForest_ValueChanged(object sender, EventArgs e)
        {
            rainfallMap.ForestPercent = miniTrackbarForest.Value * .01;
            labelForest.Text = "%" + miniTrackbarForest.Value.ToString();
            if (rainfallMap.ForestPercent < rainfallMap.GrassPercent)
            {
                miniTrackbarGrass.Value = miniTrackbarForest.Value;
                return;
            }
            if (rainfallMap.IsInitialized)
            {
                rainfallMap.CombineMaps();
                this.DocumentDirty = true;
                rainfallMap.DrawRainfallMap(picBoxRainMap);
            }
        }

        /// <summary>
        /// Unlike the final elevation tab, entering this tab recombines and redraws the rainfall
        /// map each time, after setting the menu items from its EditManager. This recombine does
        /// not mark the document dirty.
        /// </summary>
        private void tabRain_Enter(object sender, EventArgs e)
        {
            this.brushSettings.SetBrushSize(rainfallMap.ZoomFactor);
            if (!rainfallMap.IsInitialized)
            {
                this.undoToolStripMenuItem.Enabled = false;
                this.redoToolStripMenuItem.Enabled = false;
                return;
            }
            if (rainfallMap.EditManager.HasUndoItems)
            {
                this.undoToolStripMenuItem.Enabled = true;
            }
            else
            {
                this.undoToolStripMenuItem.Enabled = false;
            }

            if (rainfallMap.EditManager.HasRedoItems)
            {
                this.redoToolStripMenuItem.Enabled = true;
            }
            else
            {
                this.redoToolStripMenuItem.Enabled = false;
            }
            rainfallMap.CombineMaps();
            rainfallMap.DrawRainfallMap(picBoxRainMap);
        }

        /// <summary>
        /// Same as leaving the final elevation tab: both items stay off until another map tab's
        /// Enter turns them on.
        /// </summary>
        private void tabRain_Leave(object sender, EventArgs e)
        {
            this.undoToolStripMenuItem.Enabled = false;
            this.redoToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// Same stroke start as the final elevation map, applied to the rainfall map and its
        /// picture.
        /// </summary>
        private void picBoxRainMap_MouseDown(object sender, MouseEventArgs e)
        {
            if (!rainfallMap.IsInitialized)
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                picBoxRainMap.Capture = true;
                EditManager editManager = rainfallMap.EditManager;
                int x;
                int y;
                x = e.Location.X / rainfallMap.ZoomFactor;
                y = e.Location.Y / rainfallMap.ZoomFactor;

                editManager.BeginEdit(this.brushSettings);
                editManager.Edit(x, y, rainfallMap);
                Rectangle area = new Rectangle((x - editManager.BrushSettings.Radius), (y - editManager.BrushSettings.Radius),
                    (2 * editManager.BrushSettings.Radius) + 1, (2 * editManager.BrushSettings.Radius) + 1);
                rainfallMap.CombineEdit(area);
                rainfallMap.DrawEdit(area);
                picBoxRainMap.Invalidate();
            }
        }

        /// <summary>
        /// Same as the final elevation MouseMove, with the status readout written inline instead of
        /// through ShowMapValue.
        /// </summary>
        private void picBoxRainMap_MouseMove(object sender, MouseEventArgs e)
        {
            if (!rainfallMap.IsInitialized)
            {
                return;
            }
            int x;
            int y;
            x = e.Location.X / rainfallMap.ZoomFactor;
            y = e.Location.Y / rainfallMap.ZoomFactor;
            if (!rainfallMap.isOnMap(x,y))
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                
                    EditManager editManager = rainfallMap.EditManager;
                    editManager.Edit(x, y, rainfallMap);
                    Rectangle area = new Rectangle((x - editManager.BrushSettings.Radius), (y - editManager.BrushSettings.Radius),
                        (2 * editManager.BrushSettings.Radius) + 1, (2 * editManager.BrushSettings.Radius) + 1);
                    rainfallMap.CombineEdit(area);
                    rainfallMap.DrawEdit(area);
                    picBoxRainMap.Invalidate();
            }
            toolStripStatusLabel1.Text = "(" + x.ToString() + "," + y.ToString() + ")     Value = " + rainfallMap.GetMapData(x, y).ToString();
        }

        /// <summary>
        /// Same stroke end as the final elevation map, with the rainfall thresholds shown again
        /// through ResetRainTrackbars.
        /// </summary>
        private void picBoxRainMap_MouseUp(object sender, MouseEventArgs e)
        {
            if (!rainfallMap.IsInitialized)
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                picBoxRainMap.Capture = false;
                rainfallMap.EditManager.EndEdit();
                undoToolStripMenuItem.Enabled = true;
                redoToolStripMenuItem.Enabled = false;
                rainfallMap.ResetPercents();
                ResetRainTrackbars();
                rainfallMap.CombineMaps();
                this.DocumentDirty = true;
                rainfallMap.DrawRainfallMap(picBoxRainMap);
            }
        }
        #endregion RainMap In use
        #endregion Rainfall Map

        #region Drainage Map
        /// <summary>
        /// Starts a drag of the drainage noise field, as the rain tab does.
        /// </summary>
        private void picBoxDrainNoise_MouseDown(object sender, MouseEventArgs e)
        {
            if (!drainageMap.NoiseMap.IsInitialized)
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                oldMouseLoc = new Point(e.X, e.Y);
            }
        }

        /// <summary>
        /// Same drag as the rain noise field, redrawing the drainage noise and drainage map on
        /// every move.
        /// </summary>
        private void picBoxDrainNoise_MouseMove(object sender, MouseEventArgs e)
        {
            if (!drainageMap.NoiseMap.IsInitialized)
            {
                return;
            }
            if (picBoxDrainNoise.Capture)
            {
                if (e.Button == MouseButtons.Left)
                {
                    OffsetNoiseMapByMouse(e, drainageMap.NoiseMap);
                    drainageMap.NoiseMap.DrawNoiseMap(drainageMap.ZoomFactor, picBoxDrainNoise);
                    drainageMap.CombineMaps();
                    drainageMap.DrawDrainageMap(picBoxDrainMap);
                    picBoxDrainNoise.Invalidate();
                    picBoxDrainMap.Invalidate();
                    picBoxDrainNoise.Update();
                    picBoxDrainMap.Update();
                }
            }

        }

        /// <summary>
        /// Generates the std-dev map and restores the button colour that a filter size change
        /// turned OrangeRed. It then recombines and draws both the std-dev and drainage pictures.
        /// </summary>
        private void buttonGenerateDrain_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            buttonGenerateDrain.BackColor = System.Drawing.SystemColors.Control;
            drainageMap.GenerateStdDevMap();
            drainageMap.CombineMaps();
            this.DocumentDirty = true;
            drainageMap.DrawStdDevMap(picBoxStdDev);
            drainageMap.DrawDrainageMap(picBoxDrainMap);
            Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Redraws the drainage tab's initialized pictures at the new zoom and resizes the brush to
        /// it.
        /// </summary>
        private void comboBoxDrainZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            drainageMap.ZoomFactor = comboBoxDrainZoom.SelectedIndex + 1;
            if (drainageMap.NoiseMap.IsInitialized)
            {
                drainageMap.NoiseMap.DrawNoiseMap(drainageMap.ZoomFactor, picBoxDrainNoise);
            }
            if (drainageMap.IsStdDevInitialized)
            {
                drainageMap.DrawStdDevMap(picBoxStdDev);
            }
            if (drainageMap.IsInitialized)
            {
                drainageMap.DrawDrainageMap(picBoxDrainMap);
            }

            this.brushSettings.SetBrushSize(drainageMap.ZoomFactor);
        }

        /// <summary>
        /// The noise weight recombines only once the drainage noise field exists.
        /// </summary>
        private void miniTrackbarDrainNoiseWeight_ValueChanged(object sender, EventArgs e)
        {
            drainageMap.NoiseWeight = miniTrackbarDrainNoiseWeight.Value;
            labelDrainNoiseWeight.Text = "Weight = " + miniTrackbarDrainNoiseWeight.Value.ToString();
            if (drainageMap.NoiseMap.IsInitialized)
            {
                drainageMap.CombineMaps();
                this.DocumentDirty = true;
                drainageMap.DrawDrainageMap(picBoxDrainMap);
            }
        }

        /// <summary>
        /// Regenerates an existing drainage noise field at the new feature size, then recombines
        /// and redraws.
        /// </summary>
        private void miniTrackbarDrainNoiseSize_ValueChanged(object sender, EventArgs e)
        {
            drainageMap.NoiseMap.FeatureSize = miniTrackbarDrainNoiseSize.Value;
            labelDrainNoiseSize.Text = "Feature Size = " + miniTrackbarDrainNoiseSize.Value.ToString();
            if (drainageMap.NoiseMap.IsInitialized)
            {
                drainageMap.NoiseMap.GenerateNoiseMap();
                drainageMap.CombineMaps();
                this.DocumentDirty = true;
                drainageMap.NoiseMap.DrawNoiseMap(drainageMap.ZoomFactor, picBoxDrainNoise);
                drainageMap.DrawDrainageMap(picBoxDrainMap);
            }
        }

        /// <summary>
        /// Regenerates an existing drainage noise field with the new smoothness, then recombines
        /// and redraws.
        /// </summary>
        private void miniTrackbarDrainNoiseSmoothness_ValueChanged(object sender, EventArgs e)
        {
            drainageMap.NoiseMap.Smoothness = miniTrackbarDrainNoiseSmoothness.Value;
            labelDrainNoiseSmoothness.Text = "Smoothness = " + miniTrackbarDrainNoiseSmoothness.Value.ToString();
            if (drainageMap.NoiseMap.IsInitialized)
            {
                drainageMap.NoiseMap.GenerateNoiseMap();
                drainageMap.CombineMaps();
                this.DocumentDirty = true;
                drainageMap.NoiseMap.DrawNoiseMap(drainageMap.ZoomFactor, picBoxDrainNoise);
                drainageMap.DrawDrainageMap(picBoxDrainMap);
            }
        }

        /// <summary>
        /// Makes a new drainage noise field, whether or not one exists yet, then recombines and
        /// redraws.
        /// </summary>
        private void buttonGenerateDrainNoise_Click(object sender, EventArgs e)
        {
            drainageMap.NoiseMap.ScrambleInputFields();
            drainageMap.NoiseMap.GenerateNoiseMap();
            drainageMap.CombineMaps();
            this.DocumentDirty = true;
            drainageMap.NoiseMap.DrawNoiseMap(drainageMap.ZoomFactor, picBoxDrainNoise);
            drainageMap.DrawDrainageMap(picBoxDrainMap);
        }

        /// <summary>
        /// Stacks the std-dev and noise boxes under the drainage map with 1-pixel gaps, as on the
        /// rain tab.
        /// </summary>
        private void groupBoxDrainMap_SizeChanged(object sender, EventArgs e)
        {
            groupBoxStdDev.Top = groupBoxDrainMap.Bottom + 1;
            groupBoxDrainNoise.Top = groupBoxStdDev.Bottom + 1;
        }

        /// <summary>
        /// Keeps the noise box 1 pixel under the std-dev box when that box changes size.
        /// </summary>
        private void groupBoxStdDev_SizeChanged(object sender, EventArgs e)
        {
            groupBoxDrainNoise.Top = groupBoxStdDev.Bottom + 1;
        }
        /// <summary>
        /// Keeps dune at or below rocky. A dune value above rocky pushes the rocky bar up, and the
        /// rocky handler does the recombine.
        /// </summary>
        private void miniTrackbarDune_ValueChanged(object sender, EventArgs e)
        {
            drainageMap.DunePercent = miniTrackbarDune.Value * .01;
            labelDune.Text = "%" + miniTrackbarDune.Value.ToString();
            if (drainageMap.DunePercent > drainageMap.RockPercent)
            {
                miniTrackbarRocky.Value = miniTrackbarDune.Value;
                return;
            }
            if (drainageMap.IsInitialized)
            {
                drainageMap.CombineMaps();
                this.DocumentDirty = true;
                drainageMap.DrawDrainageMap(picBoxDrainMap);
            }
        }

        /// <summary>
        /// Rocky sits between dune and hills. Hills is checked first here, the reverse of the grass
        /// handler's order. Either crossing moves the neighbouring bar and leaves the recombine to
        /// its handler.
        /// </summary>
        private void miniTrackbarRocky_ValueChanged(object sender, EventArgs e)
        {
            drainageMap.RockPercent = miniTrackbarRocky.Value * .01;
            labelRocky.Text = "%" + miniTrackbarRocky.Value.ToString();
            if (drainageMap.RockPercent > drainageMap.HillsPercent)
            {
                miniTrackbarHills.Value = miniTrackbarRocky.Value;
                return;
            }
            if (drainageMap.RockPercent < drainageMap.DunePercent)
            {
                miniTrackbarDune.Value = miniTrackbarRocky.Value;
                return;
            }
            if (drainageMap.IsInitialized)
            {
                drainageMap.CombineMaps();
                this.DocumentDirty = true;
                drainageMap.DrawDrainageMap(picBoxDrainMap);
            }
        }

        /// <summary>
        /// Keeps hills at or above rocky; a crossing pulls rocky down, which may in turn pull dune
        /// down.
        /// </summary>
        private void miniTrackbarHills_ValueChanged(object sender, EventArgs e)
        {
            drainageMap.HillsPercent = miniTrackbarHills.Value * .01;
            labelHills.Text = "%" + miniTrackbarHills.Value.ToString();
            if (drainageMap.HillsPercent < drainageMap.RockPercent)
            {
                miniTrackbarRocky.Value = miniTrackbarHills.Value;
                return;
            }
            if (drainageMap.IsInitialized)
            {
                drainageMap.CombineMaps();
                this.DocumentDirty = true;
                drainageMap.DrawDrainageMap(picBoxDrainMap);
            }
        }

        private void upDownDrainFilterSize_ValueChanged(object sender, EventArgs e)
        {
            int filterSize = (int)upDownDrainFilterSize.Value;
            if (filterSize % 2 == 0) //make it odd
            {
                if (drainageMap.FilterSize > (int)upDownDrainFilterSize.Value)
                {
                    filterSize -= 1;
                }
                else
                {
                    filterSize += 1;
                }
                // Setting the box runs this handler again with the odd value, and that run is the
                // one that stores it and moves the preview.
                upDownDrainFilterSize.Value = filterSize;
                return;
            }
            drainageMap.FilterSize = (int)upDownDrainFilterSize.Value;
            // The preview square is filterSize pixels wide. Its Top moves up by half the size to keep
            // it centred beside the spin box, so size 9 gives Top + 5 - 4.
            panelDrainFilterSize.Top = upDownDrainFilterSize.Top + 5 - (filterSize / 2);
            panelDrainFilterSize.Size = new Size(filterSize, filterSize);
            // A new filter size makes the std-dev map out of date, so the Generate button stays
            // OrangeRed until buttonGenerateDrain_Click runs.
            buttonGenerateDrain.BackColor = System.Drawing.Color.OrangeRed;
        }
        #endregion Drainage Map

        #region Drainage Map In use
        /// <summary>
        /// Like the rain tab: sets the brush and menu items from the drainage map, then recombines
        /// and redraws it on each entry without marking the document dirty.
        /// </summary>
        private void tabDrain_Enter(object sender, EventArgs e)
        {
            this.brushSettings.SetBrushSize(drainageMap.ZoomFactor);
            if (!drainageMap.IsInitialized)
            {
                this.undoToolStripMenuItem.Enabled = false;
                this.redoToolStripMenuItem.Enabled = false;
                return;
            }
            if (drainageMap.EditManager.HasUndoItems)
            {
                this.undoToolStripMenuItem.Enabled = true;
            }
            else
            {
                this.undoToolStripMenuItem.Enabled = false;
            }

            if (drainageMap.EditManager.HasRedoItems)
            {
                this.redoToolStripMenuItem.Enabled = true;
            }
            else
            {
                this.redoToolStripMenuItem.Enabled = false;
            }
            drainageMap.CombineMaps();
            drainageMap.DrawDrainageMap(picBoxDrainMap);
        }

        /// <summary>
        /// Turns both items off until the next map tab's Enter handler sets them again.
        /// </summary>
        private void tabDrain_Leave(object sender, EventArgs e)
        {
            this.undoToolStripMenuItem.Enabled = false;
            this.redoToolStripMenuItem.Enabled = false;
        }
        /// <summary>
        /// Same stroke start as the final elevation map, applied to the drainage map.
        /// </summary>
        private void picBoxDrainMap_MouseDown(object sender, MouseEventArgs e)
        {
            if (!drainageMap.IsInitialized)
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                picBoxDrainMap.Capture = true;
                EditManager editManager = drainageMap.EditManager;
                int x;
                int y;
                x = e.Location.X / drainageMap.ZoomFactor;
                y = e.Location.Y / drainageMap.ZoomFactor;

                editManager.BeginEdit(this.brushSettings);
                editManager.Edit(x, y, drainageMap);
                Rectangle area = new Rectangle((x - editManager.BrushSettings.Radius), (y - editManager.BrushSettings.Radius),
                    (2 * editManager.BrushSettings.Radius) + 1, (2 * editManager.BrushSettings.Radius) + 1);
                drainageMap.CombineEdit(area);
                drainageMap.DrawEdit(area);
                picBoxDrainMap.Invalidate();
            }
        }

        /// <summary>
        /// Same stroke continuation and status readout as the rain tab, on the drainage map.
        /// </summary>
        private void picBoxDrainMap_MouseMove(object sender, MouseEventArgs e)
        {
            if (!drainageMap.IsInitialized)
            {
                return;
            }
            int x;
            int y;
            x = e.Location.X / drainageMap.ZoomFactor;
            y = e.Location.Y / drainageMap.ZoomFactor;
            if (!drainageMap.isOnMap(x, y))
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                EditManager editManager = drainageMap.EditManager;
                editManager.Edit(x, y, drainageMap);
                Rectangle area = new Rectangle((x - editManager.BrushSettings.Radius), (y - editManager.BrushSettings.Radius),
                    (2 * editManager.BrushSettings.Radius) + 1, (2 * editManager.BrushSettings.Radius) + 1);
                drainageMap.CombineEdit(area);
                drainageMap.DrawEdit(area);
                picBoxDrainMap.Invalidate();
            }
            toolStripStatusLabel1.Text = "(" + x.ToString() + "," + y.ToString() + ")     Value = " + drainageMap.GetMapData(x, y).ToString();
        }

        /// <summary>
        /// Same stroke end as the other tabs, with the drainage thresholds shown again through
        /// ResetDrainTrackbars.
        /// </summary>
        private void picBoxDrainMap_MouseUp(object sender, MouseEventArgs e)
        {
            if (!drainageMap.IsInitialized)
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                picBoxDrainMap.Capture = false;
                drainageMap.EditManager.EndEdit();
                undoToolStripMenuItem.Enabled = true;
                redoToolStripMenuItem.Enabled = false;
                drainageMap.ResetPercents();
                ResetDrainTrackbars();
                drainageMap.CombineMaps();
                this.DocumentDirty = true;
                drainageMap.DrawDrainageMap(picBoxDrainMap);
            }
        }

        /// <summary>
        /// The std-dev weight recombines only once a std-dev map exists.
        /// </summary>
        private void miniTrackbarStdDevWeight_ValueChanged(object sender, EventArgs e)
        {
            drainageMap.StdDevWeight = miniTrackbarStdDevWeight.Value;
            labelStdDevWeight.Text = "" + miniTrackbarStdDevWeight.Value.ToString();
            if (drainageMap.IsStdDevInitialized)
            {
                drainageMap.CombineMaps();
                this.DocumentDirty = true;
                drainageMap.DrawDrainageMap(picBoxDrainMap);
            }
        }

        #region DranMap InUse
        private void ResetDrainTrackbars()
        {
            int percent;
            //dune
            // Same rounding as the rain trackbars: 0.456 shows as 46.
            percent = (int)Math.Round(drainageMap.DunePercent * 100);
            miniTrackbarDune.Value = percent;
            labelDune.Text = "%" + percent.ToString();
            //rocky
            percent = (int)Math.Round(drainageMap.RockPercent * 100);
            miniTrackbarRocky.Value = percent;
            labelRocky.Text = "%" + percent.ToString();
            //hills
            percent = (int)Math.Round(drainageMap.HillsPercent * 100);
            miniTrackbarHills.Value = percent;
            labelHills.Text = "%" + percent.ToString();
        }
        #endregion DraingMap InUse
        #endregion Drainage Map

        #region Volcanism Map
        /// <summary>
        /// Starts a drag of the volcanism noise field by recording the press point.
        /// </summary>
        private void picBoxVolcNoise_MouseDown(object sender, MouseEventArgs e)
        {
            if (!volcanismMap.NoiseMap.IsInitialized)
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                oldMouseLoc = new Point(e.X, e.Y);
            }
        }

        /// <summary>
        /// Same drag as the rain noise field, redrawing the volcanism noise and volcanism map on
        /// every move.
        /// </summary>
        private void picBoxVolcNoise_MouseMove(object sender, MouseEventArgs e)
        {
            if (!volcanismMap.NoiseMap.IsInitialized)
            {
                return;
            }
            if (picBoxVolcNoise.Capture)
            {
                if (e.Button == MouseButtons.Left)
                {
                    OffsetNoiseMapByMouse(e, volcanismMap.NoiseMap);
                    volcanismMap.NoiseMap.DrawNoiseMap(volcanismMap.ZoomFactor, picBoxVolcNoise);
                    volcanismMap.CombineMaps();
                    volcanismMap.DrawVolcanismMap(picBoxVolcMap);
                    picBoxVolcNoise.Invalidate();
                    picBoxVolcMap.Invalidate();
                    picBoxVolcNoise.Update();
                    picBoxVolcMap.Update();
                }
            }

        }



        /// <summary>
        /// Like the rain tab: sets the brush and menu items from the volcanism map, then recombines
        /// and redraws it on each entry.
        /// </summary>
        private void tabVolcanism_Enter(object sender, EventArgs e)
        {
            this.brushSettings.SetBrushSize(volcanismMap.ZoomFactor);
            if (!volcanismMap.IsInitialized)
            {
                this.undoToolStripMenuItem.Enabled = false;
                this.redoToolStripMenuItem.Enabled = false;
                return;
            }
            if (volcanismMap.EditManager.HasUndoItems)
            {
                this.undoToolStripMenuItem.Enabled = true;
            }
            else
            {
                this.undoToolStripMenuItem.Enabled = false;
            }

            if (volcanismMap.EditManager.HasRedoItems)
            {
                this.redoToolStripMenuItem.Enabled = true;
            }
            else
            {
                this.redoToolStripMenuItem.Enabled = false;
            }
            volcanismMap.CombineMaps();
            volcanismMap.DrawVolcanismMap(picBoxVolcMap);
        }

        /// <summary>
        /// Turns both items off until the next map tab's Enter handler sets them again.
        /// </summary>
        private void tabVolcanism_Leave(object sender, EventArgs e)
        {
            this.undoToolStripMenuItem.Enabled = false;
            this.redoToolStripMenuItem.Enabled = false;
        }



        /// <summary>
        /// Stacks the cusp and noise boxes under the volcanism map with 1-pixel gaps.
        /// </summary>
        private void groupBoxVolcMap_SizeChanged(object sender, EventArgs e)
        {
            groupBoxVolcCusp.Top = groupBoxVolcMap.Bottom + 1;
            groupBoxVolcNoise.Top = groupBoxVolcCusp.Bottom + 1;
        }

        /// <summary>
        /// Keeps the noise box 1 pixel under the cusp box when that box changes size.
        /// </summary>
        private void groupBoxVolcCusp_SizeChanged(object sender, EventArgs e)
        {
            groupBoxVolcNoise.Top = groupBoxVolcCusp.Bottom + 1;
        }
        /// <summary>
        /// Redraws the volcanism tab's initialized noise, cusp and volcanism pictures at the new
        /// zoom and resizes the brush to it.
        /// </summary>
        private void comboBoxVolcZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            volcanismMap.ZoomFactor = comboBoxVolcZoom.SelectedIndex + 1;
            if (volcanismMap.NoiseMap.IsInitialized)
            {
                volcanismMap.NoiseMap.DrawNoiseMap(volcanismMap.ZoomFactor, picBoxVolcNoise);
            }
            if (volcanismMap.IsCuspInitialized)
            {
                volcanismMap.DrawCuspMap(picBoxVolcCusp);
            }
            if (volcanismMap.IsInitialized)
            {
                volcanismMap.DrawVolcanismMap(picBoxVolcMap);
            }

            this.brushSettings.SetBrushSize(volcanismMap.ZoomFactor);
        }
        /// <summary>
        /// Zero volcanism is the lowest threshold. Passing igneous pushes the igneous bar up, and
        /// its handler, which also checks volcano, finishes the recombine.
        /// </summary>
        private void miniTrackbarVolcZero_ValueChanged(object sender, EventArgs e)
        {
            volcanismMap.VolcZeroPercent = miniTrackbarVolcZero.Value * .01;
            labelVolcZero.Text = "%" + miniTrackbarVolcZero.Value.ToString();
            if (volcanismMap.VolcZeroPercent > volcanismMap.IgneousPercent)
            {
                miniTrackbarVolcIg.Value = miniTrackbarVolcZero.Value;
                return;
            }
            if (volcanismMap.IsInitialized)
            {
                volcanismMap.CombineMaps();
                this.DocumentDirty = true;
                volcanismMap.DrawVolcanismMap(picBoxVolcMap);
            }
        }

        private void miniTrackbarVolcIg_ValueChanged(object sender, EventArgs e)
        {
            volcanismMap.IgneousPercent = miniTrackbarVolcIg.Value * .01;
            labelVolcIg.Text = "%" + miniTrackbarVolcIg.Value.ToString();
            // Igneous is held between zero volcanism and volcano. The neighbour it crosses is
            // moved to the same value, and that neighbour's handler recombines.
            if (volcanismMap.IgneousPercent < volcanismMap.VolcZeroPercent)
            {
                miniTrackbarVolcZero.Value = miniTrackbarVolcIg.Value;
                return;
            }
            if (volcanismMap.IgneousPercent > volcanismMap.VolcanoPercent)
            {
                miniTrackbarVolcanoThresh.Value = miniTrackbarVolcIg.Value;
                return;
            }
            if (volcanismMap.IsInitialized)
            {
                volcanismMap.CombineMaps();
                this.DocumentDirty = true;
                volcanismMap.DrawVolcanismMap(picBoxVolcMap);
            }
        }

        private void miniTrackbarVolcanoThresh_ValueChanged(object sender, EventArgs e)
        {
            volcanismMap.VolcanoPercent = miniTrackbarVolcanoThresh.Value * .01;
            labelVolcanoThresh.Text = "%" + miniTrackbarVolcanoThresh.Value.ToString();
            // Lowering volcano below igneous pulls igneous down, which may pull zero down too.
            if (volcanismMap.VolcanoPercent < volcanismMap.IgneousPercent)
            {
                miniTrackbarVolcIg.Value = miniTrackbarVolcanoThresh.Value;
                return;
            }
            if (volcanismMap.IsInitialized)
            {
                volcanismMap.CombineMaps();
                this.DocumentDirty = true;
                volcanismMap.DrawVolcanismMap(picBoxVolcMap);
            }
        }

        /// <summary>
        /// Generates the cusp map from the current cusp levels, then recombines and draws both the
        /// cusp and volcanism pictures.
        /// </summary>
        private void buttonGenVolcCuspMap_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            volcanismMap.GenerateCuspMap();
            volcanismMap.CombineMaps();
            this.DocumentDirty = true;
            volcanismMap.DrawCuspMap(picBoxVolcCusp);
            volcanismMap.DrawVolcanismMap(picBoxVolcMap);
            Cursor = Cursors.Arrow;
        }

        private void miniTrackbarVolcLowCusp_ValueChanged(object sender, EventArgs e)
        {
            // The cusp levels are elevations in hundredths, so 25 folds ground below 0.25. As with
            // the noise settings, an existing cusp map is generated again with the new level.
            volcanismMap.CuspLowLevel = miniTrackbarVolcLowCusp.Value * .01;
            labelVolcLowCusp.Text = miniTrackbarVolcLowCusp.Value.ToString();
            if (volcanismMap.IsCuspInitialized)
            {
                volcanismMap.GenerateCuspMap();
                volcanismMap.CombineMaps();
                this.DocumentDirty = true;
                volcanismMap.DrawCuspMap(picBoxVolcCusp);
                volcanismMap.DrawVolcanismMap(picBoxVolcMap);
            }
        }

        /// <summary>
        /// Same as the low cusp level: an existing cusp map is regenerated with the new high level.
        /// </summary>
        private void miniTrackbarVolcHighCusp_ValueChanged(object sender, EventArgs e)
        {
            volcanismMap.CuspHighLevel = miniTrackbarVolcHighCusp.Value * .01;
            labelVolcHighCusp.Text = miniTrackbarVolcHighCusp.Value.ToString();
            if (volcanismMap.IsCuspInitialized)
            {
                volcanismMap.GenerateCuspMap();
                volcanismMap.CombineMaps();
                this.DocumentDirty = true;
                volcanismMap.DrawCuspMap(picBoxVolcCusp);
                volcanismMap.DrawVolcanismMap(picBoxVolcMap);
            }
        }

        private void miniTrackbarVolcCuspWeight_ValueChanged(object sender, EventArgs e)
        {
            volcanismMap.CuspWeight = miniTrackbarVolcCuspWeight.Value;
            labelVolcCuspWeight.Text = "" + miniTrackbarVolcCuspWeight.Value.ToString();
            // The cusp weight recombines only once a cusp map exists.
            if (volcanismMap.IsCuspInitialized)
            {
                volcanismMap.CombineMaps();
                this.DocumentDirty = true;
                volcanismMap.DrawVolcanismMap(picBoxVolcMap);
            }
        }

        /// <summary>
        /// The noise weight recombines only once the volcanism noise field exists.
        /// </summary>
        private void miniTrackbarVolcNoiseWeight_ValueChanged(object sender, EventArgs e)
        {
            volcanismMap.NoiseWeight = miniTrackbarVolcNoiseWeight.Value;
            labelVolcNoiseWeight.Text = "Weight = " + miniTrackbarVolcNoiseWeight.Value.ToString();
            if (volcanismMap.NoiseMap.IsInitialized)
            {
                volcanismMap.CombineMaps();
                this.DocumentDirty = true;
                volcanismMap.DrawVolcanismMap(picBoxVolcMap);
            }
        }

        /// <summary>
        /// Regenerates an existing volcanism noise field at the new feature size, then recombines
        /// and redraws.
        /// </summary>
        private void miniTrackbarVolcNoiseSize_ValueChanged(object sender, EventArgs e)
        {
            volcanismMap.NoiseMap.FeatureSize = miniTrackbarVolcNoiseSize.Value;
            labelVolcNoiseSize.Text = "Feature Size = " + miniTrackbarVolcNoiseSize.Value.ToString();
            if (volcanismMap.NoiseMap.IsInitialized)
            {
                volcanismMap.NoiseMap.GenerateNoiseMap();
                volcanismMap.CombineMaps();
                this.DocumentDirty = true;
                volcanismMap.NoiseMap.DrawNoiseMap(volcanismMap.ZoomFactor, picBoxVolcNoise);
                volcanismMap.DrawVolcanismMap(picBoxVolcMap);
            }
        }

        /// <summary>
        /// Regenerates an existing volcanism noise field with the new smoothness, then recombines
        /// and redraws.
        /// </summary>
        private void miniTrackbarVolcNoiseSmoothness_ValueChanged(object sender, EventArgs e)
        {
            volcanismMap.NoiseMap.Smoothness = miniTrackbarVolcNoiseSmoothness.Value;
            labelVolcNoiseSmoothness.Text = "Smoothness = " + miniTrackbarVolcNoiseSmoothness.Value.ToString();
            if (volcanismMap.NoiseMap.IsInitialized)
            {
                volcanismMap.NoiseMap.GenerateNoiseMap();
                volcanismMap.CombineMaps();
                this.DocumentDirty = true;
                volcanismMap.NoiseMap.DrawNoiseMap(volcanismMap.ZoomFactor, picBoxVolcNoise);
                volcanismMap.DrawVolcanismMap(picBoxVolcMap);
            }
        }

        /// <summary>
        /// Makes a new volcanism noise field, whether or not one exists yet, then recombines and
        /// redraws.
        /// </summary>
        private void buttonGenVolcNoise_Click(object sender, EventArgs e)
        {
            volcanismMap.NoiseMap.ScrambleInputFields();
            volcanismMap.NoiseMap.GenerateNoiseMap();
            volcanismMap.CombineMaps();
            this.DocumentDirty = true;
            volcanismMap.NoiseMap.DrawNoiseMap(volcanismMap.ZoomFactor, picBoxVolcNoise);
            volcanismMap.DrawVolcanismMap(picBoxVolcMap);
        }

        /// <summary>
        /// Same stroke start as the final elevation map, applied to the volcanism map.
        /// </summary>
        private void picBoxVolcMap_MouseDown(object sender, MouseEventArgs e)
        {
            if (!volcanismMap.IsInitialized)
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                picBoxVolcMap.Capture = true;
                EditManager editManager = volcanismMap.EditManager;
                int x;
                int y;
                x = e.Location.X / volcanismMap.ZoomFactor;
                y = e.Location.Y / volcanismMap.ZoomFactor;

                editManager.BeginEdit(this.brushSettings);
                editManager.Edit(x, y, volcanismMap);
                Rectangle area = new Rectangle((x - editManager.BrushSettings.Radius), (y - editManager.BrushSettings.Radius),
                    (2 * editManager.BrushSettings.Radius) + 1, (2 * editManager.BrushSettings.Radius) + 1);
                volcanismMap.CombineEdit(area);
                volcanismMap.DrawEdit(area);
                picBoxVolcMap.Invalidate();
            }
        }

        /// <summary>
        /// Same stroke continuation and status readout as the rain tab, on the volcanism map.
        /// </summary>
        private void picBoxVolcMap_MouseMove(object sender, MouseEventArgs e)
        {
            if (!volcanismMap.IsInitialized)
            {
                return;
            }
            int x;
            int y;
            x = e.Location.X / volcanismMap.ZoomFactor;
            y = e.Location.Y / volcanismMap.ZoomFactor;
            if (!volcanismMap.isOnMap(x, y))
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                EditManager editManager = volcanismMap.EditManager;
                editManager.Edit(x, y, volcanismMap);
                Rectangle area = new Rectangle((x - editManager.BrushSettings.Radius), (y - editManager.BrushSettings.Radius),
                    (2 * editManager.BrushSettings.Radius) + 1, (2 * editManager.BrushSettings.Radius) + 1);
                volcanismMap.CombineEdit(area);
                volcanismMap.DrawEdit(area);
                picBoxVolcMap.Invalidate();
            }
            toolStripStatusLabel1.Text = "(" + x.ToString() + "," + y.ToString() + ")     Value = " + volcanismMap.GetMapData(x, y).ToString();
        }

        /// <summary>
        /// Same stroke end as the other tabs, with the three volcanism thresholds shown again
        /// through ResetVolcTrackbars.
        /// </summary>
        private void picBoxVolcMap_MouseUp(object sender, MouseEventArgs e)
        {
            if (!volcanismMap.IsInitialized)
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                picBoxVolcMap.Capture = false;
                volcanismMap.EditManager.EndEdit();
                undoToolStripMenuItem.Enabled = true;
                redoToolStripMenuItem.Enabled = false;
                volcanismMap.ResetPercents();
                ResetVolcTrackbars();
                volcanismMap.CombineMaps();
                this.DocumentDirty = true;
                volcanismMap.DrawVolcanismMap(picBoxVolcMap);
            }
        }

        private void ResetVolcTrackbars()
        {
            // Same rounding as the rain trackbars: 0.456 shows as 46. Each assignment that
            // changes a value runs its handler, which keeps the order and recombines.
            miniTrackbarVolcZero.Value = (int)Math.Round(volcanismMap.VolcZeroPercent * 100);
            labelVolcZero.Text = "%" + miniTrackbarVolcZero.Value.ToString();
            miniTrackbarVolcIg.Value = (int)Math.Round(volcanismMap.IgneousPercent * 100);
            labelVolcIg.Text = "%" + miniTrackbarVolcIg.Value.ToString();
            miniTrackbarVolcanoThresh.Value = (int)Math.Round(volcanismMap.VolcanoPercent * 100);
            labelVolcanoThresh.Text = "%" + miniTrackbarVolcanoThresh.Value.ToString();
        }
        #endregion Volcanism Map

        #region Savagery Map
        // Set by buttonSetGradientCenter; the next left click on the savagery map picks the
        // gradient centre instead of painting.
        bool settingGradientCenter;

        private void tabSavage_Enter(object sender, EventArgs e)
        {
            // The centre point boxes reach the last tile of the current map.
            upDownSavHeartX.Maximum = savageryMap.Width - 1;
            upDownSavHeartY.Maximum = savageryMap.Height - 1;
            // The brush and menu items are set after the limits, as on the other map tabs.
            this.brushSettings.SetBrushSize(savageryMap.ZoomFactor);
            if (!savageryMap.IsInitialized)
            {
                this.undoToolStripMenuItem.Enabled = false;
                this.redoToolStripMenuItem.Enabled = false;
                return;
            }
            if (savageryMap.EditManager.HasUndoItems)
            {
                this.undoToolStripMenuItem.Enabled = true;
            }
            else
            {
                this.undoToolStripMenuItem.Enabled = false;
            }

            if (savageryMap.EditManager.HasRedoItems)
            {
                this.redoToolStripMenuItem.Enabled = true;
            }
            else
            {
                this.redoToolStripMenuItem.Enabled = false;
            }
            savageryMap.CombineMaps();
            savageryMap.DrawSavageryMap(picBoxSavMap);
        }

        /// <summary>
        /// Turns both items off until the next map tab's Enter handler sets them again.
        /// </summary>
        private void tabSavage_Leave(object sender, EventArgs e)
        {
            this.undoToolStripMenuItem.Enabled = false;
            this.redoToolStripMenuItem.Enabled = false;
        }

        private void groupBoxSavMap_SizeChanged(object sender, EventArgs e)
        {
            // Same stacking as the volcanism tab.
            groupBoxSavGradMap.Top = groupBoxSavMap.Bottom + 1;
            groupBoxSavNoise.Top = groupBoxSavGradMap.Bottom + 1;
        }

        /// <summary>
        /// Keeps the noise box 1 pixel under the gradient box when that box changes size.
        /// </summary>
        private void groupBoxSavGradMap_SizeChanged(object sender, EventArgs e)
        {
            groupBoxSavNoise.Top = groupBoxSavGradMap.Bottom + 1;
        }

        /// <summary>
        /// Redraws the savagery tab's initialized noise, gradient and savagery pictures at the new
        /// zoom and resizes the brush to it.
        /// </summary>
        private void comboBoxSavZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            savageryMap.ZoomFactor = comboBoxSavZoom.SelectedIndex + 1;
            if (savageryMap.NoiseMap.IsInitialized)
            {
                savageryMap.NoiseMap.DrawNoiseMap(savageryMap.ZoomFactor, picBoxSavNoise);
            }
            if (savageryMap.IsGradientInitialized)
            {
                savageryMap.DrawGradientMap(picBoxSavGradMap);
            }
            if (savageryMap.IsInitialized)
            {
                savageryMap.DrawSavageryMap(picBoxSavMap);
            }

            this.brushSettings.SetBrushSize(savageryMap.ZoomFactor);
        }

        private void comboBoxSavGradType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The type is stored and the document marked changed, but nothing is regenerated here.
            // The gradient picture changes only when buttonGenSavGradMap_Click generates it again.
            savageryMap.GradientType = comboBoxSavGradType.SelectedIndex;
            this.DocumentDirty = true;
            // Only Heart of Savagery (2) and Surrounded! (3) have a centre point.
            bool hasCenter = comboBoxSavGradType.SelectedIndex >= 2;
            upDownSavHeartX.Enabled = hasCenter;
            upDownSavHeartY.Enabled = hasCenter;
            buttonSetGradientCenter.Enabled = hasCenter;
        }

        private void upDownSavHeartX_ValueChanged(object sender, EventArgs e)
        {
            // Point is a struct returned by value, so the centre is replaced with a new Point that
            // keeps the stored Y.
            savageryMap.HeartLocation = new Point((int)upDownSavHeartX.Value, savageryMap.HeartLocation.Y);
            this.DocumentDirty = true;
        }

        private void upDownSavHeartY_ValueChanged(object sender, EventArgs e)
        {
            // Same as the X box, keeping the stored X.
            savageryMap.HeartLocation = new Point(savageryMap.HeartLocation.X, (int)upDownSavHeartY.Value);
            this.DocumentDirty = true;
        }

        /// <summary>
        /// Arms the centre pick. The cross cursor shows that the next left click on the savagery
        /// map sets the centre instead of painting.
        /// </summary>
        private void buttonSetGradientCenter_Click(object sender, EventArgs e)
        {
            settingGradientCenter = true;
            picBoxSavMap.Cursor = Cursors.Cross;
        }

        /// <summary>
        /// Generates the gradient map with the stored type and centre, then recombines and draws
        /// both the gradient and savagery pictures.
        /// </summary>
        private void buttonGenSavGradMap_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            savageryMap.GenerateGradientMap();
            savageryMap.CombineMaps();
            this.DocumentDirty = true;
            savageryMap.DrawGradientMap(picBoxSavGradMap);
            savageryMap.DrawSavageryMap(picBoxSavMap);
            Cursor = Cursors.Arrow;
        }

        private void miniTrackbarSavGradWeight_ValueChanged(object sender, EventArgs e)
        {
            savageryMap.GradientWeight = miniTrackbarSavGradWeight.Value;
            labelSavGradWeight.Text = "" + miniTrackbarSavGradWeight.Value.ToString();
            // The gradient weight recombines only once a gradient map exists.
            if (savageryMap.IsGradientInitialized)
            {
                savageryMap.CombineMaps();
                this.DocumentDirty = true;
                savageryMap.DrawSavageryMap(picBoxSavMap);
            }
        }

        /// <summary>
        /// The noise weight recombines only once the savagery noise field exists.
        /// </summary>
        private void miniTrackbarSavNoiseWeight_ValueChanged(object sender, EventArgs e)
        {
            savageryMap.NoiseWeight = miniTrackbarSavNoiseWeight.Value;
            labelSavNoiseWeight.Text = "Weight = " + miniTrackbarSavNoiseWeight.Value.ToString();
            if (savageryMap.NoiseMap.IsInitialized)
            {
                savageryMap.CombineMaps();
                this.DocumentDirty = true;
                savageryMap.DrawSavageryMap(picBoxSavMap);
            }
        }

        /// <summary>
        /// Regenerates an existing savagery noise field at the new feature size, then recombines
        /// and redraws.
        /// </summary>
        private void miniTrackbarSavNoiseSize_ValueChanged(object sender, EventArgs e)
        {
            savageryMap.NoiseMap.FeatureSize = miniTrackbarSavNoiseSize.Value;
            labelSavNoiseSize.Text = "Feature Size = " + miniTrackbarSavNoiseSize.Value.ToString();
            if (savageryMap.NoiseMap.IsInitialized)
            {
                savageryMap.NoiseMap.GenerateNoiseMap();
                savageryMap.CombineMaps();
                this.DocumentDirty = true;
                savageryMap.NoiseMap.DrawNoiseMap(savageryMap.ZoomFactor, picBoxSavNoise);
                savageryMap.DrawSavageryMap(picBoxSavMap);
            }
        }

        /// <summary>
        /// Regenerates an existing savagery noise field with the new smoothness, then recombines
        /// and redraws.
        /// </summary>
        private void miniTrackbarSavNoiseSmoothness_ValueChanged(object sender, EventArgs e)
        {
            savageryMap.NoiseMap.Smoothness = miniTrackbarSavNoiseSmoothness.Value;
            labelSavNoiseSmoothness.Text = "Smoothness = " + miniTrackbarSavNoiseSmoothness.Value.ToString();
            if (savageryMap.NoiseMap.IsInitialized)
            {
                savageryMap.NoiseMap.GenerateNoiseMap();
                savageryMap.CombineMaps();
                this.DocumentDirty = true;
                savageryMap.NoiseMap.DrawNoiseMap(savageryMap.ZoomFactor, picBoxSavNoise);
                savageryMap.DrawSavageryMap(picBoxSavMap);
            }
        }

        /// <summary>
        /// Makes a new savagery noise field, whether or not one exists yet, then recombines and
        /// redraws.
        /// </summary>
        private void buttonGenSavNoiseMap_Click(object sender, EventArgs e)
        {
            savageryMap.NoiseMap.ScrambleInputFields();
            savageryMap.NoiseMap.GenerateNoiseMap();
            savageryMap.CombineMaps();
            this.DocumentDirty = true;
            savageryMap.NoiseMap.DrawNoiseMap(savageryMap.ZoomFactor, picBoxSavNoise);
            savageryMap.DrawSavageryMap(picBoxSavMap);
        }

        /// <summary>
        /// Starts a drag of the savagery noise field by recording the press point.
        /// </summary>
        private void picBoxSavNoise_MouseDown(object sender, MouseEventArgs e)
        {
            if (!savageryMap.NoiseMap.IsInitialized)
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                oldMouseLoc = new Point(e.X, e.Y);
            }
        }

        /// <summary>
        /// Same drag as the rain noise field, redrawing the savagery noise and savagery map on
        /// every move.
        /// </summary>
        private void picBoxSavNoise_MouseMove(object sender, MouseEventArgs e)
        {
            if (!savageryMap.NoiseMap.IsInitialized)
            {
                return;
            }
            if (picBoxSavNoise.Capture)
            {
                if (e.Button == MouseButtons.Left)
                {
                    OffsetNoiseMapByMouse(e, savageryMap.NoiseMap);
                    savageryMap.NoiseMap.DrawNoiseMap(savageryMap.ZoomFactor, picBoxSavNoise);
                    savageryMap.CombineMaps();
                    savageryMap.DrawSavageryMap(picBoxSavMap);
                    picBoxSavNoise.Invalidate();
                    picBoxSavMap.Invalidate();
                    picBoxSavNoise.Update();
                    picBoxSavMap.Update();
                }
            }
        }

        private void miniTrackbarSavBenign_ValueChanged(object sender, EventArgs e)
        {
            savageryMap.BenignPercent = miniTrackbarSavBenign.Value * .01;
            labelSavBenign.Text = "%" + miniTrackbarSavBenign.Value.ToString();
            // Keeps benign <= neutral; the neutral handler recombines after a crossing.
            if (savageryMap.BenignPercent > savageryMap.SavagePercent)
            {
                miniTrackbarSavNeutral.Value = miniTrackbarSavBenign.Value;
                return;
            }
            if (savageryMap.IsInitialized)
            {
                savageryMap.CombineMaps();
                this.DocumentDirty = true;
                savageryMap.DrawSavageryMap(picBoxSavMap);
            }
        }

        private void miniTrackbarSavNeutral_ValueChanged(object sender, EventArgs e)
        {
            // The neutral trackbar sets the savage threshold: tiles above it are savage.
            savageryMap.SavagePercent = miniTrackbarSavNeutral.Value * .01;
            labelSavNeutral.Text = "%" + miniTrackbarSavNeutral.Value.ToString();
            if (savageryMap.SavagePercent < savageryMap.BenignPercent)
            {
                miniTrackbarSavBenign.Value = miniTrackbarSavNeutral.Value;
                return;
            }
            if (savageryMap.IsInitialized)
            {
                savageryMap.CombineMaps();
                this.DocumentDirty = true;
                savageryMap.DrawSavageryMap(picBoxSavMap);
            }
        }

        private void picBoxSavMap_MouseDown(object sender, MouseEventArgs e)
        {
            // This check comes before the pick, so picking a centre also needs an initialized
            // savagery map.
            if (!savageryMap.IsInitialized)
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                // An armed pick takes this click as the centre point; the boxes' handlers store
                // it and MouseUp disarms the pick.
                if (settingGradientCenter)
                {
                    // Pixel over zoom gives the tile, so pixel 200 at zoom 2 sets 100.
                    upDownSavHeartX.Value = e.Location.X / savageryMap.ZoomFactor;
                    upDownSavHeartY.Value = e.Location.Y / savageryMap.ZoomFactor;
                    return;
                }
                picBoxSavMap.Capture = true;
                EditManager editManager = savageryMap.EditManager;
                int x;
                int y;
                x = e.Location.X / savageryMap.ZoomFactor;
                y = e.Location.Y / savageryMap.ZoomFactor;

                editManager.BeginEdit(this.brushSettings);
                editManager.Edit(x, y, savageryMap);
                Rectangle area = new Rectangle((x - editManager.BrushSettings.Radius), (y - editManager.BrushSettings.Radius),
                    (2 * editManager.BrushSettings.Radius) + 1, (2 * editManager.BrushSettings.Radius) + 1);
                savageryMap.CombineEdit(area);
                savageryMap.DrawEdit(area);
                picBoxSavMap.Invalidate();
            }
        }

        /// <summary>
        /// Same stroke continuation and status readout as the rain tab. During an armed pick no
        /// stroke was begun, but a drag with the left button still paints through the EditManager
        /// here.
        /// </summary>
        private void picBoxSavMap_MouseMove(object sender, MouseEventArgs e)
        {
            if (!savageryMap.IsInitialized)
            {
                return;
            }
            int x;
            int y;
            x = e.Location.X / savageryMap.ZoomFactor;
            y = e.Location.Y / savageryMap.ZoomFactor;
            if (!savageryMap.isOnMap(x, y))
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                EditManager editManager = savageryMap.EditManager;
                editManager.Edit(x, y, savageryMap);
                Rectangle area = new Rectangle((x - editManager.BrushSettings.Radius), (y - editManager.BrushSettings.Radius),
                    (2 * editManager.BrushSettings.Radius) + 1, (2 * editManager.BrushSettings.Radius) + 1);
                savageryMap.CombineEdit(area);
                savageryMap.DrawEdit(area);
                picBoxSavMap.Invalidate();
            }
            toolStripStatusLabel1.Text = "(" + x.ToString() + "," + y.ToString() + ")     Value = " + savageryMap.GetMapData(x, y).ToString();
        }

        private void picBoxSavMap_MouseUp(object sender, MouseEventArgs e)
        {
            if (!savageryMap.IsInitialized)
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                // The pick's click began no edit, so MouseUp only disarms it and skips EndEdit and
                // the recombine.
                if (settingGradientCenter)
                {
                    settingGradientCenter = false;
                    picBoxSavMap.Cursor = Cursors.Default;
                    return;
                }
                // From here on, this is the same stroke end as the other tabs, with the two
                // savagery thresholds shown again through ResetSavTrackbars.
                picBoxSavMap.Capture = false;
                savageryMap.EditManager.EndEdit();
                undoToolStripMenuItem.Enabled = true;
                redoToolStripMenuItem.Enabled = false;
                savageryMap.ResetPercents();
                ResetSavTrackbars();
                savageryMap.CombineMaps();
                this.DocumentDirty = true;
                savageryMap.DrawSavageryMap(picBoxSavMap);
            }
        }

        private void ResetSavTrackbars()
        {
            // Same rounding as the rain trackbars: 0.456 shows as 46.
            miniTrackbarSavBenign.Value = (int)Math.Round(savageryMap.BenignPercent * 100);
            labelSavBenign.Text = "%" + miniTrackbarSavBenign.Value.ToString();
            miniTrackbarSavNeutral.Value = (int)Math.Round(savageryMap.SavagePercent * 100);
            labelSavNeutral.Text = "%" + miniTrackbarSavNeutral.Value.ToString();
        }
        #endregion Savagery Map
    }
}
