/*
 * Builds and keeps two width by height elevation noise maps, a turbulence map and a standard noise
 * map, from Perlin noise driven by parameters that integer slider-style properties set. The
 * scramble methods fill the random input fields that a generate method later passes to
 * PerlinNoise, so a scramble call has to come first for a generate call to have fields to use.
 * Each generate method writes every tile into its Map and then normalizes that map. The draw
 * methods render either map as grey blocks in a PictureBox, and ToStream and FromStream save and
 * restore all of this state in one fixed byte order.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PerfectWorldDF
{
    class ElevationNoiseMaps
    {
        /// <summary>
        /// A feature size v becomes the frequency min + v*v*scale. For example, v = 18 gives
        /// 0.00001 + 324 * 0.000032 = 0.010378.
        /// </summary>
        private const double turbScaleMin = 0.00001;
        private const double noiseScaleMin = 0.00001;
        private const double trackbarTurbScale = 0.000032;
        private const double trackbarNoiseScale = 0.000032;
        /// <summary>
        /// Converts a 0-100 smoothness value into an amplitude change, so 30 becomes 0.3.
        /// </summary>
        private const double ampScale = 0.01;

        private int width;
        private int height;
        
        /// <summary>
        /// Both maps are allocated in the constructor, and FromStream replaces them with the maps
        /// it reads.
        /// </summary>
        private Map standardNoiseMap;
        private Map turbulanceMap;

        //store turb and noise params
        private double turbInitFrequency;
        private double noiseInitFrequency;
        private double turbAmpChange;
        private double noiseAmpChange;
        private bool useTurbulanceForNoise;

        //store noise fields
        private double[,] turbNoiseField1;
        private double[,] turbNoiseField2;
        private double[,] noiseNoiseField1;
        private double[,] noiseNoiseField2;

        // Member variables
        private Random randGen;

        /// <summary>
        /// Only the scramble methods and FromStream set these flags, and nothing in this class
        /// clears them again.
        /// </summary>
        private bool turbInitialized;
        private bool noiseInitialized;

        public bool IsTurbInitialized
        {
            get { return turbInitialized; }
        }

        public bool IsNoiseInitialized
        {
            get { return noiseInitialized; }
        }

        public int TurbulanceFeatureSize
        {
            set {
                // The cast applies to the first operand, so value * value is computed in double
                // and cannot overflow int. These properties are write-only.
                turbInitFrequency = turbScaleMin + ((double)value * value * trackbarTurbScale);
            }
        }

        public int NoiseFeatureSize
        {
            set {
                noiseInitFrequency = noiseScaleMin + ((double)value * value * trackbarNoiseScale);
            }
        }

        public int TurbSmoothness
        {
            set
            {
                // For example, 60 becomes an amplitude change of 0.6.
                turbAmpChange = value * ampScale;
            }
        }

        public int NoiseSmoothness
        {
            set
            {
                noiseAmpChange = value * ampScale;
            }
        }

        public Map StandardNoiseMap
        {
            get { return standardNoiseMap; }
        }

        public Map TurbulanceMap
        {
            get { return turbulanceMap; }
        }

        public bool UseTurbulanceForNoise
        {
            get { return useTurbulanceForNoise; }
            set { useTurbulanceForNoise = value; }
        }

        // Constructor
        public ElevationNoiseMaps(int width, int height)
        {
            this.width = width;
            this.height = height;

            // Generate both the turb and noise maps
            standardNoiseMap = new Map(width, height);
            turbulanceMap = new Map(width, height);

            // Both scramble methods draw from this one generator, so every call produces new
            // fields.
            randGen = new Random();

            turbInitialized = false;
            noiseInitialized = false;

            // Calculate initial frequecy values from targeted 1-100, and set defaults
            turbInitFrequency = turbScaleMin + (18 * 18 * trackbarTurbScale);
            noiseInitFrequency = noiseScaleMin + (45 * 45 * trackbarNoiseScale);
            turbAmpChange = 30 * ampScale;
            noiseAmpChange = 60  * ampScale;
            useTurbulanceForNoise = true;
        }

        public void ScrambleTurbInputField()
        {
            // Only the turbulence fields are passed through DeLoopNoiseField. The noise fields in
            // ScrambleNoiseInputField are used as generated.
            turbNoiseField1 = PerlinNoise.GenerateNoise(width, height, randGen);

            PerlinNoise.DeLoopNoiseField(width, height, ref turbNoiseField1);
            turbNoiseField2 = PerlinNoise.GenerateNoise(width, height, randGen);
            PerlinNoise.DeLoopNoiseField(width, height, ref turbNoiseField2);

            turbInitialized = true;
        }

        public void ScrambleNoiseInputField()
        {
            noiseNoiseField1 = PerlinNoise.GenerateNoise(width, height, randGen);
            noiseNoiseField2 = PerlinNoise.GenerateNoise(width, height, randGen);                          
            noiseInitialized = true;
        }

        // Method to generate the turbulance map from the paramaters stored in this class.
        public void GenerateTurbMap()
        {            
            // Starts at amplitude 1 and adds 8 octaves, with the amplitude change taken from
            // turbAmpChange.
            PerlinNoise turbPerlin = new PerlinNoise(width, height,              // width & height
                                                         turbInitFrequency, 1,      // initial freq & amp
                                                         turbAmpChange, 8,          // change of amp, octaves
                                                         turbNoiseField1,
                                                         turbNoiseField2);

            // first map

            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    // Turbulence uses the skewed variant, while the noise map uses one of the two
                    // unskewed getters below.
                    double value = turbPerlin.GetSmoothSkewedTurbulance(x, y);
                    turbulanceMap.SetMapData(x, y, value);
                }
            }
            // Normalization runs once, after the loop has set every tile, so it works over the
            // whole map.
            turbulanceMap.NormalizeMap();
        }

        // Method to generate the noise map from the input paramaters passed in
        public void GenerateNoiseMap()
        {
            // we then want to use this and blend it with our second Perlin noise to get some nice features here.
            // this will also smooth it a bit.
            PerlinNoise randomPerlin = new PerlinNoise(width, height,                  // width & height
                                                           noiseInitFrequency, 1,      // initial freq & amp
                                                           noiseAmpChange, 8,          // change of amp, octaves
                                                           noiseNoiseField1, 
                                                           noiseNoiseField2);

            // second map
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {                    
                    double value;
                    // Defaults to true, in which case the noise map is built from turbulence
                    // rather than smooth random height.
                    if (useTurbulanceForNoise)
                    {
                        value = randomPerlin.GetSmoothTurbulance(x, y);
                    }
                    else
                    {
                        value = randomPerlin.GetSmoothRandomHeight(x, y);
                    }
                    standardNoiseMap.SetMapData(x, y, value);
                }
            }
            // As with the turbulence map, normalization waits until every tile has a value.
            standardNoiseMap.NormalizeMap();
        }

        // Method to draw the turbulance map to the referenced picture box.  NOT Gamma corrected.
        public void DrawTurbulanceMap(int zoomFactor, PictureBox pBox)
        {
            // If the map is missing, the method returns and leaves the PictureBox unchanged.
            if (turbulanceMap == null)
                return;

            // Each tile becomes a zoomFactor by zoomFactor block of pixels. With zoom 2, tile
            // (3,1) fills pixel columns 6-7 and rows 2-3.
            FastBitmap fBitmap = new FastBitmap(width * zoomFactor, height * zoomFactor);

            fBitmap.BeginWrite();

            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    double value = turbulanceMap.GetMapData(x, y);

                    // turb maps are normalized to 0 - 1
                    Color col = ColorHelper.GetGreyColorFromValue(value);

                    for (int j = (y * zoomFactor); j < ((y * zoomFactor) + zoomFactor); j++)
                    {
                        for (int i = (x * zoomFactor); i < ((x * zoomFactor) + zoomFactor); i++)
                        {
                            fBitmap.SetPixel(i, j, col);
                        }
                    }
                }
            }
            
            fBitmap.End();

            // finally draw the image to the control
            if (pBox.Image != null)
                pBox.Image.Dispose();
            // The old image is disposed before the new bitmap replaces it, so the old one's
            // resources are released.
            pBox.Image = fBitmap.Bitmap;
        }

        // Method to draw the noise map to the referenced picture box.  NOT gamma corrected.
        // Displays the map at letter-boxed size to not alter fidelity.
        public void DrawNoiseMap(int zoomFactor, PictureBox pBox)
        {
            if (standardNoiseMap == null)
                return;

            // Same block layout as DrawTurbulanceMap, but it reads from the standard noise map.
            FastBitmap fBitmap = new FastBitmap(width * zoomFactor, height * zoomFactor);

            fBitmap.BeginWrite();

            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    double value = standardNoiseMap.GetMapData(x, y);

                    // turb maps are normalized to 0 - 1
                    Color col = ColorHelper.GetGreyColorFromValue(value);

                    for (int j = (y * zoomFactor); j < ((y * zoomFactor) + zoomFactor); j++)
                    {
                        for (int i = (x * zoomFactor); i < ((x * zoomFactor) + zoomFactor); i++)
                        {
                            fBitmap.SetPixel(i, j, col);
                        }
                    }
                }
            }
            
            fBitmap.End();

            // finally draw the image to the control
            if (pBox.Image != null)
                pBox.Image.Dispose();
            // The previous image is disposed first here too.
            pBox.Image = fBitmap.Bitmap;
        }

        // Standard method to write state to file
        public void ToStream(Stream stream)
        {
            // The writer is not disposed, so the stream stays open for whatever the caller writes
            // after this object.
            BinaryWriter bw = new BinaryWriter(stream);
            // Write order: width, height, both maps, four doubles, one bool, four presence flags,
            // the field values, then the two initialization flags. FromStream reads in exactly
            // this order.
            bw.Write(width);
            bw.Write(height);
            standardNoiseMap.ToStream(stream);
            turbulanceMap.ToStream(stream);
            bw.Write(turbInitFrequency);
            bw.Write(noiseInitFrequency);
            bw.Write(turbAmpChange);
            bw.Write(noiseAmpChange);
            bw.Write(useTurbulanceForNoise);

            // Each flag records whether its field exists, so null fields take no space in the
            // stream.
            bool containsTurbField1 = (turbNoiseField1 != null) ? true : false;
            bool containsTurbField2 = (turbNoiseField2 != null) ? true : false;
            bool containsNoiseField1 = (noiseNoiseField1 != null) ? true : false;
            bool containsNoiseField2 = (noiseNoiseField2 != null) ? true : false;

            bw.Write(containsTurbField1);
            bw.Write(containsTurbField2);
            bw.Write(containsNoiseField1);
            bw.Write(containsNoiseField2);

            // Values are interleaved per tile in row-major order. For each tile, whichever fields
            // are present are written in the order turb1, turb2, noise1, noise2.
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    if (containsTurbField1)
                        bw.Write(turbNoiseField1[x, y]);
                    if (containsTurbField2)
                        bw.Write(turbNoiseField2[x, y]);
                    if (containsNoiseField1)
                        bw.Write(noiseNoiseField1[x, y]);
                    if (containsNoiseField2)
                        bw.Write(noiseNoiseField2[x, y]);
                }
            }

            bw.Write(turbInitialized);
            bw.Write(noiseInitialized);
        }

        // Standard Deserialization constructor
        public static ElevationNoiseMaps FromStream(Stream stream)
        {
            // Width and height come first because they size everything read after them.
            BinaryReader br = new BinaryReader(stream);
            int width = br.ReadInt32();
            int height = br.ReadInt32();

            // The constructor builds fresh maps, a new Random and default parameters, and the
            // values read from the stream then overwrite most of these.
            ElevationNoiseMaps newMap = new ElevationNoiseMaps(width, height);
            newMap.standardNoiseMap = Map.FromStream(stream);
            newMap.turbulanceMap = Map.FromStream(stream);
            newMap.turbInitFrequency = br.ReadDouble();
            newMap.noiseInitFrequency = br.ReadDouble();
            newMap.turbAmpChange = br.ReadDouble();
            newMap.noiseAmpChange = br.ReadDouble();
            newMap.useTurbulanceForNoise = br.ReadBoolean();

            bool containsTurbField1;
            bool containsTurbField2;
            bool containsNoiseField1;
            bool containsNoiseField2;

            containsTurbField1 = br.ReadBoolean();
            containsTurbField2 = br.ReadBoolean();
            containsNoiseField1 = br.ReadBoolean();
            containsNoiseField2 = br.ReadBoolean();

            // Arrays are allocated only for flagged fields, so the others remain null just as they
            // were when saved.
            if (containsTurbField1)
                newMap.turbNoiseField1 = new double[width, height];
            if (containsTurbField2)
                newMap.turbNoiseField2 = new double[width, height];
            if (containsNoiseField1)
                newMap.noiseNoiseField1 = new double[width, height];
            if (containsNoiseField2)
                newMap.noiseNoiseField2 = new double[width, height];

            // This loop must mirror the interleaved write order exactly, or every later value is
            // read misaligned.
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    if (containsTurbField1)
                        newMap.turbNoiseField1[x, y] = br.ReadDouble();
                    if (containsTurbField2)
                        newMap.turbNoiseField2[x, y] = br.ReadDouble();
                    if (containsNoiseField1)
                        newMap.noiseNoiseField1[x, y] = br.ReadDouble();
                    if (containsNoiseField2)
                        newMap.noiseNoiseField2[x, y] = br.ReadDouble();
                }
            }

            // These flags are restored as saved, separately from which fields were present.
            newMap.turbInitialized = br.ReadBoolean();
            newMap.noiseInitialized = br.ReadBoolean();

            return newMap;
        }
    }
}
