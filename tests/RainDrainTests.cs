/*
 * Tests of the rainfall and drainage maps. Helpers write a chosen elevation function into the
 * form's shared elevation map, then the form's generate handlers build the rain shadow or the
 * standard-deviation map from it. Rain is sampled relative to the wind, at tiles measured from the
 * map's centre. The trackbar tests compare tile shares with the thresholds they set. The last test
 * builds both maps without any form and sends them through one stream.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PerfectWorldDF.Tests
{
    public class RainDrainTests
    {
        /// <summary>
        /// Writes elevation(x, y) into every tile of the form's own elevation map, so handlers that
        /// read that map see the new ground.
        /// </summary>
        static FinalElevationMap FillElevations(Form1 form, Func<int, int, double> elevation)
        {
            FinalElevationMap elevations = FormHelper.Get<FinalElevationMap>(form, "finalElevationMap");
            for (int y = 0; y < elevations.Height; y++)
            {
                for (int x = 0; x < elevations.Width; x++)
                {
                    elevations.SetMapData(x, y, elevation(x, y));
                }
            }
            return elevations;
        }

        // The share of the map's tiles below the threshold.
        static double Share(Map map, double threshold)
        {
            int below = 0;
            for (int y = 0; y < map.Height; y++)
            {
                for (int x = 0; x < map.Width; x++)
                {
                    if (map.GetMapData(x, y) < threshold)
                        below++;
                }
            }
            // The cast to double keeps the share from being truncated by integer division.
            return (double)below / (map.Width * map.Height);
        }

        // The rain on the tile `along` tiles downwind of the map's centre and `beside` to its side.
        static double Rain(RainfallMap rain, Vector wind, double along, double beside)
        {
            // `along` steps along the wind's unit vector and `beside` along its perpendicular,
            // (−Y, X), from centre 128,128, rounded to the nearest tile; for wind 1,0, along 25
            // and beside 0 give tile 153,128.
            return rain.GetMapData((int)Math.Round(128 + along * wind.X - beside * wind.Y),
                (int)Math.Round(128 + along * wind.Y + beside * wind.X));
        }

        [Fact]
        public void WindwardSideGetsMoreRainThanTheLeeFromEveryDirection()
        {
            using (Form1 form = new Form1())
            {
                // a round hill in the middle of a level plain
                FillElevations(form, (x, y) => 0.5 + 0.5 * Math.Max(0, 1 - Map.CalculateDistance(128, 128, x, y) / 15));
                RainfallMap rain = FormHelper.Get<RainfallMap>(form, "rainfallMap");
                AngleBox angleBox = FormHelper.Get<AngleBox>(form, "angleBox1");
                for (int k = 0; k < 8; k++)
                {
                    // Eight wind directions, 45 degrees apart.
                    angleBox.Angle = k * Math.PI / 4;
                    FormHelper.Call(form, "buttonGenerateRain_Click", null, EventArgs.Empty);
                    Vector wind = Vector.GetUnitVectorFromAngle(angleBox.Angle);
                    // behind the hill it is drier than before it, and than as far downwind beside it
                    Assert.True(Rain(rain, wind, -25, 0) > 2 * Rain(rain, wind, 25, 0));
                    // 60 tiles to the side, at the same downwind distance, is out of the shadow
                    // and gets more than twice the rain behind the hill.
                    Assert.True(Rain(rain, wind, 25, 60) > 2 * Rain(rain, wind, 25, 0));
                }

                // On level ground a diagonal wind brings full moisture in across both edges it crosses.
                FillElevations(form, (x, y) => 0.5);
                angleBox.Angle = 3 * Math.PI / 4;
                FormHelper.Call(form, "buttonGenerateRain_Click", null, EventArgs.Empty);
                // Samples every 32 tiles from 0 to 256 along the row y = 0 and the column x = 0;
                // the test expects full moisture of 1 on both edges.
                for (int i = 0; i < 257; i += 32)
                {
                    Assert.Equal(1.0, rain.GetMapData(i, 0), 6);
                    Assert.Equal(1.0, rain.GetMapData(0, i), 6);
                }
            }
        }

        [Fact]
        public void RainAndDrainagePercentsGiveThoseSharesOfTiles()
        {
            using (Form1 form = new Form1())
            {
                RainfallMap rain = FormHelper.Get<RainfallMap>(form, "rainfallMap");
                DrainageMap drain = FormHelper.Get<DrainageMap>(form, "drainageMap");
                FormHelper.Call(form, "buttonGenerateRainNoise_Click", null, EventArgs.Empty);
                FormHelper.Call(form, "buttonGenerateDrainNoise_Click", null, EventArgs.Empty);
                // Desert 30 and hills 70 give 30% and 70% of tiles below their thresholds; the
                // other four shares follow the form's other trackbars at their starting values.
                FormHelper.Get<MiniTrackbar>(form, "miniTrackbarDesert").Value = 30;
                FormHelper.Get<MiniTrackbar>(form, "miniTrackbarHills").Value = 70;
                // Shares are checked to two decimal places.
                Assert.Equal(0.30, Share(rain, rain.DesertThreshold), 2);
                Assert.Equal(0.60, Share(rain, rain.GrassThreshold), 2);
                Assert.Equal(0.91, Share(rain, rain.ForestThreshold), 2);
                Assert.Equal(0.15, Share(drain, drain.DuneThreshold), 2);
                Assert.Equal(0.50, Share(drain, drain.RockThreshold), 2);
                Assert.Equal(0.70, Share(drain, drain.HillsThreshold), 2);
            }
        }

        [Fact]
        public void RuggedGroundGetsHigherStdDevThanAPlainWithinTheFilterSize()
        {
            using (Form1 form = new Form1())
            {
                // rugged to the west of x 128, level to the east
                FillElevations(form, (x, y) => x < 128 ? 0.5 + 0.3 * ((x + y) % 2) : 0.5);
                DrainageMap drain = FormHelper.Get<DrainageMap>(form, "drainageMap");
                NumericUpDown filterSize = FormHelper.Get<NumericUpDown>(form, "upDownDrainFilterSize");
                filterSize.Value = 5;
                FormHelper.Call(form, "buttonGenerateDrain_Click", null, EventArgs.Empty);
                Assert.True(drain.GetMapData(60, 100) > drain.GetMapData(200, 100));
                // four tiles from the rugged ground: out of a 5-wide square's reach, in a 15-wide one's
                Assert.Equal(drain.GetMapData(200, 100), drain.GetMapData(131, 100));
                // The 15-wide square reaches far enough to take in rugged tiles for x 131, so its
                // deviation rises above the level ground's.
                filterSize.Value = 15;
                FormHelper.Call(form, "buttonGenerateDrain_Click", null, EventArgs.Empty);
                Assert.True(drain.GetMapData(131, 100) > drain.GetMapData(200, 100));
            }
        }

        [Fact]
        public void BothMapsReadBackWhatTheyWrote()
        {
            // An arithmetic pattern, (7x + y²) mod 11, over 40 by 30 tiles gives uneven ground
            // with no form involved.
            FinalElevationMap elevations = new FinalElevationMap(40, 30);
            for (int y = 0; y < 30; y++)
            {
                for (int x = 0; x < 40; x++)
                {
                    elevations.SetMapData(x, y, (x * 7 + y * y) % 11 / 11.0);
                }
            }
            // Rain shadow, scrambled noise and a noise weight of 40 are all set, so the combine
            // draws on each part and each weight.
            RainfallMap rain = new RainfallMap(40, 30, elevations);
            rain.WindDirectionAngle = 1;
            rain.NoiseWeight = 40;
            rain.GenerateRainShadow();
            rain.NoiseMap.ScrambleInputFields();
            rain.NoiseMap.GenerateNoiseMap();
            rain.CombineMaps();
            DrainageMap drain = new DrainageMap(40, 30, elevations);
            drain.FilterSize = 7;
            drain.GenerateStdDevMap();
            drain.CombineMaps();

            MemoryStream stream = new MemoryStream();
            // Both maps go into one stream, rain first, and are read back in the same order from
            // that stream.
            rain.ToStream(stream);
            drain.ToStream(stream);
            stream.Position = 0;
            // The readers are handed the same elevation map the writers were built on.
            RainfallMap rain2 = RainfallMap.FromStream(stream, elevations);
            DrainageMap drain2 = DrainageMap.FromStream(stream, elevations);
            Assert.Equal(stream.Length, stream.Position);
            Assert.Equal(rain.ForestThreshold, rain2.ForestThreshold);
            Assert.Equal(drain.HillsThreshold, drain2.HillsThreshold);
            Assert.Equal(7, drain2.FilterSize);
            Assert.Equal(1, rain2.WindDirectionAngle);

            // Recombining the read maps from their own parts and weights gives the same tiles.
            rain2.CombineMaps();
            drain2.CombineMaps();
            Assert.Equal(0.0, Map.CompareMaps(rain, rain2));
            Assert.Equal(0.0, Map.CompareMaps(drain, drain2));
        }
    }
}
