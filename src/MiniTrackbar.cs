using System.Windows.Forms;

namespace PerfectWorldDF
{
    /// <summary>
    /// A slim TrackBar. A TrackBar sizes itself to its own fixed height unless AutoSize is off, so
    /// turning it off keeps the 21-pixel height the Designer gives each one.
    /// </summary>
    class MiniTrackbar : TrackBar
    {
        public MiniTrackbar()
        {
            AutoSize = false;
            TickStyle = TickStyle.None;
        }
    }
}
