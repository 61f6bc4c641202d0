// STUB: placeholder members so the program builds; replaced by the real code and then deleted.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PerfectWorldDF
{
    public partial class Form1
    {
        private void tabBiome_Enter(object sender, EventArgs e) { }
        private void comboBoxBiomeZoom_SelectedIndexChanged(object sender, EventArgs e) { }
        private void picBoxBiomeMap_MouseMove(object sender, MouseEventArgs e) { }
        private void buttonOpenCharSet_Click(object sender, EventArgs e) { }

    }
}
