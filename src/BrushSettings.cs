using System;

namespace PerfectWorldDF
{
    /// <summary>
    /// The brush the map tabs paint with: the value a stroke moves tiles toward, its width and
    /// whether it falls off softly toward its rim. The width is kept in screen pixels, so Radius,
    /// in map tiles, shrinks as the zoom grows and the brush looks the same size at every zoom.
    /// </summary>
    class BrushSettings
    {
        public enum BrushWidth { Point, Small, Large };

        // Brush radius in screen pixels for Point, Small and Large.
        private static readonly int[] pixelRadius = { 0, 6, 18 };

        private BrushWidth width;
        private int zoomFactor;
        private int radius;

        public double Value { get; set; }

        public bool Smoothing { get; set; }

        public BrushWidth Width
        {
            get { return width; }
            set
            {
                width = value;
                SetBrushSize(zoomFactor);
            }
        }

        /// <summary>
        /// In map tiles: 0 paints a single tile.
        /// </summary>
        public int Radius
        {
            get { return radius; }
        }

        public BrushSettings()
        {
            Value = 0.5;
            Smoothing = true;
            width = BrushWidth.Small;
            SetBrushSize(1);
        }

        public void SetBrushSize(int zoomFactor)
        {
            this.zoomFactor = Math.Max(1, zoomFactor);
            radius = (int)Math.Round((double)pixelRadius[(int)width] / this.zoomFactor);
        }

        /// <summary>
        /// 1 within the brush; with smoothing, 1 only within half the radius, then falling linearly
        /// to 0 one tile past the rim.
        /// </summary>
        public double GetWeight(double distance)
        {
            if (!Smoothing)
                return distance <= radius ? 1.0 : 0.0;
            double inner = radius / 2.0;
            if (distance <= inner)
                return 1.0;
            double weight = (radius + 1 - distance) / (radius + 1 - inner);
            return Math.Max(0.0, Math.Min(1.0, weight));
        }

        public BrushSettings Copy()
        {
            BrushSettings copy = new BrushSettings();
            copy.Value = Value;
            copy.Smoothing = Smoothing;
            copy.width = width;
            copy.SetBrushSize(zoomFactor);
            return copy;
        }
    }
}
