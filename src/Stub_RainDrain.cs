// STUB: placeholder members so the program builds; replaced by the real code and then deleted.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PerfectWorldDF
{
    class RainfallMap : Map
    {
        public RainfallMap(int width, int height, FinalElevationMap elevations) : base(width, height) { noiseMap = new NoiseMap(width, height); editMan = new EditManager(width, height); ZoomFactor = 1; }
        NoiseMap noiseMap;
        EditManager editMan;
        public NoiseMap NoiseMap { get { return noiseMap; } }
        public EditManager EditManager { get { return editMan; } }
        public int ZoomFactor { get; set; }
        public bool IsInitialized { get { return false; } }
        public bool IsShadowInitialized { get { return false; } }
        public double NoiseWeight { set { } }
        public double ShadowWeight { set { } }
        public double WindDirectionAngle { get; set; }
        public double DesertPercent { get; set; }
        public double GrassPercent { get; set; }
        public double ForestPercent { get; set; }
        public double DesertThreshold { get { return 0; } }
        public double GrassThreshold { get { return 0; } }
        public double ForestThreshold { get { return 0; } }
        public void GenerateRainShadow() { }
        public void CombineMaps() { }
        public void CombineEdit(Rectangle rect) { }
        public void DrawEdit(Rectangle rect) { }
        public void DrawRainfallMap(PictureBox pBox) { }
        public void DrawRainShadowMap(PictureBox pBox) { }
        public void ResetPercents() { }
        public new void ToStream(Stream stream) { }
        public static RainfallMap FromStream(Stream stream, FinalElevationMap elevations) { return null; }
    }

    class DrainageMap : Map
    {
        public DrainageMap(int width, int height, FinalElevationMap elevations) : base(width, height) { noiseMap = new NoiseMap(width, height); editMan = new EditManager(width, height); ZoomFactor = 1; }
        NoiseMap noiseMap;
        EditManager editMan;
        public NoiseMap NoiseMap { get { return noiseMap; } }
        public EditManager EditManager { get { return editMan; } }
        public int ZoomFactor { get; set; }
        public bool IsInitialized { get { return false; } }
        public bool IsStdDevInitialized { get { return false; } }
        public int FilterSize { get; set; }
        public double NoiseWeight { set { } }
        public double StdDevWeight { set { } }
        public double DunePercent { get; set; }
        public double RockPercent { get; set; }
        public double HillsPercent { get; set; }
        public double DuneThreshold { get { return 0; } }
        public double RockThreshold { get { return 0; } }
        public double HillsThreshold { get { return 0; } }
        public void GenerateStdDevMap() { }
        public void CombineMaps() { }
        public void CombineEdit(Rectangle rect) { }
        public void DrawEdit(Rectangle rect) { }
        public void DrawDrainageMap(PictureBox pBox) { }
        public void DrawStdDevMap(PictureBox pBox) { }
        public void ResetPercents() { }
        public new void ToStream(Stream stream) { }
        public static DrainageMap FromStream(Stream stream, FinalElevationMap elevations) { return null; }
    }
}
