/*
 * Builds a height map from two random noise fields through PerlinNoise, normalizes it, and can
 * draw it in grey or save and load it. ScrambleInputFields creates the fields, marks the map
 * initialized and resets the sampling offsets; GenerateNoiseMap then samples those fields at every
 * tile's position plus XOffset and YOffset. FeatureSize and Smoothness turn slider integers into
 * the frequency and amplitude change passed to PerlinNoise. ToStream and FromStream write and read
 * the same values in the same order.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace PerfectWorldDF
{
    class NoiseMap : Map
    {
        const double noiseScaleMin = .00001;
        const double trackbarNoiseScale = .000032;
        const double ampScale = .01;

        int xOffset;
        int yOffset;

        double initFrequency;
        double ampChange;

        /// <summary>
        /// Random inputs passed to PerlinNoise; they stay null until ScrambleInputFields runs or a
        /// load finds them saved.
        /// </summary>
        double[,] noiseField1;
        double[,] noiseField2;

        Random randGen;

        bool isInitialized;

        bool useTurbulence;

        public int FeatureSize
        {
            set
            {
                // Grows with the square of the slider value: 50 gives 0.00001 + 2500 × 0.000032 =
                // 0.08001, the constructor's default.
                initFrequency = noiseScaleMin + (double)value * value * trackbarNoiseScale;
            }
        }
        public int Smoothness
        {
            set
            {
                // Linear in the slider value: 60 gives 0.6, the constructor's default.
                ampChange = value * ampScale;
            }
        }

        public bool UseTurbulence
        {
            get { return useTurbulence; }
            set { useTurbulence = value; }
        }
        
        /// <summary>
        /// shifting the sample point horiontally by a number of tiles gives a new random output
        /// </summary>
        public int XOffset
        {
            get { return xOffset; }
            set { xOffset = value; }
        }
        /// <summary>
        /// shifting the sample poin tby a number of tiles gives a new random output
        /// </summary>
        public int YOffset
        {
            get { return yOffset; }
            set { yOffset = value; }
        }

        public bool IsInitialized
        {
            get { return isInitialized; }
        }

        public NoiseMap(int width, int height)
            : base(width, height)
        {
            xOffset = 0;
            yOffset = 0;

            randGen = new Random();

            isInitialized = false;
            initFrequency = .08001;
            ampChange = .6;

            useTurbulence = false;
        }

        /// <summary>
        /// Generates new random noise fields for the noise generation to work with.
        /// </summary>
        public void ScrambleInputFields()
        {
            noiseField1 = PerlinNoise.GenerateNoise(width, height, randGen);
            noiseField2 = PerlinNoise.GenerateNoise(width, height, randGen);
            // De-looping happens only here, so switching UseTurbulence later leaves the existing
            // fields as they were generated.
            if (useTurbulence)
            {
                PerlinNoise.DeLoopNoiseField(width, height, ref noiseField1);
                PerlinNoise.DeLoopNoiseField(width, height, ref noiseField2);
            }
            // New fields restart sampling at the origin, discarding any earlier offset.
            isInitialized = true;
            xOffset = 0;
            yOffset = 0;
        }

        /// <summary>
        /// Generates the noise map based on the current settings and random inputs.
        /// </summary>
        public void GenerateNoiseMap()
        {
            // Built anew on each call from the current settings and the stored fields, so setting
            // changes take effect on the next generation.
            PerlinNoise noiseGen = new PerlinNoise(width, height, initFrequency, 1.0, ampChange, 8, noiseField1, noiseField2);

            for (int y = 0; y < height; ++y)
            {
                for (int x = 0; x < width; ++x)
                {
                    double heightVal;

                    // Offsets shift only the sample point; results are still stored at tile (x,
                    // y).
                    if (useTurbulence)
                        heightVal = noiseGen.GetSmoothSkewedTurbulance(x + xOffset, y + yOffset);
                    else
                        heightVal = noiseGen.GetSmoothRandomHeight(x + xOffset, y + yOffset);
                    SetMapData(x, y, heightVal);
                }
            }

            NormalizeMap();
        }

        /// <summary>
        /// Draws the noise map onto the PictureBox given.
        /// </summary>
        /// <param name="zoomFactor"></param>
        /// <param name="pBox"></param>
        public void DrawNoiseMap(int zoomFactor, PictureBox pBox)
        {
            //if it hasnt been created yet, dont draw
            if (!isInitialized)
                return;

            // Each tile becomes a zoomFactor square block; with zoom 3, tile (2, 1) fills pixels 6
            // to 8 across and 3 to 5 down.
            FastBitmap result = new FastBitmap(width * zoomFactor, height * zoomFactor);
            result.BeginWrite();

            for (int y = 0; y < height; ++y)
            {
                for (int x = 0; x < width; ++x)
                {
                    double val = GetMapData(x, y);
                    // Values outside 0 to 1 are clamped to black or white by
                    // GetGreyColorFromValue.
                    Color tileColor = ColorHelper.GetGreyColorFromValue(val);
                    for (int yTile = y * zoomFactor; yTile < (y * zoomFactor) + zoomFactor; ++yTile)
                    {
                        for (int xTile = x * zoomFactor; xTile < (x * zoomFactor) + zoomFactor; ++xTile)
                        {
                            result.SetPixel(xTile, yTile, tileColor);
                        }
                    }
                }
            }
            result.End();
            if (pBox.Image != null)
                pBox.Image.Dispose();
            pBox.Image = result.Bitmap;
        }

        public void ToStream(Stream stream)
        {
            BinaryWriter bw = new BinaryWriter(stream);

            // Base map data goes first, then the settings, the presence flags, both fields
            // interleaved per tile row by row, and finally the initialized flag and offsets;
            // FromStream reads in exactly this order.
            base.ToStream(stream);

            bw.Write(initFrequency);
            bw.Write(ampChange);
            bw.Write(useTurbulence);
            // The flags let a map saved before scrambling write no field values at all.
            bool has1 = !(noiseField1 == null);
            bool has2 = !(noiseField2 == null);
            bw.Write(has1);
            bw.Write(has2);
            for (int y = 0; y < height; ++y)
            {
                for (int x = 0; x < width; ++x)
                {
                    if (has1)
                        bw.Write(noiseField1[x, y]);
                    if (has2)
                        bw.Write(noiseField2[x, y]);
                }
            }
            bw.Write(isInitialized);
            bw.Write(xOffset);
            bw.Write(yOffset);
        }
        public static NoiseMap FromStream(Stream stream)
        {
            BinaryReader br = new BinaryReader(stream);

            Map baseMap = Map.FromStream(stream);
            int w = baseMap.Width;
            int h = baseMap.Height;
            // The base map is read into a separate Map only for its size and values, which are
            // copied into the new NoiseMap tile by tile.
            NoiseMap map = new NoiseMap(w, h);

            map.initFrequency = br.ReadDouble();
            map.ampChange = br.ReadDouble();
            map.useTurbulence = br.ReadBoolean();
            bool has1 = br.ReadBoolean();
            bool has2 = br.ReadBoolean();
            if (has1)
                map.noiseField1 = new double[w, h];
            if (has2)
                map.noiseField2= new double[w, h];

            //copy the mapData and read in the noisefields
            for (int y = 0; y < h; ++y)
            {
                for (int x = 0; x < w; ++x)
                {
                    map.SetMapData(x, y, baseMap.GetMapData(x, y));

                    // Field values are read during the same copy, field 1 before field 2 at each
                    // tile, matching ToStream.
                    if (has1)
                        map.noiseField1[x, y] = br.ReadDouble();
                    if (has2)
                        map.noiseField2[x, y] = br.ReadDouble();
                }
            }

            // The random generator is not saved; a loaded map keeps the fresh one made by the
            // constructor.
            map.isInitialized = br.ReadBoolean();
            map.xOffset = br.ReadInt32();
            map.yOffset = br.ReadInt32();

            return map;
        }
    }
}
