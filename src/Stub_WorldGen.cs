// STUB: placeholder members so the program builds; replaced by the real code and then deleted.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PerfectWorldDF
{
    public partial class Form1
    {
        private void openToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void saveToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e) { }
        double GetMapAspectRatio(int x, int y) { return 0; }
        void ExportElevationMap() { }
        void ExportRainfallMap() { }
        void ExportDrainageMap() { }
        void ExportVolcanismMap() { }
        void ExportSavageryMap() { }
    }

    enum WorldGenCategory { General, Generation, Rejection }
    enum MapType { None, Elevation, Rainfall, Temperature, Drainage, Volcanism, Savagery }
    enum ControlType { numericControl, checkBoxControl, listBoxControl }

    class ListBoxItem
    {
        public string Text;
        public int Value;
    }

    class TagArgument
    {
        public ControlType ControlType;
        public string Description = "";
        public string ToolTipText = "";
        public decimal Min;
        public decimal Max;
        public decimal NumericValue;
        public System.Collections.Generic.List<ListBoxItem> ItemList = new System.Collections.Generic.List<ListBoxItem>();
    }

    class WorldGenTag
    {
        public string Description = "";
        public WorldGenCategory Category;
        public bool Optional;
        public bool Used;
        public MapType MapAssociation;
        public System.Collections.Generic.List<TagArgument> ArgumentList = new System.Collections.Generic.List<TagArgument>();
    }

    /// <summary>
    /// Pre-set maps are in the game's units (elevation 0..400, the others 0..100).
    /// </summary>
    class ParamSet
    {
        public string Title = "";
        public int SizeX = 257;
        public int SizeY = 257;
        public System.Collections.Generic.List<WorldGenTag> Tags = new System.Collections.Generic.List<WorldGenTag>();
        public bool usingElevMap, usingRainMap, usingTemperatureMap, usingDrainMap, usingVolcMap, usingSavMap;
        public bool usingPWElevMap, usingPWRainMap, usingPWDrainMap, usingPWVolcMap, usingPWSavMap;
        public Map elevationMap, rainfallMap, temperatureMap, drainageMap, volcanismMap, savageryMap;
    }

    class WorldGenFileManager
    {
        public System.Collections.Generic.List<WorldGenTag> Tags = new System.Collections.Generic.List<WorldGenTag>();
        public WorldGenTag DimensionTag = new WorldGenTag();
        public System.Collections.Generic.List<ParamSet> ParamSets = new System.Collections.Generic.List<ParamSet>();
        public ParamSet CurrentParamSet;
        public System.Collections.Generic.List<TagControl> TagControls = new System.Collections.Generic.List<TagControl>();

        public WorldGenFileManager()
        {
            CurrentParamSet = new ParamSet();
            ParamSets.Add(CurrentParamSet);
            DimensionTag.ArgumentList.Add(new TagArgument());
            DimensionTag.ArgumentList.Add(new TagArgument());
        }

        public void CreateTagControls(TabPage general, TabPage generation, TabPage rejection, ToolTip toolTip) { }
        public void AddParamSet(string title) { }
        public void DeleteCurrentParamSet() { }
    }
}
