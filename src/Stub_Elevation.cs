// STUB: placeholder members so the program builds; replaced by the real code and then deleted.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PerfectWorldDF
{
    public partial class Form1
    {
        private void buttonApplyGreyscaleFilter_Click(object sender, EventArgs e) { }
        private void buttonCenterCoast_Click(object sender, EventArgs e) { }
        private void buttonECoast_Click(object sender, EventArgs e) { }
        private void buttonGenElevNoise_Click(object sender, EventArgs e) { }
        private void buttonGenElevTurb_Click(object sender, EventArgs e) { }
        private void buttonImportGreyscale_Click(object sender, EventArgs e) { }
        private void buttonNCoast_Click(object sender, EventArgs e) { }
        private void buttonSCoast_Click(object sender, EventArgs e) { }
        private void buttonWCoast_Click(object sender, EventArgs e) { }
        private void checkBoxFillLakesOnPreview_CheckedChanged(object sender, EventArgs e) { }
        private void checkBoxUseTurbForNoise_CheckedChanged(object sender, EventArgs e) { }
        private void comboBoxElevZoom_SelectedIndexChanged(object sender, EventArgs e) { }
        private void groupBoxElevTurbField_SizeChanged(object sender, EventArgs e) { }
        private void groupBoxFinalElev_SizeChanged(object sender, EventArgs e) { }
        private void miniTrackbarElevNoiseSize_ValueChanged(object sender, EventArgs e) { }
        private void miniTrackbarElevNoiseSmoothness_ValueChanged(object sender, EventArgs e) { }
        private void miniTrackbarElevNoiseWeight_ValueChanged(object sender, EventArgs e) { }
        private void miniTrackbarElevTurbSize_ValueChanged(object sender, EventArgs e) { }
        private void miniTrackbarElevTurbSmoothness_ValueChanged(object sender, EventArgs e) { }
        private void miniTrackbarElevTurbWeight_ValueChanged(object sender, EventArgs e) { }
        private void miniTrackbarSeaLevel_ValueChanged(object sender, EventArgs e) { }
        private void miniTrackbarTreeLine_ValueChanged(object sender, EventArgs e) { }
        private void picBoxElevNoise_MouseDown(object sender, MouseEventArgs e) { }
        private void picBoxElevNoise_MouseMove(object sender, MouseEventArgs e) { }
        private void picBoxElevTurb_MouseDown(object sender, MouseEventArgs e) { }
        private void picBoxElevTurb_MouseMove(object sender, MouseEventArgs e) { }
        private void picBoxFinalElev_MouseDown(object sender, MouseEventArgs e) { }
        private void picBoxFinalElev_MouseMove(object sender, MouseEventArgs e) { }
        private void tabElev_Leave(object sender, EventArgs e) { }
        private void upDownGreyscaleFilterSize_ValueChanged(object sender, EventArgs e) { }
        private void upDownLakeSize_ValueChanged(object sender, EventArgs e) { }
        void OffsetNoiseMapByMouse(MouseEventArgs e, NoiseMap noiseMap) { }
        void ResetTrackBars() { }
    }

    class FinalElevationMap : Map
    {
        public FinalElevationMap(int width, int height) : base(width, height) { editMan = new EditManager(width, height); zoomFactor = 1; }
        EditManager editMan;
        int zoomFactor;
        public bool IsInitialized { get { return false; } }
        public EditManager EditManager { get { return editMan; } }
        public int ZoomFactor { get { return zoomFactor; } set { zoomFactor = value; } }
        public double SeaLevelThreshold { get { return 0; } }
        public double TreeLineThreshold { get { return 1; } }
        public void CombineMaps() { }
        public void CombineEdit(Rectangle rect) { }
        public void DrawEdit(Rectangle rect) { }
        public void DrawFinalElevationMap(PictureBox pBox) { }
        public void ResetPercents() { }
        public bool IsBelowSeaLevel(int x, int y) { return false; }
        public bool IsAboveTreeLine(int x, int y) { return false; }
        public Map CopyWithSmallOceansFilled() { return Copy(); }
        public new void ToStream(Stream stream) { }
        public static new FinalElevationMap FromStream(Stream stream) { return null; }
    }
}
