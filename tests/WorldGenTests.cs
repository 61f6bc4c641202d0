/*
 * These tests cover reading and writing world_gen parameter files through Form1 and
 * WorldGenFileManager. The helpers write temporary input files and compare two lists of parameter
 * sets tag by tag. One test imports a two-set file, exports it and reads it back into a new
 * manager. Another exports a generated savagery map and checks where each value lands. The last
 * adds a copied set and deletes it again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PerfectWorldDF.Tests
{
    public class WorldGenTests
    {
        /// <summary>
        /// Path.GetTempFileName creates an empty file, and its contents are then replaced with the
        /// given lines.
        /// </summary>
        static string TempFile(params string[] lines)
        {
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, lines);
            return path;
        }

        // Two sets as a user might have them: header text, an unknown token, and a 17x17
        // pre-set elevation map on the first set.
        static string TwoSetFile()
        {
            List<string> lines = new List<string> { "world_gen for testing", "[WORLD_GEN]", "\t[TITLE:SMALL ISLAND]",
                "\t[SEED:12345]", "\t[DIM:17:17]", "\t[END_YEAR:250]", "\t[POLE:NONE]", "\t[CUSTOM_NAME:foo]",
                "\t[REGION_COUNTS:OCEAN:50:2:1]" };
            for (int y = 0; y < 17; y++)
            {
                // Each row is written as "[PS_EL:y:v0:...:v16]" with v = (x * 25 + y) % 401. For
                // example, x = 3 and y = 4 give 79, and the largest index pair gives 416 % 401 =
                // 15, so every value stays within 0..400.
                lines.Add("\t[PS_EL:" + y + ":" + string.Join(":", Enumerable.Range(0, 17).Select(x => (x * 25 + y) % 401)) + "]");
            }
            // The second set has no SEED and no PS_EL rows, so its first tag stays unused and it
            // has no elevation map.
            lines.AddRange(new[] { "[WORLD_GEN]", "\t[TITLE:MEDIUM REGION]", "\t[DIM:129:65]", "\t[POLE:NORTH_AND_SOUTH]" });
            return TempFile(lines.ToArray());
        }

        /// <summary>
        /// Sets are compared in order by title, size, each tag's Used flag and numeric arguments,
        /// and elevation maps only when the expected set uses one. CompareMaps returning 0 is taken
        /// to mean the maps are equal.
        /// </summary>
        static void AssertSameSets(List<ParamSet> expected, List<ParamSet> actual)
        {
            Assert.Equal(expected.Count, actual.Count);
            for (int i = 0; i < expected.Count; i++)
            {
                ParamSet a = expected[i], b = actual[i];
                Assert.Equal(a.Title, b.Title);
                Assert.Equal(new[] { a.SizeX, a.SizeY }, new[] { b.SizeX, b.SizeY });
                // Tags are matched by position, so both sets must list their tags in the same
                // order, and the loop runs over the expected set's count.
                for (int t = 0; t < a.Tags.Count; t++)
                {
                    Assert.Equal(a.Tags[t].Used, b.Tags[t].Used);
                    Assert.Equal(a.Tags[t].ArgumentList.Select(arg => arg.NumericValue), b.Tags[t].ArgumentList.Select(arg => arg.NumericValue));
                }
                Assert.Equal(a.usingElevMap, b.usingElevMap);
                if (a.usingElevMap)
                    Assert.Equal(0, Map.CompareMaps(a.elevationMap, b.elevationMap));
            }
        }

        [Fact]
        public void ImportedSetsExportedAndReadBackAreTheSame()
        {
            using (Form1 form = new Form1())
            {
                // ImportWorldGenFile is private and is called with the path of the two-set file.
                FormHelper.Call(form, "ImportWorldGenFile", TwoSetFile());
                WorldGenFileManager manager = FormHelper.Get<WorldGenFileManager>(form, "worldGenFileManager");
                ComboBox names = FormHelper.Get<ComboBox>(form, "comboBoxParamSetName");
                Assert.True(FormHelper.Get<TabControl>(form, "tabControl2").Enabled && names.Enabled);
                Assert.Equal(new object[] { "SMALL ISLAND", "MEDIUM REGION" }, names.Items.Cast<object>());
                // After import, the first set in the file becomes the current set.
                Assert.Same(manager.ParamSets[0], manager.CurrentParamSet);
                Assert.Equal("YES", FormHelper.Get<Label>(form, "labelPreSetElev").Text);

                ParamSet island = manager.ParamSets[0];
                // In this file the first tag carries the seed, 12345.
                Assert.True(island.Tags[0].Used && island.Tags[0].ArgumentList[0].NumericValue == 12345);
                Assert.False(manager.ParamSets[1].Tags[0].Used);
                // This checks the value traced above, 3 * 25 + 4 = 79, at tile (3, 4).
                Assert.Equal(3 * 25 + 4, (int)island.elevationMap.GetMapData(3, 4));
                Assert.False(manager.ParamSets[1].usingElevMap);
                // Selecting the second name makes that set current, which updates the pre-set
                // elevation label and the size.
                names.SelectedIndex = 1;
                Assert.Equal("NO", FormHelper.Get<Label>(form, "labelPreSetElev").Text);
                Assert.Equal(65, manager.CurrentParamSet.SizeY);

                string written = Path.GetTempFileName();
                FormHelper.Call(form, "ExportWorldGenFile", written);
                string[] lines = File.ReadAllLines(written);
                // Lines are trimmed before comparing, because export indents tags with tabs.
                // EMBARK_POINTS is written even though the imported file had none.
                Assert.Equal(new[] { "[WORLD_GEN]", "[TITLE:SMALL ISLAND]", "[SEED:12345]", "[DIM:17:17]", "[EMBARK_POINTS:1274]" },
                    lines.Take(5).Select(l => l.Trim()));
                // These exact matches include the leading tab.
                Assert.Contains("\t[POLE:NONE]", lines);
                Assert.Contains("\t[REGION_COUNTS:OCEAN:50:2:1]", lines);
                // Only the first set has an elevation map, so there are exactly its 17 rows.
                Assert.Equal(17, lines.Count(l => l.Contains("[PS_EL:")));

                // A new manager reading the exported file must rebuild both sets exactly.
                WorldGenFileManager reread = new WorldGenFileManager();
                reread.ReadFile(written);
                AssertSameSets(manager.ParamSets, reread.ParamSets);
            }
        }

        [Fact]
        public void SetUsingPWMapWritesRowsAtItsSizeInTheGameRange()
        {
            using (Form1 form = new Form1())
            {
                SavageryMap savagery = FormHelper.Get<SavageryMap>(form, "savageryMap");
                // Scrambling and generating noise, then combining, gives the savagery map real
                // content to export.
                savagery.NoiseMap.ScrambleInputFields();
                savagery.NoiseMap.GenerateNoiseMap();
                savagery.CombineMaps();
                // Size index 3 yields 129 x 129, which is the row and value count checked below.
                FormHelper.Get<ComboBox>(form, "comboBoxMapSizeX").SelectedIndex = 3;
                FormHelper.Get<ComboBox>(form, "comboBoxMapSizeY").SelectedIndex = 3;
                FormHelper.Get<CheckBox>(form, "checkBoxPWSavMap").Checked = true;

                WorldGenFileManager manager = FormHelper.Get<WorldGenFileManager>(form, "worldGenFileManager");
                Assert.True(manager.CurrentParamSet.usingSavMap && manager.CurrentParamSet.usingPWSavMap);
                Assert.Equal("USING PW", FormHelper.Get<Label>(form, "labelPreSetSav").Text);
                // The savagery rejection ranges are zeroed.
                WorldGenTag ranges = manager.CurrentParamSet.Tags.First(t => t.Token == "SAVAGERY_RANGES");
                Assert.All(ranges.ArgumentList, arg => Assert.Equal(0, arg.NumericValue));

                string written = Path.GetTempFileName();
                FormHelper.Call(form, "ExportWorldGenFile", written);
                // Only PS_SA rows are kept, and the export writes one row per map row.
                string[] rows = File.ReadAllLines(written).Where(l => l.Contains("[PS_SA:")).ToArray();
                Assert.Equal(129, rows.Length);
                // The expected values come from the savagery map shrunk to the export size.
                Map small = Map.ShrinkMap(savagery, 129, 129);
                for (int y = 0; y < 129; y++)
                {
                    // A row such as "\t[PS_SA:y:v0:...]" is stripped of its tab and brackets, and
                    // the token and row index are skipped, leaving the 129 values.
                    int[] values = rows[y].Trim('\t', '[', ']').Split(':').Skip(2).Select(int.Parse).ToArray();
                    Assert.Equal(129, values.Length);
                    for (int x = 0; x < 129; x++)
                    {
                        // Each tile lands in the game band that matches the map's thresholds.
                        double v = small.GetMapData(x, y);
                        // A shrunk value below BenignThreshold must land in 0..32, one below
                        // SavageThreshold in 33..65, and anything higher in 66..100.
                        int band = v < savagery.BenignThreshold ? 0 : v < savagery.SavageThreshold ? 1 : 2;
                        Assert.InRange(values[x], new[] { 0, 33, 66 }[band], new[] { 32, 65, 100 }[band]);
                    }
                }

                // Thresholds past the ends (-0.01 and 1.01) leave the outer bands empty.
                savagery.BenignPercent = 0;
                // With the thresholds past both ends, every tile counts as middle band, so every
                // exported value must fall in 33..65.
                savagery.SavagePercent = 1;
                savagery.CombineMaps();
                // The parameterless ExportSavageryMap stores the game-range map on the current
                // set, which is read back below.
                FormHelper.Call(form, "ExportSavageryMap");
                Map exported = manager.CurrentParamSet.savageryMap;
                for (int y = 0; y < 129; y++)
                {
                    for (int x = 0; x < 129; x++)
                    {
                        Assert.InRange(exported.GetMapData(x, y), 33, 65);
                    }
                }
            }
        }

        [Fact]
        public void AddParamSetCopiesTheCurrentSetAndDeleteReturnsToTheFirst()
        {
            using (Form1 form = new Form1())
            {
                WorldGenFileManager manager = FormHelper.Get<WorldGenFileManager>(form, "worldGenFileManager");
                ParamSet first = manager.CurrentParamSet;
                // The END_YEAR tag is found by token, and its tag control supplies the up-down box
                // bound to that tag's first argument.
                int end = manager.Tags.FindIndex(t => t.Token == "END_YEAR");
                NumericUpDown endYear = manager.TagControls.First(tc => tc.TagIndex == end).ArgumentControls[0].NumericUpDown;
                // Changing the control writes 400 into the current set, which the copy made next
                // carries over.
                endYear.Value = 400;

                // AddParamSet copies the current set under the new title and makes the copy
                // current.
                manager.AddParamSet("SECOND");
                Assert.Equal(2, manager.ParamSets.Count);
                Assert.Same(manager.ParamSets[1], manager.CurrentParamSet);
                Assert.Equal("SECOND", manager.CurrentParamSet.Title);
                Assert.Equal(400, manager.CurrentParamSet.Tags[end].ArgumentList[0].NumericValue);

                // The copy's values are its own.
                endYear.Value = 700;
                // The edit to 700 went to the copy only, so the first set still holds 400.
                Assert.Equal(400, first.Tags[end].ArgumentList[0].NumericValue);

                // Deleting the current set leaves only the first one, makes it current and reloads
                // its 400 into the control.
                manager.DeleteCurrentParamSet();
                Assert.Equal(new[] { first }, manager.ParamSets);
                Assert.Same(first, manager.CurrentParamSet);
                Assert.Equal(400, endYear.Value);
            }
        }
    }
}
