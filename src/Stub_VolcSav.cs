// STUB: placeholder members so the program builds; replaced by the real code and then deleted.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PerfectWorldDF
{
    public partial class Form1
    {
        private void buttonGenSavGradMap_Click(object sender, EventArgs e) { }
        private void buttonGenSavNoiseMap_Click(object sender, EventArgs e) { }
        private void buttonGenVolcCuspMap_Click(object sender, EventArgs e) { }
        private void buttonGenVolcNoise_Click(object sender, EventArgs e) { }
        private void buttonSetGradientCenter_Click(object sender, EventArgs e) { }
        private void comboBoxSavGradType_SelectedIndexChanged(object sender, EventArgs e) { }
        private void comboBoxSavZoom_SelectedIndexChanged(object sender, EventArgs e) { }
        private void groupBoxSavGradMap_SizeChanged(object sender, EventArgs e) { }
        private void groupBoxSavMap_SizeChanged(object sender, EventArgs e) { }
        private void miniTrackbarSavBenign_ValueChanged(object sender, EventArgs e) { }
        private void miniTrackbarSavGradWeight_ValueChanged(object sender, EventArgs e) { }
        private void miniTrackbarSavNeutral_ValueChanged(object sender, EventArgs e) { }
        private void miniTrackbarSavNoiseSize_ValueChanged(object sender, EventArgs e) { }
        private void miniTrackbarSavNoiseSmoothness_ValueChanged(object sender, EventArgs e) { }
        private void miniTrackbarSavNoiseWeight_ValueChanged(object sender, EventArgs e) { }
        private void miniTrackbarVolcCuspWeight_ValueChanged(object sender, EventArgs e) { }
        private void miniTrackbarVolcHighCusp_ValueChanged(object sender, EventArgs e) { }
        private void miniTrackbarVolcIg_ValueChanged(object sender, EventArgs e) { }
        private void miniTrackbarVolcLowCusp_ValueChanged(object sender, EventArgs e) { }
        private void miniTrackbarVolcNoiseSize_ValueChanged(object sender, EventArgs e) { }
        private void miniTrackbarVolcNoiseSmoothness_ValueChanged(object sender, EventArgs e) { }
        private void miniTrackbarVolcNoiseWeight_ValueChanged(object sender, EventArgs e) { }
        private void miniTrackbarVolcanoThresh_ValueChanged(object sender, EventArgs e) { }
        private void picBoxSavMap_MouseDown(object sender, MouseEventArgs e) { }
        private void picBoxSavMap_MouseMove(object sender, MouseEventArgs e) { }
        private void picBoxSavMap_MouseUp(object sender, MouseEventArgs e) { }
        private void picBoxSavNoise_MouseDown(object sender, MouseEventArgs e) { }
        private void picBoxSavNoise_MouseMove(object sender, MouseEventArgs e) { }
        private void picBoxVolcMap_MouseDown(object sender, MouseEventArgs e) { }
        private void picBoxVolcMap_MouseMove(object sender, MouseEventArgs e) { }
        private void picBoxVolcMap_MouseUp(object sender, MouseEventArgs e) { }
        private void tabSavage_Enter(object sender, EventArgs e) { }
        private void tabSavage_Leave(object sender, EventArgs e) { }
        private void upDownSavHeartX_ValueChanged(object sender, EventArgs e) { }
        private void upDownSavHeartY_ValueChanged(object sender, EventArgs e) { }
        void ResetVolcTrackbars() { }
        void ResetSavTrackbars() { }
    }
}
