// STUB: placeholder members so the program builds; replaced by the real code and then deleted.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PerfectWorldDF
{
    public partial class Form1
    {
        private void Form1_FormClosing(object sender, FormClosingEventArgs e) { }
        private void Form1_Load(object sender, EventArgs e) { }
        private void matchParamSetToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void openMapSetToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void redoToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void saveMapSetAsToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void saveMapSetToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void undoToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void upDownAutoSaveMinutes_ValueChanged(object sender, EventArgs e) { }
        private void upDownBrushEffect_ValueChanged(object sender, EventArgs e) { }
        private void comboBoxBrushWidth_SelectedIndexChanged(object sender, EventArgs e) { }
        private void checkBoxSmoothBrush_CheckedChanged(object sender, EventArgs e) { }
        private void x16ToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void x1ToolStripMenuItem1_Click(object sender, EventArgs e) { }
        private void x1ToolStripMenuItem2_Click(object sender, EventArgs e) { }
        private void x1ToolStripMenuItem3_Click(object sender, EventArgs e) { }
        private void x1ToolStripMenuItem4_Click(object sender, EventArgs e) { }
        private void x1ToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void x2ToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void x4ToolStripMenuItem_Click(object sender, EventArgs e) { }
        private void x8ToolStripMenuItem_Click(object sender, EventArgs e) { }

    }
}
