/*
 * Connects the main window's world_gen param sets to this program's painted maps. It covers
 * opening and saving the file; picking, creating and deleting param sets; setting their map size;
 * attaching the program's maps as pre-set maps; and drawing a biome preview. Nearly every handler
 * works on worldGenFileManager.CurrentParamSet and then calls ColorizeControls and
 * SyncParameterSetToUI, so tag colors, size combos, pre-set labels and PW checkboxes follow the
 * set's flags. Attaching a map checks the aspect ratio, sets the using flags, zeroes clashing
 * rejection parameters, and exports the map shrunk to the set's size in game units. Syncing sets
 * checkboxes and combo boxes, so their change handlers can fire from code; each PW handler returns
 * at once when its box already matches its flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PerfectWorldDF
{
    public partial class Form1 : Form
    {
        // This function zeroes the rejection parameters that conflict with the preset maps.
        void SetRejectionParameters()
        {
            // Set any rejection parameters that could potentially conflict with this map
            // to zero.
            foreach (TagControl tc in worldGenFileManager.TagControls)
            {
                // Each tag control stores TagIndex, its position in worldGenFileManager.Tags. The
                // tag, not the control, holds the category and map association tested below, so
                // the two lists must stay in step.
                WorldGenTag tag = worldGenFileManager.Tags[tc.TagIndex];

                // Only Rejection tags are zeroed. Generation and general tags keep their values
                // even when a pre-set map covers their field.
                if (tag.Category != WorldGenCategory.Rejection)
                    continue;

                // The six tests are independent, but a tag has one MapAssociation, so at most one
                // fires per tag. The using...Map flags are true for a map attached from this
                // program as well, because each PW checkbox handler sets both flags. Example: with
                // usingRainMap true, every argument of each Rainfall rejection tag becomes 0,
                // while Elevation rejection tags stay unless usingElevMap is also true.
                if (worldGenFileManager.CurrentParamSet.usingElevMap && tag.MapAssociation == MapType.Elevation)
                {
                    foreach (ArgumentControl ac in tc.ArgumentControls)
                    {
                        // Setting Value raises ValueChanged when the value actually changes. It
                        // throws ArgumentOutOfRangeException if 0 lies outside the control's
                        // Minimum..Maximum, so the range of every rejection argument tied to a map
                        // must include 0.
                        ac.NumericUpDown.Value = 0;
                    }
                }

                if (worldGenFileManager.CurrentParamSet.usingRainMap && tag.MapAssociation == MapType.Rainfall)
                {
                    foreach (ArgumentControl ac in tc.ArgumentControls)
                    {
                        ac.NumericUpDown.Value = 0;
                    }
                }

                // No handler in this class sets usingTemperatureMap, and there is no PW
                // temperature checkbox, so this branch acts on whatever value the param set
                // already holds.
                if (worldGenFileManager.CurrentParamSet.usingTemperatureMap && tag.MapAssociation == MapType.Temperature)
                {
                    foreach (ArgumentControl ac in tc.ArgumentControls)
                    {
                        ac.NumericUpDown.Value = 0;
                    }
                }

                if (worldGenFileManager.CurrentParamSet.usingDrainMap && tag.MapAssociation == MapType.Drainage)
                {
                    foreach (ArgumentControl ac in tc.ArgumentControls)
                    {
                        ac.NumericUpDown.Value = 0;
                    }
                }

                if (worldGenFileManager.CurrentParamSet.usingVolcMap && tag.MapAssociation == MapType.Volcanism)
                {
                    foreach (ArgumentControl ac in tc.ArgumentControls)
                    {
                        ac.NumericUpDown.Value = 0;
                    }
                }

                if (worldGenFileManager.CurrentParamSet.usingSavMap && tag.MapAssociation == MapType.Savagery)
                {
                    foreach (ArgumentControl ac in tc.ArgumentControls)
                    {
                        ac.NumericUpDown.Value = 0;
                    }
                }
            }

        }


        // This function colorizes and decolorizes parameters based on preset maps.
        void ColorizeControls()
        {
            // Change the color of each argument control to reflect whether or not
            // it is pertinent to the currently selected preset map.
            Color highlight = Color.OrangeRed;

            // Every tag control is recolored on each call. Arguments whose map was just attached
            // turn to the highlight, and arguments whose map was removed go back to the window
            // color. Calling this after any change to the using flags keeps the colors matched to
            // the current set.
            foreach (TagControl tc in worldGenFileManager.TagControls)
            {
                WorldGenTag tag = worldGenFileManager.Tags[tc.TagIndex];

                // General tags are skipped and keep whatever color they have. Only Generation and
                // Rejection tags are tied to a field map here.
                if (tag.Category != WorldGenCategory.Generation &&
                    tag.Category != WorldGenCategory.Rejection)
                    continue;

                // Each block both paints and unpaints: the highlight when the set uses the map for
                // this tag's association, SystemColors.Window otherwise. A tag whose association
                // is none of the six keeps its current color. Example: after a size change clears
                // usingDrainMap, every Drainage argument returns to the window color.
                if (tag.MapAssociation == MapType.Elevation)
                {
                    if (worldGenFileManager.CurrentParamSet.usingElevMap)
                    {
                        foreach (ArgumentControl ac in tc.ArgumentControls)
                        {
                            ac.Color = highlight;
                        }
                    }
                    else
                    {
                        foreach (ArgumentControl ac in tc.ArgumentControls)
                        {
                            ac.Color = SystemColors.Window;
                        }
                    }
                }

                if (tag.MapAssociation == MapType.Rainfall)
                {
                    if (worldGenFileManager.CurrentParamSet.usingRainMap)
                    {
                        foreach (ArgumentControl ac in tc.ArgumentControls)
                        {
                            ac.Color = highlight;
                        }
                    }
                    else
                    {
                        foreach (ArgumentControl ac in tc.ArgumentControls)
                        {
                            ac.Color = SystemColors.Window;
                        }
                    }
                }

                if (tag.MapAssociation == MapType.Temperature)
                {
                    // Temperature follows the same rule as the other fields, even though no PW
                    // checkbox exists for it.
                    if (worldGenFileManager.CurrentParamSet.usingTemperatureMap)
                    {
                        foreach (ArgumentControl ac in tc.ArgumentControls)
                        {
                            ac.Color = highlight;
                        }
                    }
                    else
                    {
                        foreach (ArgumentControl ac in tc.ArgumentControls)
                        {
                            ac.Color = SystemColors.Window;
                        }
                    }
                }

                if (tag.MapAssociation == MapType.Drainage)
                {
                    if (worldGenFileManager.CurrentParamSet.usingDrainMap)
                    {
                        foreach (ArgumentControl ac in tc.ArgumentControls)
                        {
                            ac.Color = highlight;
                        }
                    }
                    else
                    {
                        foreach (ArgumentControl ac in tc.ArgumentControls)
                        {
                            ac.Color = SystemColors.Window;
                        }
                    }
                }

                if (tag.MapAssociation == MapType.Volcanism)
                {
                    if (worldGenFileManager.CurrentParamSet.usingVolcMap)
                    {
                        foreach (ArgumentControl ac in tc.ArgumentControls)
                        {
                            ac.Color = highlight;
                        }
                    }
                    else
                    {
                        foreach (ArgumentControl ac in tc.ArgumentControls)
                        {
                            ac.Color = SystemColors.Window;
                        }
                    }
                }

                if (tag.MapAssociation == MapType.Savagery)
                {
                    if (worldGenFileManager.CurrentParamSet.usingSavMap)
                    {
                        foreach (ArgumentControl ac in tc.ArgumentControls)
                        {
                            ac.Color = highlight;
                        }
                    }
                    else
                    {
                        foreach (ArgumentControl ac in tc.ArgumentControls)
                        {
                            ac.Color = SystemColors.Window;
                        }
                    }
                }


            }
        }

        // This function shows the current param set's map size and preset maps in the UI.
        void SyncParameterSetToUI()
        {
            // Sync the X and Y dimensions
            for (int i = 0; i < worldGenFileManager.DimensionTag.ArgumentList[0].ItemList.Count; i++)
            {
                // The loop bound comes from argument 0's item list, while the same i also reads
                // argument 1's list. Argument 1 therefore needs at least as many items as argument
                // 0. A combo box moves only when an item's Value equals the set's size; with no
                // match it keeps its old selection. Combo indexes are taken to be item indexes, so
                // both combos must list their sizes in the tag's item order.
                if (worldGenFileManager.DimensionTag.ArgumentList[0].ItemList[i].Value == worldGenFileManager.CurrentParamSet.SizeX)
                    comboBoxMapSizeX.SelectedIndex = i;

                // Setting SelectedIndex to a different index raises SelectedIndexChanged, so a
                // size handler can run in the middle of this sync.
                if (worldGenFileManager.DimensionTag.ArgumentList[1].ItemList[i].Value == worldGenFileManager.CurrentParamSet.SizeY)
                    comboBoxMapSizeY.SelectedIndex = i;
            }

            // The PW flag is tested first, so a map attached from this program shows "USING PW"
            // even though usingElevMap is also true. "YES" means the set holds a map without the
            // PW flag. Examples are a map that came with the set, or one kept after the PW box was
            // unchecked.
            if (worldGenFileManager.CurrentParamSet.usingPWElevMap)
            {
                labelPreSetElev.BackColor = Color.PaleGreen;
                labelPreSetElev.Text = "USING PW";
                // Checked is set to agree with the PW flag. If this changes the box,
                // CheckedChanged runs, but the handler's first test finds the box equal to the
                // flag and returns, so syncing never re-attaches or re-exports a map.
                checkBoxPWElevMap.Checked = true;
            }
            else if (worldGenFileManager.CurrentParamSet.usingElevMap)
            {
                labelPreSetElev.BackColor = Color.PaleGreen;
                labelPreSetElev.Text = "YES";
                checkBoxPWElevMap.Checked = false;
            }
            else
            {
                labelPreSetElev.BackColor = Color.OrangeRed;
                labelPreSetElev.Text = "NO";
                checkBoxPWElevMap.Checked = false;
            }

            if (worldGenFileManager.CurrentParamSet.usingPWRainMap)
            {
                labelPreSetRain.BackColor = Color.PaleGreen;
                labelPreSetRain.Text = "USING PW";
                checkBoxPWRainfallMap.Checked = true;
            }
            else if (worldGenFileManager.CurrentParamSet.usingRainMap)
            {
                labelPreSetRain.BackColor = Color.PaleGreen;
                labelPreSetRain.Text = "YES";
                checkBoxPWRainfallMap.Checked = false;
            }
            else
            {
                labelPreSetRain.BackColor = Color.OrangeRed;
                labelPreSetRain.Text = "NO";
                checkBoxPWRainfallMap.Checked = false;
            }


            // Temperature shows only YES or NO, as there is no PW temperature checkbox to reflect.
            if (worldGenFileManager.CurrentParamSet.usingTemperatureMap)
            {
                labelPreSetTemp.BackColor = Color.PaleGreen;
                labelPreSetTemp.Text = "YES";
            }
            else
            {
                labelPreSetTemp.BackColor = Color.OrangeRed;
                labelPreSetTemp.Text = "NO";
            }



            if (worldGenFileManager.CurrentParamSet.usingPWDrainMap)
            {
                labelPreSetDrain.BackColor = Color.PaleGreen;
                labelPreSetDrain.Text = "USING PW";
                checkBoxPWDrainMap.Checked = true;
            }
            else if (worldGenFileManager.CurrentParamSet.usingDrainMap)
            {
                labelPreSetDrain.BackColor = Color.PaleGreen;
                labelPreSetDrain.Text = "YES";
                checkBoxPWDrainMap.Checked = false;
            }
            else
            {
                labelPreSetDrain.BackColor = Color.OrangeRed;
                labelPreSetDrain.Text = "NO";
                checkBoxPWDrainMap.Checked = false;
            }


            if (worldGenFileManager.CurrentParamSet.usingPWVolcMap)
            {
                labelPreSetVolc.BackColor = Color.PaleGreen;
                labelPreSetVolc.Text = "USING PW";
                checkBoxPWVolcMap.Checked = true;
            }
            else if (worldGenFileManager.CurrentParamSet.usingVolcMap)
            {
                labelPreSetVolc.BackColor = Color.PaleGreen;
                labelPreSetVolc.Text = "YES";
                checkBoxPWVolcMap.Checked = false;
            }
            else
            {
                labelPreSetVolc.BackColor = Color.OrangeRed;
                labelPreSetVolc.Text = "NO";
                checkBoxPWVolcMap.Checked = false;
            }


            if (worldGenFileManager.CurrentParamSet.usingPWSavMap)
            {
                labelPreSetSav.BackColor = Color.PaleGreen;
                labelPreSetSav.Text = "USING PW";
                checkBoxPWSavMap.Checked = true;
            }
            else if (worldGenFileManager.CurrentParamSet.usingSavMap)
            {
                labelPreSetSav.BackColor = Color.PaleGreen;
                labelPreSetSav.Text = "YES";
                checkBoxPWSavMap.Checked = false;
            }
            else
            {
                labelPreSetSav.BackColor = Color.OrangeRed;
                labelPreSetSav.Text = "NO";
                checkBoxPWSavMap.Checked = false;
            }

        }

        void comboBoxMapSizeY_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both old sizes are saved so a refusal can restore the set exactly. Only SizeY can
            // change in this handler, but both are written back.
            int sizeX = worldGenFileManager.CurrentParamSet.SizeX;
            int sizeY = worldGenFileManager.CurrentParamSet.SizeY;


            // Indexes 0 to 4 give 17, 33, 65, 129 or 257, each 2^n+1, so GetMapAspectRatio yields
            // exact ratios. Any other index, such as -1 with nothing selected, matches no case and
            // leaves SizeY unchanged, which the next test then treats as no change.
            switch (comboBoxMapSizeY.SelectedIndex)
            {
                case 0: worldGenFileManager.CurrentParamSet.SizeY = 17; break;
                case 1: worldGenFileManager.CurrentParamSet.SizeY = 33; break;
                case 2: worldGenFileManager.CurrentParamSet.SizeY = 65; break;
                case 3: worldGenFileManager.CurrentParamSet.SizeY = 129; break;
                case 4: worldGenFileManager.CurrentParamSet.SizeY = 257; break;
            }

            // Nothing is cleared when the size stays the same. Example: SizeY is 129 and index 4
            // is picked, giving 257, so the block below runs.
            if (sizeY != worldGenFileManager.CurrentParamSet.SizeY)
            {
                // The question is asked only when some pre-set map is attached. With none
                // attached, the size change goes straight to the clearing below, which then has
                // nothing to discard.
                if (worldGenFileManager.CurrentParamSet.usingElevMap ||
                    worldGenFileManager.CurrentParamSet.usingRainMap ||
                    worldGenFileManager.CurrentParamSet.usingTemperatureMap ||
                    worldGenFileManager.CurrentParamSet.usingDrainMap ||
                    worldGenFileManager.CurrentParamSet.usingVolcMap ||
                    worldGenFileManager.CurrentParamSet.usingSavMap)
                {
                    DialogResult dr =
                       MessageBox.Show("Changing the map size will delete any pre-set map " +
                                "data associated with this param set. Is that OK?",
                                "Changing Map Size",
                                MessageBoxButtons.YesNo);

                    // Any answer but Yes restores the saved sizes. SyncParameterSetToUI then puts
                    // the combo back on the stored size's item.
                    if (dr != DialogResult.Yes)
                    {
                        worldGenFileManager.CurrentParamSet.SizeX = sizeX;
                        worldGenFileManager.CurrentParamSet.SizeY = sizeY;
                        SyncParameterSetToUI();
                        return;
                    }





                }

                // Each using flag is cleared before its checkbox. The CheckedChanged handler then
                // finds the box already equal to the flag and returns without acting. The maps
                // themselves are set to null, as the dialog warns; each was shrunk to the old
                // size.
                worldGenFileManager.CurrentParamSet.usingElevMap = false;
                worldGenFileManager.CurrentParamSet.usingPWElevMap = false;
                checkBoxPWElevMap.Checked = false;
                worldGenFileManager.CurrentParamSet.elevationMap = null;

                worldGenFileManager.CurrentParamSet.usingRainMap = false;
                worldGenFileManager.CurrentParamSet.usingPWRainMap = false;
                checkBoxPWRainfallMap.Checked = false;
                worldGenFileManager.CurrentParamSet.rainfallMap = null;

                worldGenFileManager.CurrentParamSet.usingDrainMap = false;
                worldGenFileManager.CurrentParamSet.usingPWDrainMap = false;
                checkBoxPWDrainMap.Checked = false;
                worldGenFileManager.CurrentParamSet.drainageMap = null;

                worldGenFileManager.CurrentParamSet.usingVolcMap = false;
                worldGenFileManager.CurrentParamSet.usingPWVolcMap = false;
                checkBoxPWVolcMap.Checked = false;
                worldGenFileManager.CurrentParamSet.volcanismMap = null;

                worldGenFileManager.CurrentParamSet.usingSavMap = false;
                worldGenFileManager.CurrentParamSet.usingPWSavMap = false;
                checkBoxPWSavMap.Checked = false;
                worldGenFileManager.CurrentParamSet.savageryMap = null;

                // Temperature has no PW flag or checkbox, so only its using flag and map are
                // cleared.
                worldGenFileManager.CurrentParamSet.usingTemperatureMap = false;
                worldGenFileManager.CurrentParamSet.temperatureMap = null;
            }

            // Recoloring and syncing run on every path that reaches here, including when the size
            // did not change.
            ColorizeControls();
            SyncParameterSetToUI();
        }

        void comboBoxMapSizeX_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Follows the same steps as the Y handler but for SizeX. Example: SizeX is 129, index
            // 4 is chosen, usingRainMap is true and the answer is No. SizeX returns to 129 and the
            // rainfall map is kept.
            int sizeX = worldGenFileManager.CurrentParamSet.SizeX;
            int sizeY = worldGenFileManager.CurrentParamSet.SizeY;

            switch (comboBoxMapSizeX.SelectedIndex)
            {
                case 0: worldGenFileManager.CurrentParamSet.SizeX = 17; break;
                case 1: worldGenFileManager.CurrentParamSet.SizeX = 33; break;
                case 2: worldGenFileManager.CurrentParamSet.SizeX = 65; break;
                case 3: worldGenFileManager.CurrentParamSet.SizeX = 129; break;
                case 4: worldGenFileManager.CurrentParamSet.SizeX = 257; break;
            }

            if (sizeX != worldGenFileManager.CurrentParamSet.SizeX)
            {
                if (worldGenFileManager.CurrentParamSet.usingElevMap ||
                    worldGenFileManager.CurrentParamSet.usingRainMap ||
                    worldGenFileManager.CurrentParamSet.usingTemperatureMap ||
                    worldGenFileManager.CurrentParamSet.usingDrainMap ||
                    worldGenFileManager.CurrentParamSet.usingVolcMap ||
                    worldGenFileManager.CurrentParamSet.usingSavMap)
                {
                    DialogResult dr =
                       MessageBox.Show("Changing the map size will delete any pre-set map " +
                                "data associated with this param set. Is that OK?",
                                "Changing Map Size",
                                MessageBoxButtons.YesNo);

                    if (dr != DialogResult.Yes)
                    {
                        worldGenFileManager.CurrentParamSet.SizeX = sizeX;
                        worldGenFileManager.CurrentParamSet.SizeY = sizeY;
                        SyncParameterSetToUI();
                        return;
                    }





                }

                // The clearing matches the Y handler, flag before checkbox, for the same reason.
                worldGenFileManager.CurrentParamSet.usingElevMap = false;
                worldGenFileManager.CurrentParamSet.usingPWElevMap = false;
                checkBoxPWElevMap.Checked = false;
                worldGenFileManager.CurrentParamSet.elevationMap = null;

                worldGenFileManager.CurrentParamSet.usingRainMap = false;
                worldGenFileManager.CurrentParamSet.usingPWRainMap = false;
                checkBoxPWRainfallMap.Checked = false;
                worldGenFileManager.CurrentParamSet.rainfallMap = null;

                worldGenFileManager.CurrentParamSet.usingDrainMap = false;
                worldGenFileManager.CurrentParamSet.usingPWDrainMap = false;
                checkBoxPWDrainMap.Checked = false;
                worldGenFileManager.CurrentParamSet.drainageMap = null;

                worldGenFileManager.CurrentParamSet.usingVolcMap = false;
                worldGenFileManager.CurrentParamSet.usingPWVolcMap = false;
                checkBoxPWVolcMap.Checked = false;
                worldGenFileManager.CurrentParamSet.volcanismMap = null;

                worldGenFileManager.CurrentParamSet.usingSavMap = false;
                worldGenFileManager.CurrentParamSet.usingPWSavMap = false;
                checkBoxPWSavMap.Checked = false;
                worldGenFileManager.CurrentParamSet.savageryMap = null;

                worldGenFileManager.CurrentParamSet.usingTemperatureMap = false;
                worldGenFileManager.CurrentParamSet.temperatureMap = null;
            }

            ColorizeControls();
            SyncParameterSetToUI();
        }

        void comboBoxParamSetName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo index doubles as the ParamSets index. This holds because every place here
            // that fills the combo adds titles in ParamSets order.
            worldGenFileManager.CurrentParamSet = worldGenFileManager.ParamSets[comboBoxParamSetName.SelectedIndex];
            // Recoloring and syncing follow the switch, so tag colors, size combos and pre-set
            // labels show the newly current set.
            ColorizeControls();
            SyncParameterSetToUI();
        }

        void comboBoxParamSetName_Leave(object sender, EventArgs e)
        {
        }

        void buttonDeleteParamSet_Click(object sender, EventArgs e)
        {
            // The current set's title is put into the question as it stands.
            DialogResult dr =
                   MessageBox.Show("Are you sure you would like to delete the " +
                            "param set named " + worldGenFileManager.CurrentParamSet.Title + "?",
                            "Delete", MessageBoxButtons.YesNo);

            if (dr == DialogResult.No) return;


            // The count check comes after the confirmation, so a user deleting the only set is
            // asked first and then refused. At least one set must remain, since these handlers
            // read CurrentParamSet and select the first title.
            if (worldGenFileManager.ParamSets.Count == 1)
            {
                MessageBox.Show("Deleting the last parameter set is not allowed.");
                return;
            }

            worldGenFileManager.DeleteCurrentParamSet();

            // The list is rebuilt from ParamSets rather than removing one item, which keeps combo
            // order equal to ParamSets order.
            comboBoxParamSetName.Items.Clear();
            foreach (ParamSet ps in worldGenFileManager.ParamSets)
            {
                comboBoxParamSetName.Items.Add(ps.Title);
            }

            // Setting Text to a string that is one of the items selects that item. This raises
            // SelectedIndexChanged, which makes the first set current before the calls below
            // refresh the UI.
            comboBoxParamSetName.Text = (string)comboBoxParamSetName.Items[0];
            ColorizeControls();
            SyncParameterSetToUI();
        }

        void buttonTestMaps_Click(object sender, EventArgs e)
        {
         }

        // The world_gen file last imported or exported, where Export writes; null until then.
        string worldGenFileName;

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            // The filter lists .txt first, so the dialog opens on world_gen text files with All
            // files as the second choice.
            ofd.Filter = "world_gen files (*.txt)|*.txt|All files (*.*)|*.*";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // Nothing is read when the dialog is cancelled.
                ImportWorldGenFile(ofd.FileName);
            }
        }

        /// <summary>
        /// Reads the file's param sets, enables the param set controls, lists the sets and shows the
        /// first.
        /// </summary>
        void ImportWorldGenFile(string fileName)
        {
            // If ReadFile throws, the lines after it do not run, so worldGenFileName and the
            // controls keep their earlier state.
            worldGenFileManager.ReadFile(fileName);
            worldGenFileName = fileName;
            // These controls are enabled once a file has been read, making the loaded param sets
            // editable.
            tabControl2.Enabled = true;
            comboBoxParamSetName.Enabled = true;
            buttonDeleteParamSet.Enabled = true;

            comboBoxParamSetName.Items.Clear();
            // ParamSets must not be empty here, since index 0 is selected right after the list is
            // filled.
            foreach (ParamSet ps in worldGenFileManager.ParamSets)
            {
                comboBoxParamSetName.Items.Add(ps.Title);
            }
            // Selecting raises SelectedIndexChanged, which colorizes and syncs the UI.
            comboBoxParamSetName.SelectedIndex = 0;
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With no file name yet, Save behaves as Save As and returns. The chosen file is
            // written and becomes the target for later saves.
            if (worldGenFileName == null)
            {
                saveAsToolStripMenuItem_Click(sender, e);
                return;
            }
            // A known name is written again without asking.
            ExportWorldGenFile(worldGenFileName);
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "world_gen files (*.txt)|*.txt|All files (*.*)|*.*";
            // The dialog proposes world_gen.txt; the user can still pick another name or folder.
            sfd.FileName = "world_gen.txt";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                ExportWorldGenFile(sfd.FileName);
            }
        }

        void ExportWorldGenFile(string fileName)
        {
            // worldGenFileName changes only after WriteFile returns, so a failed write leaves Save
            // pointing at the previous file.
            worldGenFileManager.WriteFile(fileName);
            worldGenFileName = fileName;
        }

        /// <summary>
        /// The game's sizes and the program's map sizes are both 2^n+1, so taking one off each side
        /// gives exact ratios: 257x129 and 129x65 both give 2.
        /// </summary>
        double GetMapAspectRatio(int x, int y)
        {
            // Example: the program's 257x257 maps give 256/256 = 1.0, and a set of 129x65 gives
            // 128/64 = 2.0, so they do not match. A y of 1 divides by zero, which in double math
            // gives infinity or NaN rather than an exception.
            return (double)(x - 1) / (y - 1);
        }

        void ExportElevationMap()
        {
            // The map from CopyWithSmallOceansFilled is shrunk to the set's size and then
            // converted with finalElevationMap's own thresholds. The result replaces the set's
            // elevationMap without asking.
            worldGenFileManager.CurrentParamSet.elevationMap = ElevationInGameUnits(ShrinkToParamSet(finalElevationMap.CopyWithSmallOceansFilled()));
        }

        void ExportRainfallMap()
        {
            // Rainfall follows the same order: shrink to SizeX by SizeY, then convert with
            // rainfallMap's thresholds.
            worldGenFileManager.CurrentParamSet.rainfallMap = RainfallInGameUnits(ShrinkToParamSet(rainfallMap));
        }

        void ExportDrainageMap()
        {
            // Each Export method overwrites the set's map outright. The PW checkbox handlers ask
            // before calling one when the set already holds a map for that field.
            worldGenFileManager.CurrentParamSet.drainageMap = DrainageInGameUnits(ShrinkToParamSet(drainageMap));
        }

        void ExportVolcanismMap()
        {
            worldGenFileManager.CurrentParamSet.volcanismMap = VolcanismInGameUnits(ShrinkToParamSet(volcanismMap));
        }

        void ExportSavageryMap()
        {
            worldGenFileManager.CurrentParamSet.savageryMap = SavageryInGameUnits(ShrinkToParamSet(savageryMap));
        }

        Map ShrinkToParamSet(Map map)
        {
            // The target size is the current set's SizeX and SizeY at the moment of export. Maps
            // already stored in a set are not reshrunk when that set's size later changes; the
            // size handlers null them instead.
            return Map.ShrinkMap(map, worldGenFileManager.CurrentParamSet.SizeX, worldGenFileManager.CurrentParamSet.SizeY);
        }

        // Each field's map (values 0..1) in the game's whole values: the tiles between two of the
        // program map's thresholds fill the game band between the matching edges linearly, rounded
        // down, so a tile stays in its band. A threshold past either end (-0.01 or 1.01) leaves its
        // outer band empty.
        Map ElevationInGameUnits(Map map)
        {
            // Edges and game values pair by position. Elevation below SeaLevelThreshold fills
            // 0..100, from there to TreeLineThreshold fills 100..300, and above fills 300..400.
            return BiomeMap.ToGameUnits(map,
                new double[] { 0, finalElevationMap.SeaLevelThreshold, finalElevationMap.TreeLineThreshold, 1 },
                new double[] { 0, 100, 300, 400 });
        }

        Map RainfallInGameUnits(Map map)
        {
            // Rainfall bands are 0..10 below DesertThreshold, 10..20 up to GrassThreshold, 20..66
            // up to ForestThreshold, and 66..100 above. Each edge array must be as long as its
            // value array.
            return BiomeMap.ToGameUnits(map,
                new double[] { 0, rainfallMap.DesertThreshold, rainfallMap.GrassThreshold, rainfallMap.ForestThreshold, 1 },
                new double[] { 0, 10, 20, 66, 100 });
        }

        Map DrainageInGameUnits(Map map)
        {
            // Drainage bands are 0..33 below DuneThreshold, 33..50 up to RockThreshold, 50..66 up
            // to HillsThreshold, and 66..100 above.
            return BiomeMap.ToGameUnits(map,
                new double[] { 0, drainageMap.DuneThreshold, drainageMap.RockThreshold, drainageMap.HillsThreshold, 1 },
                new double[] { 0, 33, 50, 66, 100 });
        }

        /// <summary>
        /// The middle volcanism bands put values from VolcZeroThreshold to IgneousThreshold at
        /// 1..67 and from IgneousThreshold to VolcanoThreshold at 67..100.
        /// </summary>
        Map VolcanismInGameUnits(Map map)
        {
            // Below the zero threshold is all 0 and from the volcano threshold up all 100.
            return BiomeMap.ToGameUnits(map,
                new double[] { 0, volcanismMap.VolcZeroThreshold, volcanismMap.IgneousThreshold, volcanismMap.VolcanoThreshold, 1 },
                new double[] { 0, 1, 67, 100, 100 });
        }

        Map SavageryInGameUnits(Map map)
        {
            // Savagery bands are 0..33 below BenignThreshold, 33..66 up to SavageThreshold, and
            // 66..100 above.
            return BiomeMap.ToGameUnits(map,
                new double[] { 0, savageryMap.BenignThreshold, savageryMap.SavageThreshold, 1 },
                new double[] { 0, 33, 66, 100 });
        }


        /// <summary>
        /// This is the program's own map size, set to 257 by 257 in the constructor. CreateMaps
        /// builds every map at this size, and the PW handlers compare its aspect ratio with the
        /// set's.
        /// </summary>
        int width;
        int height;

        /// <summary>
        /// Holds the param sets, the tags and their controls. Its CurrentParamSet is the set that
        /// every handler here reads and writes.
        /// </summary>
        WorldGenFileManager worldGenFileManager;
        /// <summary>
        /// Each of these four maps is built by CreateMaps around finalElevationMap.
        /// </summary>
        RainfallMap rainfallMap;
        DrainageMap drainageMap;
        VolcanismMap volcanismMap;
        SavageryMap savageryMap;
        FinalElevationMap finalElevationMap;
        BrushSettings brushSettings;
        ToolTip toolTip;

        // Where the last drag on a noise picture box was, in screen pixels.
        Point oldMouseLoc;

        // Set by every change to the painted maps, cleared when the map set is saved.
        bool DocumentDirty;

        public Form1()
        {
            InitializeComponent();
            components = new Container();
            toolTip = new ToolTip(components);

            // 257 is 2^8+1 and one of the sizes the size combos offer, so a 257x257 set matches
            // the program maps' aspect ratio.
            width = 257;
            height = 257;
            worldGenFileManager = new WorldGenFileManager();
            // The tag controls are built into the three parameter tabs before any coloring or
            // syncing, since ColorizeControls and SetRejectionParameters walk TagControls.
            worldGenFileManager.CreateTagControls(tabParamsGeneral, tabParamsMapGen, tabParamsReject, toolTip);
            // CreateMaps reads width and height, so they are set first.
            CreateMaps();
            brushSettings = new BrushSettings();

            // Each zoom handler reads brushSettings, so it must exist before these are set.
            comboBoxElevZoom.SelectedIndex = 0;
            comboBoxRainZoom.SelectedIndex = 0;
            comboBoxDrainZoom.SelectedIndex = 0;
            comboBoxVolcZoom.SelectedIndex = 0;
            comboBoxSavZoom.SelectedIndex = 0;
            comboBoxBiomeZoom.SelectedIndex = 0;
            comboBoxSavGradType.SelectedIndex = 0;
            comboBoxBrushWidth.SelectedIndex = (int)BrushSettings.BrushWidth.Small;
            // The Designer shows 70 for zero volcanism, where the map starts at 0.
            ResetVolcTrackbars();
            // The Designer turns only the angle box; its degrees box starts at 0.
            upDownWindAngle.Value = (decimal)angleBox1.AngleInDegrees;

            // The manager must already hold at least one param set here, since index 0 is selected
            // next.
            foreach (ParamSet ps in worldGenFileManager.ParamSets)
            {
                comboBoxParamSetName.Items.Add(ps.Title);
            }
            // Selecting index 0 raises SelectedIndexChanged, which makes the first set current.
            // The two calls after it sync and color once more.
            comboBoxParamSetName.SelectedIndex = 0;
            SyncParameterSetToUI();
            ColorizeControls();
            // DocumentDirty is cleared after every setup step, so the form starts with no unsaved
            // change whatever those steps set.
            DocumentDirty = false;
        }

        /// <summary>
        /// Makes new, empty maps at the program's map size, all reading the one elevation map.
        /// </summary>
        void CreateMaps()
        {
            // The elevation map is built first because each other map's constructor takes it.
            // Calling CreateMaps again replaces all five fields together, so the other maps always
            // refer to the current elevation map.
            finalElevationMap = new FinalElevationMap(width, height);
            rainfallMap = new RainfallMap(width, height, finalElevationMap);
            drainageMap = new DrainageMap(width, height, finalElevationMap);
            volcanismMap = new VolcanismMap(width, height, finalElevationMap);
            savageryMap = new SavageryMap(width, height, finalElevationMap);
        }




        void checkBoxPWElevMap_CheckedChanged(object sender, EventArgs e)
        {
           
            // The guard returns when the box already matches usingPWElevMap. This is the case
            // whenever code sets Checked to agree with the flag, as SyncParameterSetToUI and the
            // refusal paths below do, so those assignments do not repeat this handler's work.
            if (checkBoxPWElevMap.Checked == worldGenFileManager.CurrentParamSet.usingPWElevMap)
                return;

            if (checkBoxPWElevMap.Checked)
            {
                double aspectDF = GetMapAspectRatio(worldGenFileManager.CurrentParamSet.SizeX,
                    worldGenFileManager.CurrentParamSet.SizeY);
                    double aspectPW = GetMapAspectRatio(width, height);
                    // The ratios are compared exactly. Example: the program's 257x257 gives 1.0
                    // and a set of 257x129 gives 2.0, so a message is shown and the box is
                    // unchecked.
                    if (aspectDF != aspectPW)
                    {
                        MessageBox.Show("DF Param set aspect ratio must match PW aspect ratio. You must either change the map ratio of your " +
                            "PW map or change the size dimensions of your DF param set so that they match.");
                        // Unchecking raises this handler again. The flag is still false, so the
                        // guard returns at once.
                        checkBoxPWElevMap.Checked = false;
                        return;
                    }


                    // Reaching here with usingElevMap true means the set holds a map without the
                    // PW flag, for example one that came with the set or one kept after an earlier
                    // uncheck. That map is replaced only on Yes.
                    if (worldGenFileManager.CurrentParamSet.usingElevMap)
                    {
                        DialogResult dr =
                            MessageBox.Show("This param set has pre-set map data attached to it. Are " +
                                "you sure you want to discard it?",
                                "Use PW Map",
                                MessageBoxButtons.YesNo);

                        if (dr == DialogResult.No)
                        {
                            checkBoxPWElevMap.Checked = false;
                            return;
                        }
                    }   

                // Both flags are set before SetRejectionParameters, which reads usingElevMap to
                // choose the rejection tags to zero. ExportElevationMap then writes the map at the
                // set's current size.
                worldGenFileManager.CurrentParamSet.usingPWElevMap = true;
                worldGenFileManager.CurrentParamSet.usingElevMap = true;
                SetRejectionParameters();
                ExportElevationMap();
            
            }
            else
            {
                // Unchecking clears only the PW flag. usingElevMap and the exported map stay, so
                // the set keeps the map and its label changes from "USING PW" to "YES".
                worldGenFileManager.CurrentParamSet.usingPWElevMap = false;
            }

            ColorizeControls();
            SyncParameterSetToUI();
        }

        private void checkBoxPWRainfallMap_CheckedChanged(object sender, EventArgs e)
        {

            // Rainfall takes the same path as elevation: guard, aspect check, confirmation before
            // replacing a held map, both flags set, rainfall rejection tags zeroed, then export.
            if (checkBoxPWRainfallMap.Checked == worldGenFileManager.CurrentParamSet.usingPWRainMap)
                return;

            if (checkBoxPWRainfallMap.Checked)
            {
                double aspectDF = GetMapAspectRatio(worldGenFileManager.CurrentParamSet.SizeX,
                    worldGenFileManager.CurrentParamSet.SizeY);
                double aspectPW = GetMapAspectRatio(width, height);
                if (aspectDF != aspectPW)
                {
                    MessageBox.Show("DF Param set aspect ratio must match PW aspect ratio. You must either change the map ratio of your " +
                        "PW map or change the size dimensions of your DF param set so that they match.");
                    checkBoxPWRainfallMap.Checked = false;
                    return;
                }


                if (worldGenFileManager.CurrentParamSet.usingRainMap)
                {
                    DialogResult dr =
                        MessageBox.Show("This param set has pre-set map data attached to it. Are " +
                            "you sure you want to discard it?",
                            "Use PW Map",
                            MessageBoxButtons.YesNo);

                    if (dr == DialogResult.No)
                    {
                        checkBoxPWRainfallMap.Checked = false;
                        return;
                    }
                }

                worldGenFileManager.CurrentParamSet.usingPWRainMap = true;
                worldGenFileManager.CurrentParamSet.usingRainMap = true;
                SetRejectionParameters();
                ExportRainfallMap();

            }
            else
            {
                // As with elevation, unchecking keeps usingRainMap and the exported rainfall map
                // in the set.
                worldGenFileManager.CurrentParamSet.usingPWRainMap = false;
            }

            ColorizeControls();
            SyncParameterSetToUI();
        }




        private void checkBoxPWDrainMap_CheckedChanged(object sender, EventArgs e)
        {

            // Drainage repeats the elevation steps with usingPWDrainMap, usingDrainMap and
            // ExportDrainageMap.
            if (checkBoxPWDrainMap.Checked == worldGenFileManager.CurrentParamSet.usingPWDrainMap)
                return;

            if (checkBoxPWDrainMap.Checked)
            {
                double aspectDF = GetMapAspectRatio(worldGenFileManager.CurrentParamSet.SizeX,
                    worldGenFileManager.CurrentParamSet.SizeY);
                double aspectPW = GetMapAspectRatio(width, height);
                if (aspectDF != aspectPW)
                {
                    MessageBox.Show("DF Param set aspect ratio must match PW aspect ratio. You must either change the map ratio of your " +
                        "PW map or change the size dimensions of your DF param set so that they match.");
                    checkBoxPWDrainMap.Checked = false;
                    return;
                }


                if (worldGenFileManager.CurrentParamSet.usingDrainMap)
                {
                    DialogResult dr =
                        MessageBox.Show("This param set has pre-set map data attached to it. Are " +
                            "you sure you want to discard it?",
                            "Use PW Map",
                            MessageBoxButtons.YesNo);

                    if (dr == DialogResult.No)
                    {
                        checkBoxPWDrainMap.Checked = false;
                        return;
                    }
                }
                worldGenFileManager.CurrentParamSet.usingPWDrainMap = true;
                worldGenFileManager.CurrentParamSet.usingDrainMap = true;
                SetRejectionParameters();
                ExportDrainageMap();
            }
            else
            {
                worldGenFileManager.CurrentParamSet.usingPWDrainMap = false;
            }

            ColorizeControls();
            SyncParameterSetToUI();
        }

        private void checkBoxPWVolcMap_CheckedChanged(object sender, EventArgs e)
        {
            // Volcanism repeats the elevation steps. Its export uses the volcanism bands, where
            // the top band is all 100.
            if (checkBoxPWVolcMap.Checked == worldGenFileManager.CurrentParamSet.usingPWVolcMap)
                return;

            if (checkBoxPWVolcMap.Checked)
            {
                double aspectDF = GetMapAspectRatio(worldGenFileManager.CurrentParamSet.SizeX,
                    worldGenFileManager.CurrentParamSet.SizeY);
                double aspectPW = GetMapAspectRatio(width, height);
                if (aspectDF != aspectPW)
                {
                    MessageBox.Show("DF Param set aspect ratio must match PW aspect ratio. You must either change the map ratio of your " +
                        "PW map or change the size dimensions of your DF param set so that they match.");
                    checkBoxPWVolcMap.Checked = false;
                    return;
                }


                if (worldGenFileManager.CurrentParamSet.usingVolcMap)
                {
                    DialogResult dr =
                        MessageBox.Show("This param set has pre-set map data attached to it. Are " +
                            "you sure you want to discard it?",
                            "Use PW Map",
                            MessageBoxButtons.YesNo);

                    if (dr == DialogResult.No)
                    {
                        checkBoxPWVolcMap.Checked = false;
                        return;
                    }
                }
                worldGenFileManager.CurrentParamSet.usingPWVolcMap = true;
                worldGenFileManager.CurrentParamSet.usingVolcMap = true;
                SetRejectionParameters();
                ExportVolcanismMap();
            }
            else
            {
                worldGenFileManager.CurrentParamSet.usingPWVolcMap = false;
            }

            ColorizeControls();
            SyncParameterSetToUI();
        }

        private void checkBoxPWSavMap_CheckedChanged(object sender, EventArgs e)
        {
            // Savagery repeats the elevation steps with usingPWSavMap, usingSavMap and
            // ExportSavageryMap.
            if (checkBoxPWSavMap.Checked == worldGenFileManager.CurrentParamSet.usingPWSavMap)
                return;

            if (checkBoxPWSavMap.Checked)
            {
                double aspectDF = GetMapAspectRatio(worldGenFileManager.CurrentParamSet.SizeX,
                    worldGenFileManager.CurrentParamSet.SizeY);
                double aspectPW = GetMapAspectRatio(width, height);
                if (aspectDF != aspectPW)
                {
                    MessageBox.Show("DF Param set aspect ratio must match PW aspect ratio. You must either change the map ratio of your " +
                        "PW map or change the size dimensions of your DF param set so that they match.");
                    checkBoxPWSavMap.Checked = false;
                    return;
                }


                if (worldGenFileManager.CurrentParamSet.usingSavMap)
                {
                    DialogResult dr =
                        MessageBox.Show("This param set has pre-set map data attached to it. Are " +
                            "you sure you want to discard it?",
                            "Use PW Map",
                            MessageBoxButtons.YesNo);

                    if (dr == DialogResult.No)
                    {
                        checkBoxPWSavMap.Checked = false;
                        return;
                    }
                }

                worldGenFileManager.CurrentParamSet.usingPWSavMap = true;
                worldGenFileManager.CurrentParamSet.usingSavMap = true;
                SetRejectionParameters();
                ExportSavageryMap();
            }
            else
            {
                worldGenFileManager.CurrentParamSet.usingPWSavMap = false;
            }
            ColorizeControls();
            SyncParameterSetToUI();
        }




        private void comboBoxParamSetName_KeyUp(object sender, KeyEventArgs e)
        {
          

            if (e.KeyCode == Keys.Enter)
            {
                // Both sides are trimmed before comparing, so typing " Alpha " finds an existing
                // "Alpha" and selects it instead of creating a second set.
                string text = comboBoxParamSetName.Text.Trim();
                for (int i = 0; i < comboBoxParamSetName.Items.Count; i++)
                {
                    string test = (string)comboBoxParamSetName.Items[i];
                    test = test.Trim();
                    if (text == test)
                    {
                        // Selecting raises SelectedIndexChanged when the index changes, which
                        // switches the current set and refreshes the UI. The return skips the
                        // calls at the end of this handler.
                        comboBoxParamSetName.SelectedIndex = i;
                        return;
                    }
                }




                // Check to make sure that the text is valid alphanumeric only
                // A name with characters outside letters, digits, '_' and space is rejected by
                // clearing the text, with no message. An empty name passes this check.
                if (!IsValidAlphaNumeric(text))
                {
                    comboBoxParamSetName.Text = "";
                    return;
                }

                // The typed name goes into the question as it is; the new set is created only on
                // Yes.
                DialogResult dr = MessageBox.Show("Would you like to create a new " +
                        "param-set named " + text + "? All currently selected parameter " +
                        "settings will be copied to the new param-set.",
                        "Create New Param-Set", MessageBoxButtons.YesNo);

                if (dr == DialogResult.No)
                    return;


                // Create the new item here
                worldGenFileManager.AddParamSet(text);

                // The list is rebuilt from ParamSets so combo indexes keep matching ParamSets
                // indexes.
                comboBoxParamSetName.Items.Clear();
                foreach (ParamSet ps in worldGenFileManager.ParamSets)
                {
                    comboBoxParamSetName.Items.Add(ps.Title);
                }
                // The last title is set as Text, which selects that item and raises
                // SelectedIndexChanged, making that set current.
                int index = comboBoxParamSetName.Items.Count - 1;
                comboBoxParamSetName.Text = (string)comboBoxParamSetName.Items[index];
            }
            // These run after every key release that is not Enter, and after a new set is created.
            // Each Enter path that returns early skips them.
            ColorizeControls();
            SyncParameterSetToUI();
        }

        bool IsValidAlphaNumeric(string text)
        {
            for (int i = 0; i < text.Length; i++)
            {
                // Char.IsLetterOrDigit accepts any Unicode letter or digit, so a name such as
                // "Café" passes while "-" or "." fails. An empty string skips the loop and is
                // accepted.
                if (Char.IsLetterOrDigit(text[i]) == false && text[i] != '_' && text[i] != ' ')
                    return false;
            }
            return true;
        }

        void comboBoxParamSetName_KeyDown(object sender, KeyEventArgs e)
        {
            
                if (e.KeyCode == Keys.Enter)
                {
                    // SuppressKeyPress also sets Handled and keeps Enter from reaching the combo
                    // box as a key press. The Enter logic lives in the KeyUp handler.
                    e.SuppressKeyPress = true;
                }

        }

        void ClearBiomeLabels()
        {
            // Every label starts at NO. GetBiomeSource then marks at most one label per field as
            // YES.
            labelBiomeDFElev.BackColor = Color.OrangeRed;
            labelBiomeDFElev.Text = "NO";
            labelBiomeDFRain.BackColor = Color.OrangeRed;
            labelBiomeDFRain.Text = "NO";
            labelBiomeDFDrain.BackColor = Color.OrangeRed;
            labelBiomeDFDrain.Text = "NO";
            labelBiomeDFSav.BackColor = Color.OrangeRed;
            labelBiomeDFSav.Text = "NO";

            labelBiomePWElev.BackColor = Color.OrangeRed;
            labelBiomePWElev.Text = "NO";
            labelBiomePWRain.BackColor = Color.OrangeRed;
            labelBiomePWRain.Text = "NO";
            labelBiomePWDrain.BackColor = Color.OrangeRed;
            labelBiomePWDrain.Text = "NO";
            labelBiomePWSav.BackColor = Color.OrangeRed;
            labelBiomePWSav.Text = "NO";
        }

        // The biome map last built by tabBiome_Enter, and the character set its glyphs come from.
        BiomeMap biomeMap;
        Bitmap charSet;

        /// <summary>
        /// Builds the biome map for the current param set. Each field comes from the program's own
        /// map where it is initialized, else from the set's pre-set map, else from nowhere; the
        /// source taken shows YES in the table.
        /// </summary>
        private void tabBiome_Enter(object sender, EventArgs e)
        {
            ParamSet ps = worldGenFileManager.CurrentParamSet;
            // Clearing first keeps YES marks from an earlier visit off fields that now have no
            // source.
            ClearBiomeLabels();
            // Program maps are taken in the game's units, as the export gives them.
            Map elevation = GetBiomeSource(finalElevationMap.IsInitialized ? ElevationInGameUnits(finalElevationMap) : null,
                ps.usingElevMap, ps.elevationMap, labelBiomePWElev, labelBiomeDFElev);
            // Volcanism is not read, since the biome map is built from elevation, rainfall,
            // drainage and savagery. Program maps are converted without ShrinkToParamSet, so they
            // keep the program's size, while a pre-set map has the set's size.
            Map rainfall = GetBiomeSource(rainfallMap.IsInitialized ? RainfallInGameUnits(rainfallMap) : null,
                ps.usingRainMap, ps.rainfallMap, labelBiomePWRain, labelBiomeDFRain);
            Map drainage = GetBiomeSource(drainageMap.IsInitialized ? DrainageInGameUnits(drainageMap) : null,
                ps.usingDrainMap, ps.drainageMap, labelBiomePWDrain, labelBiomeDFDrain);
            Map savagery = GetBiomeSource(savageryMap.IsInitialized ? SavageryInGameUnits(savageryMap) : null,
                ps.usingSavMap, ps.savageryMap, labelBiomePWSav, labelBiomeDFSav);

            // Elevation is required. Rainfall, drainage and savagery may be null and are passed to
            // BiomeMap as they are.
            if (elevation == null)
            {
                biomeMap = null;
                // The old image is disposed before the box is cleared so its bitmap is released.
                // The null check covers a box that has never shown a map.
                if (picBoxBiomeMap.Image != null)
                    picBoxBiomeMap.Image.Dispose();
                picBoxBiomeMap.Image = null;
                toolStripStatusLabel1.Text = "No elevation map: generate one or attach a pre-set elevation map to draw the biome map.";
                return;
            }
            // The new map is kept in biomeMap so zoom changes and mouse moves reuse it without
            // rebuilding. charSet stays null until a file is loaded through buttonOpenCharSet.
            biomeMap = new BiomeMap(elevation, rainfall, drainage, savagery);
            biomeMap.DrawBiomeMap(picBoxBiomeMap, charSet, comboBoxBiomeZoom.SelectedIndex);
        }

        /// <summary>
        /// Returns the field's map in the game's units: the program's map (null when it is not
        /// initialized), else the pre-set map when the set uses one, else null, and marks the
        /// source's label.
        /// </summary>
        Map GetBiomeSource(Map pwMap, bool usingPreSet, Map preSet, Label pwLabel, Label dfLabel)
        {
            Map map;
            Label label;
            // The program's map takes precedence over a pre-set one. If both a painted rainfall
            // map and a pre-set rainfall map exist, the painted one is used and only the PW label
            // turns YES.
            if (pwMap != null)
            {
                map = pwMap;
                label = pwLabel;
            }
            else if (usingPreSet)
            {
                map = preSet;
                label = dfLabel;
            }
            else
            {
                // With neither source the field is null and both of its labels stay at NO.
                return null;
            }
            label.BackColor = Color.PaleGreen;
            label.Text = "YES";
            return map;
        }

        private void comboBoxBiomeZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // biomeMap is null before the biome tab is first entered and after a visit that found
            // no elevation; then a zoom change draws nothing.
            if (biomeMap != null)
                biomeMap.DrawBiomeMap(picBoxBiomeMap, charSet, comboBoxBiomeZoom.SelectedIndex);
        }

        private void picBoxBiomeMap_MouseMove(object sender, MouseEventArgs e)
        {
            if (biomeMap == null)
                return;
            // Pixels become cells by integer division. With CellWidth 8, pixel x 37 gives column
            // 4.
            int x = e.Location.X / biomeMap.CellWidth;
            int y = e.Location.Y / biomeMap.CellHeight;
            // Points past the map leave the status text as it was.
            if (!biomeMap.isOnMap(x, y))
                return;
            // The status line shows the cell as "(x,y)" followed by the tile's name.
            toolStripStatusLabel1.Text = "(" + x.ToString() + "," + y.ToString() + ")     " + biomeMap.GetTileName(x, y);
        }

        private void buttonOpenCharSet_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Title = "DF Character Set File";
            dialog.Filter = "Image files (*.png;*.bmp;*.gif;*.jpg)|*.png;*.bmp;*.gif;*.jpg|All files (*.*)|*.*";
            if (dialog.ShowDialog() != DialogResult.OK)
                return;
            if (!LoadCharSet(dialog.FileName))
                MessageBox.Show(dialog.FileName + " is not an image file.", "DF Character Set File");
        }

        /// <summary>
        /// Takes the image as the character set (16 × 16 glyphs in CP437 order) and shows its name.
        /// Returns false, keeping the old one, when the file is not an image.
        /// </summary>
        bool LoadCharSet(string fileName)
        {
            try
            {
                // The Bitmap constructor throws ArgumentException when it cannot read the file as
                // an image. Other exceptions are not caught here and reach the caller.
                charSet = new Bitmap(fileName);
            }
            catch (ArgumentException)
            {
                return false;
            }
            // Only the file name, without its folder, is shown.
            textBoxCharSetName.Text = System.IO.Path.GetFileName(fileName);
            return true;
        }



    }
}
