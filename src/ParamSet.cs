using System.Collections.Generic;

namespace PerfectWorldDF
{
    /// <summary>
    /// One [WORLD_GEN] set of the world_gen file: its title, size, a copy of every tag with this
    /// set's values, and the pre-set field maps. The maps are SizeX by SizeY in the game's units
    /// (elevation 0..400, temperature in the TEMPERATURE range, the others 0..100).
    /// </summary>
    class ParamSet
    {
        public string Title = "";
        public int SizeX = 257;
        public int SizeY = 257;
        public List<WorldGenTag> Tags = new List<WorldGenTag>();

        // using...Map: the set has that pre-set map; usingPW...Map: the map came from this program
        public bool usingElevMap, usingRainMap, usingTemperatureMap, usingDrainMap, usingVolcMap, usingSavMap;
        public bool usingPWElevMap, usingPWRainMap, usingPWDrainMap, usingPWVolcMap, usingPWSavMap;
        public Map elevationMap, rainfallMap, temperatureMap, drainageMap, volcanismMap, savageryMap;

        /// <summary>
        /// The tags are copied so the two sets' values are kept apart. The maps are shared: a map is
        /// only ever replaced or dropped, never changed in place.
        /// </summary>
        public ParamSet Copy(string title)
        {
            ParamSet ps = (ParamSet)MemberwiseClone();
            ps.Title = title;
            ps.Tags = new List<WorldGenTag>();
            foreach (WorldGenTag tag in Tags)
            {
                ps.Tags.Add(tag.Copy());
            }
            return ps;
        }
    }
}
