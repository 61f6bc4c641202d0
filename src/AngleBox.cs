/*
 * A round dial control that holds a direction in radians and lets the user set it by clicking or
 * dragging inside the circle, or with the arrow and number pad keys. OnPaint works out the
 * circle's radius and centre from the current size and stores them, and the mouse handlers
 * hit-test against those stored values, so the dial ignores the mouse until it has been painted
 * once. Every change goes through the Angle setter, which wraps the value, repaints and raises
 * AngleChanged; releasing a mouse button or a step key raises the event once more.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace PerfectWorldDF
{
    /// <summary>
    /// Creates and displays the bounding box to select an angle, given the
    /// mouse has moved in this box.
    /// </summary>
    public partial class AngleBox : UserControl
    {
        /// <summary>
        /// The angle of this AngleBox in radians. Modifications to this property
        /// trigger an AngleChanged event that can be watched for.
        /// </summary>
        double angle;

        /// <summary>
        /// Half the circle's diameter, set in OnPaint; it stays 0 until the first paint, so no
        /// point passes the mouse hit tests before then.
        /// </summary>
        double radius;

        /// <summary>
        /// The Midpoint of the birds eye view angle picture
        /// </summary>
        Point midpoint;

        public double Angle
        {
            get { return angle; }
            set
            {
                angle = value;
                // The wrap is applied once, so inputs from -2π to 4π land in [0, 2π]; -0.5 becomes
                // about 5.78, 7.0 becomes about 0.72, and exactly 2π is kept.
                if (angle > 2 * Math.PI)
                    angle -= 2 * Math.PI;
                else if (angle < 0)
                    angle += 2 * Math.PI;
                Invalidate();
                if (AngleChanged != null)
                    AngleChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Returns the angle in degrees rather than in the radians of Angle
        /// </summary>
        public double AngleInDegrees
        {
            get
            {
                // Reads the wrapped radian value, so π/2 gives 90 and an angle set as -π/2 reads
                // back as 270.
                double retVal = Angle * 180 / Math.PI;
                return retVal;
            }
            set
            {
                // Goes through the Angle setter, so 450 degrees becomes 2.5π and is wrapped to π/2
                // before AngleChanged fires.
                Angle = (value * Math.PI) / 180;
                Invalidate();
            }
        }
        
        public event EventHandler AngleChanged;
        /// <summary>
        /// Initializes the AngleBox
        /// </summary>
        public AngleBox()
        {
            InitializeComponent();

            // Double buffering keeps the dial from flickering while it is repainted during drags
            // and key repeats.
            DoubleBuffered = true;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        /// <summary>
        /// Method for drawing the birds eye view angle.  Invoked every time the control's Paint is called
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The circle fits the smaller side with 10 pixels to spare; a 100 by 80 control gives
            // a side of 70.
            int side; //side length of inner square / diameter of code circle
            if (Width > Height)
                side = Height - 10;
            else
                side = Width - 10;

            // The circle is centred and then shifted 2 pixels up and left, so the 100 by 80
            // example puts it at (13, 3).
            int xInner = (Width / 2) - (side / 2) - 2;
            int yInner = (Height / 2) - (side / 2) - 2;
            Rectangle circle = new Rectangle(xInner, yInner, side, side);
            e.Graphics.FillEllipse(SystemBrushes.Window, circle);
            // Integer division makes the radius whole: side 70 or 71 both give 35.
            radius = side / 2;
            midpoint = new Point(Width / 2, Height / 2);

            //draw the highlight fake rect
            if (Focused)
            {
                // The focus ring is 2 pixels smaller in diameter and drawn with a 5 pixel pen, so
                // the 1 pixel outline drawn next sits on top of it.
                xInner = (Width / 2) - ((side - 2) / 2) - 2;
                yInner = (Height / 2) - ((side - 2) / 2) - 2;
                circle = new Rectangle(xInner, yInner, side - 2, side - 2);
                using (Pen ring = new Pen(Color.DarkGray, 5)) e.Graphics.DrawEllipse(ring, circle);
            }

            xInner = (Width / 2) - (side / 2) - 2;
            yInner = (Height / 2) - (side / 2) - 2;
            circle = new Rectangle(xInner, yInner, side, side);
            using (Pen outline = new Pen(ForeColor, 1)) e.Graphics.DrawEllipse(outline, circle);


            side = 5;
            xInner = (Width / 2) - (side / 2);
            yInner = (Height / 2) - (side / 2);
            Rectangle midPointDot = new Rectangle(xInner, yInner, side, side);
            using (SolidBrush dot = new SolidBrush(ForeColor)) e.Graphics.FillRectangle(dot, midPointDot);

            ///line part of angle
            Vector compassUnit = Vector.GetUnitVectorFromAngle(angle);
            compassUnit.X *= (radius);
            compassUnit.Y *= (radius);
            Point end = new Point((int)compassUnit.X + midpoint.X, (int)compassUnit.Y + midpoint.Y);
            using (Pen line = new Pen(ForeColor, 2)) e.Graphics.DrawLine(line, midpoint, end);


            //make the arrow
            compassUnit = Vector.GetUnitVectorFromAngle(angle);
            // The arrowhead tip sits 2 pixels inside the rim, and its two 10 pixel barbs point at
            // angle + 0.8π and angle + 1.2π, each 0.2π away from the reverse direction angle + π.
            compassUnit.X *= radius - 2;
            compassUnit.Y *= radius - 2;
            Point arrowStart = new Point((int)compassUnit.X + midpoint.X, (int)compassUnit.Y + midpoint.Y);
            compassUnit = Vector.GetUnitVectorFromAngle(angle + (Math.PI * .8));
            compassUnit.X *= 10;
            compassUnit.Y *= 10;
            Point arrowEnd = new Point((int)compassUnit.X + arrowStart.X, (int)compassUnit.Y + arrowStart.Y);
            using (Pen arrow = new Pen(ForeColor, 2)) e.Graphics.DrawLine(arrow, arrowStart, arrowEnd);

            compassUnit = Vector.GetUnitVectorFromAngle(angle + (Math.PI * 1.2));
            compassUnit.X *= 10;
            compassUnit.Y *= 10;
            arrowEnd = new Point((int)compassUnit.X + arrowStart.X, (int)compassUnit.Y + arrowStart.Y);
            using (Pen arrow = new Pen(ForeColor, 2)) e.Graphics.DrawLine(arrow, arrowStart, arrowEnd);
        }

        /// <summary>
        /// Changes angle interactivly with mouse movement in the angle box.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Only points strictly inside the stored radius count; outside it the cursor returns
            // to the arrow and dragging no longer changes the angle.
            if (Math.Sqrt(Math.Pow(midpoint.X - e.Location.X, 2) + Math.Pow(midpoint.Y - e.Location.Y, 2)) < radius)
            {
                Cursor = Cursors.Hand;

                if (e.Button == MouseButtons.Left)
                {
                    // A point exactly on the centre gives a zero vector with no direction, so it
                    // is ignored.
                    if (e.Location == midpoint)
                        return;
                    Vector up = new Vector(0, -1);
                    // The vector runs from the pointer to the centre and is measured against an
                    // upward vector by Vector.Angle; the Angle setter then applies its wrap.
                    Vector clickVect = new Vector(midpoint.X - e.Location.X, midpoint.Y - e.Location.Y);
                    Angle = Vector.Angle(up, clickVect);
                    Invalidate();
                }
            }
            else
            {
                Cursor = Cursors.Arrow;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Same hit test and angle rule as OnMouseMove, so a single click sets the angle
            // without a drag.
            base.OnMouseDown(e);

            if (Math.Sqrt(Math.Pow(midpoint.X - e.Location.X, 2) + Math.Pow(midpoint.Y - e.Location.Y, 2)) < radius)
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (e.Location == midpoint)
                        return;
                    Vector up = new Vector(0, -1);
                    Vector clickVect = new Vector(midpoint.X - e.Location.X, midpoint.Y - e.Location.Y);
                    Angle = Vector.Angle(up, clickVect);
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// raises the change event again when the mouse button is released
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Fires on every button release anywhere on the control, whether or not the angle
            // moved, giving listeners a final value after a drag.
            base.OnMouseUp(e);
            if (AngleChanged != null)
                AngleChanged(this, new System.EventArgs());
        }

        /// <summary>
        /// respond to key presses
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            bool handled = false;
            // Each step is π/50, or 3.6 degrees, through the wrapping setter; from 0.05, a left
            // step gives about 6.27.
            if (e.KeyCode == Keys.Right || e.KeyCode == Keys.NumPad6 || e.KeyCode == Keys.Up || e.KeyCode == Keys.NumPad8)
            {
                Angle += (Math.PI / 50);
                handled = true;
                Invalidate();
            }
            if (e.KeyCode == Keys.Left || e.KeyCode == Keys.NumPad4 || e.KeyCode == Keys.Down || e.KeyCode == Keys.NumPad2)
            {
                Angle -= (Math.PI / 50);
                handled = true;
                Invalidate();
            }

            // Handled keys skip the base handler, so the control's KeyDown event is not raised for
            // them.
            if (handled == false)
                base.OnKeyDown(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (e.KeyCode == Keys.Right || e.KeyCode == Keys.NumPad6 || e.KeyCode == Keys.Up || e.KeyCode == Keys.NumPad8
                || e.KeyCode == Keys.Left || e.KeyCode == Keys.NumPad4 || e.KeyCode == Keys.Down || e.KeyCode == Keys.NumPad2)
            {
                if (AngleChanged != null)
                    AngleChanged(this, new System.EventArgs());
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        protected override bool IsInputKey(Keys key)
        {
            // Claiming the four arrow keys as input keys lets them reach OnKeyDown, so the form
            // does not use them to move focus.
            switch (key)
            {
                case Keys.Right:
                case Keys.Left:
                case Keys.Up:
                case Keys.Down:

                    return true;
            }
            return base.IsInputKey(key);
        }
    }
}
