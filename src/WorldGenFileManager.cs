/*
 * Defines every world_gen tag the game reads, with its default arguments and control settings, in
 * the order tags are written. It also keeps a list of parameter sets built from those definitions.
 * The constructor fills Tags and the separate DIM definition, then makes a DEFAULT set current.
 * CreateTagControls later builds one control per tag, and every change of CurrentParamSet
 * refreshes those controls. ReadFile parses bracketed tokens line by line into new sets, sending
 * DIM and PS_ map rows to set fields and every other token to its matching tag. WriteFile emits
 * the sets back in definition order, with DIM slotted in after the seeds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace PerfectWorldDF
{
    /// <summary>
    /// Holds the tag definitions of the game's world_gen file in the game's order, the parameter
    /// sets read from or written to the file, and the controls that edit the current set.
    /// </summary>
    class WorldGenFileManager
    {
        // 257 x 257, the most tiles a world can have
        private const decimal maxTiles = 66049;

        // The tag definitions; their argument values are the game's defaults
        public List<WorldGenTag> Tags = new List<WorldGenTag>();

        // DIM:x:y is kept in the set's SizeX and SizeY and edited by the map size combo boxes
        public WorldGenTag DimensionTag = new WorldGenTag();

        /// <summary>
        /// ReadFile replaces this list wholesale, and DeleteCurrentParamSet relies on it never
        /// becoming empty.
        /// </summary>
        public List<ParamSet> ParamSets = new List<ParamSet>();
        /// <summary>
        /// Filled by CreateTagControls and empty until then, so changing CurrentParamSet before
        /// that call refreshes nothing.
        /// </summary>
        public List<TagControl> TagControls = new List<TagControl>();

        // The index in Tags that DIM is written before (after the seeds)
        private int dimensionIndex;

        /// <summary>
        /// Backing field; assign through CurrentParamSet so the controls follow the change.
        /// </summary>
        private ParamSet currentParamSet;

        /// <summary>
        /// The set shown on the Map Parameters tab. Setting it refreshes the tag controls.
        /// </summary>
        public ParamSet CurrentParamSet
        {
            get { return currentParamSet; }
            set
            {
                // Stored before the loop, so anything that reads CurrentParamSet during the
                // refresh sees the new set.
                currentParamSet = value;
                foreach (TagControl tc in TagControls)
                {
                    tc.UpdateValue();
                }
            }
        }

        public WorldGenFileManager()
        {
            // The seeds must be registered first, because dimensionIndex is taken right after them
            // and DIM is written at that point.
            AddSeedTag("SEED", "Seed");
            AddSeedTag("HISTORY_SEED", "History Seed");
            AddSeedTag("NAME_SEED", "Name Seed");
            AddSeedTag("CREATURE_SEED", "Creature Seed");

            // Tags.Count is 4 here, so WriteFile emits DIM between CREATURE_SEED and
            // EMBARK_POINTS.
            dimensionIndex = Tags.Count;
            // The default of 257 on both axes matches the largest SizeItems entry. Each axis gets
            // its own item array.
            DimensionTag.ArgumentList.Add(Choice("X", 257, "World width in region tiles", SizeItems()));
            DimensionTag.ArgumentList.Add(Choice("Y", 257, "World height in region tiles", SizeItems()));

            AddTag("EMBARK_POINTS", "Embark Points", WorldGenCategory.General, MapType.None, Count(1274, "Points to spend on the embark party"));
            AddTag("END_YEAR", "End Year", WorldGenCategory.General, MapType.None, Count(1050, "The year history stops"));
            // The two arguments form BEAST_END_YEAR:year:percent. -1 lies inside both ranges, so
            // it can be entered.
            AddTag("BEAST_END_YEAR", "Megabeast End Year", WorldGenCategory.General, MapType.None,
                Number("Year", -1, 100000, 300, "From this year on, history stops early; -1 never"),
                Number("Percent Dead", -1, 100, 80, "History stops once this percent of megabeasts is dead; -1 never"));
            AddTag("REVEAL_ALL_HISTORY", "Reveal All History", WorldGenCategory.General, MapType.None, Check(1, "Show all of history in Legends"));
            AddTag("CULL_HISTORICAL_FIGURES", "Cull Historical Figures", WorldGenCategory.General, MapType.None, Check(0, "Drop minor historical figures"));

            // Each call yields FIELD:min:max:x:y. For ELEVATION both bounds take 0..400, the
            // defaults are 1 and 400, and each variance starts at 800.
            AddFieldTag("ELEVATION", "Elevation", MapType.Elevation, 0, 400, 1, 400, 800);
            AddFieldTag("RAINFALL", "Rainfall", MapType.Rainfall, 0, 100, 0, 100, 400);
            // Temperature is the one field whose bounds go below zero: both take -1000..1000 and
            // default to 25 and 75.
            AddFieldTag("TEMPERATURE", "Temperature", MapType.Temperature, -1000, 1000, 25, 75, 400);
            AddFieldTag("DRAINAGE", "Drainage", MapType.Drainage, 0, 100, 0, 100, 400);
            AddFieldTag("VOLCANISM", "Volcanism", MapType.Volcanism, 0, 100, 0, 100, 400);
            AddFieldTag("SAVAGERY", "Savagery", MapType.Savagery, 0, 100, 0, 100, 400);
            // Six values: the mesh size first, then five band weights. ELEVATION_FREQUENCY
            // defaults to mesh 2 with weights 1, 2, 3, 3, 4.
            AddFrequencyTag("ELEVATION_FREQUENCY", "Elevation Frequency", MapType.Elevation, 2, 1, 2, 3, 3, 4);
            AddFrequencyTag("RAIN_FREQUENCY", "Rainfall Frequency", MapType.Rainfall, 3, 1, 1, 1, 1, 1);
            AddFrequencyTag("DRAINAGE_FREQUENCY", "Drainage Frequency", MapType.Drainage, 4, 1, 1, 1, 1, 1);
            AddFrequencyTag("TEMPERATURE_FREQUENCY", "Temperature Frequency", MapType.Temperature, 1, 1, 1, 1, 1, 1);
            AddFrequencyTag("SAVAGERY_FREQUENCY", "Savagery Frequency", MapType.Savagery, 5, 1, 1, 1, 1, 1);
            AddFrequencyTag("VOLCANISM_FREQUENCY", "Volcanism Frequency", MapType.Volcanism, 1, 1, 1, 1, 1, 1);
            // POLE has one unnamed list argument. Its default of 2 matches the NORTH_AND_OR_SOUTH
            // item, which is built with value 2.
            AddTag("POLE", "Poles", WorldGenCategory.Generation, MapType.Temperature,
                Choice("", 2, "Where the cold poles lie",
                    new ListBoxItem("NONE", 0), new ListBoxItem("NORTH_OR_SOUTH", 1), new ListBoxItem("NORTH_AND_OR_SOUTH", 2),
                    new ListBoxItem("NORTH", 3), new ListBoxItem("SOUTH", 4), new ListBoxItem("NORTH_AND_SOUTH", 5)));

            AddTag("MINERAL_SCARCITY", "Mineral Scarcity", WorldGenCategory.General, MapType.None, Count(2500, "Higher makes minerals rarer"));
            AddTag("MEGABEAST_CAP", "Megabeast Cap", WorldGenCategory.General, MapType.None, Count(10, "Most megabeasts at once"));
            AddTag("SEMIMEGABEAST_CAP", "Semi-Megabeast Cap", WorldGenCategory.General, MapType.None, Count(11, "Most semi-megabeasts at once"));
            AddTag("TITAN_NUMBER", "Titans", WorldGenCategory.General, MapType.None, Count(33, "Number of titans"));
            AddTag("TITAN_ATTACK_TRIGGER", "Titan Attack Trigger", WorldGenCategory.General, MapType.None,
                Number("Population", 0, 1000000000, 80, "Fortress population that draws titans"),
                Number("Exported Wealth", 0, 1000000000, 0, "Exported wealth that draws titans"),
                Number("Created Wealth", 0, 1000000000, 100000, "Created wealth that draws titans"));
            AddTag("DEMON_NUMBER", "Demon Types", WorldGenCategory.General, MapType.None, Count(28, "Number of demon types"));
            AddTag("NIGHT_TROLL_NUMBER", "Night Troll Types", WorldGenCategory.General, MapType.None, Count(12, "Number of night troll types"));
            AddTag("BOGEYMAN_NUMBER", "Bogeyman Types", WorldGenCategory.General, MapType.None, Count(12, "Number of bogeyman types"));
            AddTag("VAMPIRE_NUMBER", "Vampire Curses", WorldGenCategory.General, MapType.None, Count(12, "Number of vampire curses"));
            AddTag("WEREBEAST_NUMBER", "Werebeast Curses", WorldGenCategory.General, MapType.None, Count(12, "Number of werebeast curses"));
            AddTag("SECRET_NUMBER", "Secrets of Life and Death", WorldGenCategory.General, MapType.None, Count(24, "Number of secrets"));
            AddTag("REGIONAL_INTERACTION_NUMBER", "Regional Interactions", WorldGenCategory.General, MapType.None, Count(24, "Number of regional interaction types"));
            AddTag("DISTURBANCE_INTERACTION_NUMBER", "Disturbance Interactions", WorldGenCategory.General, MapType.None, Count(24, "Number of disturbance interaction types"));
            AddTag("EVIL_CLOUD_NUMBER", "Evil Clouds", WorldGenCategory.General, MapType.None, Count(12, "Number of evil cloud types"));
            AddTag("EVIL_RAIN_NUMBER", "Evil Rains", WorldGenCategory.General, MapType.None, Count(12, "Number of evil rain types"));
            AddTag("GENERATE_DIVINE_MATERIALS", "Divine Materials", WorldGenCategory.General, MapType.None, Check(1, "Generate divine metals"));
            AddTag("ALLOW_DIVINATION", "Allow Divination", WorldGenCategory.General, MapType.None, Check(1, "Allow divination"));
            AddTag("ALLOW_DEMONIC_EXPERIMENTS", "Allow Demonic Experiments", WorldGenCategory.General, MapType.None, Check(1, "Allow demonic experiments"));
            AddTag("ALLOW_NECROMANCER_EXPERIMENTS", "Allow Necro Experiments", WorldGenCategory.General, MapType.None, Check(1, "Allow necromancer experiments"));
            AddTag("ALLOW_NECROMANCER_LIEUTENANTS", "Allow Necro Lieutenants", WorldGenCategory.General, MapType.None, Check(1, "Allow necromancer lieutenants"));
            AddTag("ALLOW_NECROMANCER_GHOULS", "Allow Necro Ghouls", WorldGenCategory.General, MapType.None, Check(1, "Allow necromancer ghouls"));
            AddTag("ALLOW_NECROMANCER_SUMMONS", "Allow Necro Summons", WorldGenCategory.General, MapType.None, Check(1, "Allow necromancer summons"));
            // These counts are capped at maxTiles rather than the billion that Count allows.
            AddTag("GOOD_SQ_COUNTS", "Good Regions", WorldGenCategory.Generation, MapType.None,
                Number("Small", 0, maxTiles, 100, "Tiles of small good regions"),
                Number("Medium", 0, maxTiles, 1000, "Tiles of medium good regions"),
                Number("Large", 0, maxTiles, 2000, "Tiles of large good regions"));
            AddTag("EVIL_SQ_COUNTS", "Evil Regions", WorldGenCategory.Generation, MapType.None,
                Number("Small", 0, maxTiles, 100, "Tiles of small evil regions"),
                Number("Medium", 0, maxTiles, 1000, "Tiles of medium evil regions"),
                Number("Large", 0, maxTiles, 2000, "Tiles of large evil regions"));

            AddRangesTag("ELEVATION_RANGES", "Elevation Ranges", MapType.Elevation);
            AddRangesTag("RAIN_RANGES", "Rainfall Ranges", MapType.Rainfall);
            AddRangesTag("DRAINAGE_RANGES", "Drainage Ranges", MapType.Drainage);
            AddRangesTag("SAVAGERY_RANGES", "Savagery Ranges", MapType.Savagery);
            AddRangesTag("VOLCANISM_RANGES", "Volcanism Ranges", MapType.Volcanism);
            AddTag("PEAK_NUMBER_MIN", "Minimum Peaks", WorldGenCategory.Rejection, MapType.Elevation, Number("", 0, maxTiles, 32, "Reject worlds with fewer peaks"));
            // The range is 0..4 because a map has four edges.
            AddTag("PARTIAL_OCEAN_EDGE_MIN", "Min Partial Ocean Edges", WorldGenCategory.Rejection, MapType.Elevation, Number("", 0, 4, 1, "Reject worlds with fewer map edges partly on ocean"));
            AddTag("COMPLETE_OCEAN_EDGE_MIN", "Min Complete Ocean Edges", WorldGenCategory.Rejection, MapType.Elevation, Number("", 0, 4, 0, "Reject worlds with fewer map edges all ocean"));
            AddTag("VOLCANO_MIN", "Minimum Volcanoes", WorldGenCategory.Rejection, MapType.Volcanism, Number("", 0, maxTiles, 32, "Reject worlds with fewer volcanoes"));
            // Each call builds the token REGION_COUNTS:SWAMP and so on. Glacier and tundra default
            // to zero for every minimum.
            AddRegionCountsTag("SWAMP", "Swamp Regions", 4128, 14, 10);
            AddRegionCountsTag("DESERT", "Desert Regions", 4128, 14, 10);
            AddRegionCountsTag("FOREST", "Forest Regions", 16512, 56, 40);
            AddRegionCountsTag("MOUNTAINS", "Mountain Regions", 33024, 16, 12);
            AddRegionCountsTag("OCEAN", "Ocean Regions", 33024, 16, 12);
            AddRegionCountsTag("GLACIER", "Glacier Regions", 0, 0, 0);
            AddRegionCountsTag("TUNDRA", "Tundra Regions", 0, 0, 0);
            AddRegionCountsTag("GRASSLAND", "Grassland Regions", 16512, 56, 40);
            AddRegionCountsTag("HILLS", "Hill Regions", 16512, 56, 40);

            AddTag("EROSION_CYCLE_COUNT", "Erosion Cycles", WorldGenCategory.Generation, MapType.None, Count(250, "Number of erosion passes"));
            AddTag("RIVER_MINS", "Minimum Rivers", WorldGenCategory.Generation, MapType.None,
                Number("Pre-Erosion", 0, maxTiles, 400, "River starts placed before erosion"),
                Number("Post-Erosion", 0, maxTiles, 400, "Rivers required after erosion"));
            AddTag("PERIODICALLY_ERODE_EXTREMES", "Erode Extremes", WorldGenCategory.Generation, MapType.None, Check(1, "Periodically erode the highest and lowest ground"));
            AddTag("OROGRAPHIC_PRECIPITATION", "Orographic Precipitation", WorldGenCategory.Generation, MapType.Rainfall, Check(1, "Mountains cast rain shadows"));
            AddTag("SUBREGION_MAX", "Maximum Subregions", WorldGenCategory.Generation, MapType.None, Count(2750, "Most subregions in the world"));
            // At most 3 cavern layers can be set.
            AddTag("CAVERN_LAYER_COUNT", "Cavern Layers", WorldGenCategory.Generation, MapType.None, Number("", 0, 3, 3, "Cavern systems, not counting the magma and bottom layers"));
            AddTag("CAVERN_LAYER_OPENNESS_MIN", "Cavern Openness Min", WorldGenCategory.Generation, MapType.None, Number("", 0, 100, 0, "Least openness of the caverns"));
            AddTag("CAVERN_LAYER_OPENNESS_MAX", "Cavern Openness Max", WorldGenCategory.Generation, MapType.None, Number("", 0, 100, 100, "Most openness of the caverns"));
            AddTag("CAVERN_LAYER_PASSAGE_DENSITY_MIN", "Passage Density Min", WorldGenCategory.Generation, MapType.None, Number("", 0, 100, 0, "0 gives big open caverns, 100 small vertical shafts"));
            AddTag("CAVERN_LAYER_PASSAGE_DENSITY_MAX", "Passage Density Max", WorldGenCategory.Generation, MapType.None, Number("", 0, 100, 100, "0 gives big open caverns, 100 small vertical shafts"));
            AddTag("CAVERN_LAYER_WATER_MIN", "Cavern Water Min", WorldGenCategory.Generation, MapType.None, Number("", 0, 100, 0, "How many caverns hold water, at least; 0 none"));
            AddTag("CAVERN_LAYER_WATER_MAX", "Cavern Water Max", WorldGenCategory.Generation, MapType.None, Number("", 0, 100, 100, "How many caverns hold water, at most"));
            AddTag("HAVE_BOTTOM_LAYER_1", "Have Bottom Layer 1", WorldGenCategory.Generation, MapType.None, Check(1, "Generate the first bottom layer"));
            AddTag("HAVE_BOTTOM_LAYER_2", "Have Bottom Layer 2", WorldGenCategory.Generation, MapType.None, Check(1, "Generate the second bottom layer"));
            AddTag("LEVELS_ABOVE_GROUND", "Levels Above Ground", WorldGenCategory.Generation, MapType.None, Number("", 0, 250, 15, "Z-levels above the surface"));
            AddTag("LEVELS_ABOVE_LAYER_1", "Levels Above Layer 1", WorldGenCategory.Generation, MapType.None, Number("", 0, 250, 5, "Z-levels above the first cavern layer"));
            AddTag("LEVELS_ABOVE_LAYER_2", "Levels Above Layer 2", WorldGenCategory.Generation, MapType.None, Number("", 0, 250, 1, "Z-levels above the second cavern layer"));
            AddTag("LEVELS_ABOVE_LAYER_3", "Levels Above Layer 3", WorldGenCategory.Generation, MapType.None, Number("", 0, 250, 1, "Z-levels above the third cavern layer"));
            AddTag("LEVELS_ABOVE_LAYER_4", "Levels Above Layer 4", WorldGenCategory.Generation, MapType.None, Number("", 0, 250, 1, "Z-levels above the magma layer"));
            AddTag("LEVELS_ABOVE_LAYER_5", "Levels Above Layer 5", WorldGenCategory.Generation, MapType.None, Number("", 0, 250, 2, "Z-levels above the bottom layer"));
            AddTag("LEVELS_AT_BOTTOM", "Levels At Bottom", WorldGenCategory.Generation, MapType.None, Number("", 0, 250, 1, "Z-levels at the very bottom"));
            AddTag("CAVE_MIN_SIZE", "Cave Min Size", WorldGenCategory.Generation, MapType.None, Count(5, "Smallest surface cave"));
            AddTag("CAVE_MAX_SIZE", "Cave Max Size", WorldGenCategory.Generation, MapType.None, Count(25, "Largest surface cave"));
            AddTag("MOUNTAIN_CAVE_MIN", "Mountain Caves Min", WorldGenCategory.Generation, MapType.None, Count(50, "Fewest caves in mountains"));
            AddTag("NON_MOUNTAIN_CAVE_MIN", "Non-Mountain Caves Min", WorldGenCategory.Generation, MapType.None, Count(100, "Fewest caves outside mountains"));
            AddTag("ALL_CAVES_VISIBLE", "All Caves Visible", WorldGenCategory.Generation, MapType.None, Check(0, "Show every cave on the map"));
            // A three-way setting, so it is kept as a number from 0 to 2 rather than a check box.
            AddTag("SHOW_EMBARK_TUNNEL", "Show Embark Tunnel", WorldGenCategory.Generation, MapType.None, Number("", 0, 2, 2, "0 never, 1 always, 2 only when found"));

            AddTag("TOTAL_CIV_NUMBER", "Civilizations", WorldGenCategory.General, MapType.None, Count(40, "Number of civilizations"));
            AddTag("TOTAL_CIV_POPULATION", "Civ Population", WorldGenCategory.General, MapType.None, Count(15000, "Total civilized population"));
            AddTag("SITE_CAP", "Site Cap", WorldGenCategory.General, MapType.None, Count(1040, "Most sites in the world"));
            AddTag("PLAYABLE_CIVILIZATION_REQUIRED", "Playable Civ Required", WorldGenCategory.Rejection, MapType.None, Check(1, "Reject worlds without a playable civilization"));

            // DEFAULT is made by calling Copy on a throwaway set that wraps the definition list.
            // ReadFile starts each set the same way, and AddParamSet starts from the current set.
            CurrentParamSet = new ParamSet { Tags = Tags }.Copy("DEFAULT");
            // Added after the assignment, so ParamSets starts with exactly this one set.
            ParamSets.Add(CurrentParamSet);
        }

        /// <summary>
        /// Every tag, including those made by the helpers below, is appended to Tags here in call
        /// order. The tag is returned so callers can adjust its flags.
        /// </summary>
        private WorldGenTag AddTag(string token, string description, WorldGenCategory category, MapType map, params TagArgument[] args)
        {
            WorldGenTag tag = new WorldGenTag();
            tag.Token = token;
            tag.Description = description;
            tag.Category = category;
            tag.MapAssociation = map;
            // The order of args is the order the arguments are joined in on write and split back
            // in on read.
            tag.ArgumentList.AddRange(args);
            Tags.Add(tag);
            return tag;
        }

        // The seeds are optional: a set without one gets a random world
        private void AddSeedTag(string token, string description)
        {
            // The range is the full unsigned 32-bit range, which the decimal holds.
            WorldGenTag tag = AddTag(token, description, WorldGenCategory.General, MapType.None,
                Number("", 0, 4294967295, 0, "The same seed gives the same world. Leave unchecked for a random one."));
            // WriteFile skips the seed until its Used flag is set, as ReadFile does when the file
            // names it.
            tag.Optional = true;
            tag.Used = false;
        }

        // FIELD:min:max:x-variance:y-variance
        private void AddFieldTag(string token, string description, MapType map, decimal min, decimal max, decimal low, decimal high, decimal variance)
        {
            // Min and max share the field's own range. Both variances start from the same value
            // and accept 0..3200.
            AddTag(token, description, WorldGenCategory.Generation, map,
                Number("Minimum", min, max, low, "Lowest value of the field"),
                Number("Maximum", min, max, high, "Highest value of the field"),
                Number("X Variance", 0, 3200, variance, "How far the field may change from west to east; both 0 is random everywhere"),
                Number("Y Variance", 0, 3200, variance, "How far the field may change from north to south; both 0 is random everywhere"));
        }

        // FIELD_FREQUENCY:mesh size:five weights from the lowest band to the highest
        private void AddFrequencyTag(string token, string description, MapType map, params decimal[] values)
        {
            // One argument per value, so the number of values passed sets the argument count.
            // values[0] must exist.
            TagArgument[] args = new TagArgument[values.Length];
            args[0] = Number("Mesh Size", 0, 100, values[0], "Size of the mesh the weights are applied on");
            for (int i = 1; i < values.Length; i++)
            {
                // The loop index doubles as the band number, so the labels run Weight 1 to Weight
                // 5.
                args[i] = Number("Weight " + i, 0, 100, values[i], "Pushes more squares into band " + i + " of 5 (lowest first) without ruling out the others");
            }
            AddTag(token, description, WorldGenCategory.Generation, map, args);
        }

        // FIELD_RANGES:low:medium:high, the fewest tiles each third of the field must cover
        private void AddRangesTag(string token, string description, MapType map)
        {
            // All five ranges tags share these defaults: 16512, 33024 and 16512 tiles.
            AddTag(token, description, WorldGenCategory.Rejection, map,
                Number("Low", 0, maxTiles, 16512, "Reject worlds with fewer low tiles"),
                Number("Medium", 0, maxTiles, 33024, "Reject worlds with fewer medium tiles"),
                Number("High", 0, maxTiles, 16512, "Reject worlds with fewer high tiles"));
        }

        // REGION_COUNTS:TYPE:tiles:regions:large regions; the type word is part of the token
        private void AddRegionCountsTag(string type, string description, decimal tiles, decimal regions, decimal large)
        {
            AddTag("REGION_COUNTS:" + type, description, WorldGenCategory.Rejection, MapType.None,
                Number("Tiles", 0, maxTiles, tiles, "Reject worlds with fewer tiles of this type"),
                Number("Regions", 0, maxTiles, regions, "Reject worlds with fewer regions of this type"),
                Number("Large Regions", 0, maxTiles, large, "Reject worlds with fewer large regions of this type"));
        }

        /// <summary>
        /// Base builder for arguments; Count, Check and Choice call it and then change ControlType
        /// or add items.
        /// </summary>
        private static TagArgument Number(string description, decimal min, decimal max, decimal value, string toolTip)
        {
            TagArgument arg = new TagArgument();
            arg.ControlType = ControlType.numericControl;
            arg.Description = description;
            arg.Min = min;
            arg.Max = max;
            arg.NumericValue = value;
            arg.ToolTipText = toolTip;
            return arg;
        }

        private static TagArgument Count(decimal value, string toolTip)
        {
            // Open-ended counts accept anything from 0 up to one billion.
            return Number("", 0, 1000000000, value, toolTip);
        }

        private static TagArgument Check(decimal value, string toolTip)
        {
            // A check box is a number limited to 0 or 1.
            TagArgument arg = Number("", 0, 1, value, toolTip);
            arg.ControlType = ControlType.checkBoxControl;
            return arg;
        }

        private static TagArgument Choice(string description, decimal value, string toolTip, params ListBoxItem[] items)
        {
            // Built with bounds 0 and 0; the choices come from the items added below.
            TagArgument arg = Number(description, 0, 0, value, toolTip);
            arg.ControlType = ControlType.listBoxControl;
            arg.ItemList.AddRange(items);
            return arg;
        }

        // The world sizes in the order of the map size combo boxes
        private static ListBoxItem[] SizeItems()
        {
            // Each item's text and value are the same side length, so 17 gives a 17 by 17 world.
            return new ListBoxItem[] { new ListBoxItem("17", 17), new ListBoxItem("33", 33),
                new ListBoxItem("65", 65), new ListBoxItem("129", 129), new ListBoxItem("257", 257) };
        }

        /// <summary>
        /// Builds one TagControl per tag, stacked on the sub-tab of its category, and shows the
        /// current set's values.
        /// </summary>
        public void CreateTagControls(TabPage general, TabPage generation, TabPage rejection, ToolTip toolTip)
        {
            // Indexed by WorldGenCategory
            TabPage[] pages = { general, generation, rejection };
            // Next free y position on each page, so each new control starts where the previous one
            // on that page ended.
            int[] tops = new int[pages.Length];
            foreach (TabPage page in pages)
            {
                // Lets a page scroll once its stacked controls run past its height.
                page.AutoScroll = true;
            }
            for (int i = 0; i < Tags.Count; i++)
            {
                // The enum is cast straight to an index, so WorldGenCategory values must match the
                // positions in pages.
                int category = (int)Tags[i].Category;
                // The control receives its tag's index in Tags, so the order of that list must not
                // change after this point.
                TagControl tc = new TagControl(this, i, toolTip);
                tc.Location = new Point(3, tops[category]);
                // For example, two General controls 30 pixels tall would land at y 0 and y 30.
                tops[category] += tc.Height;
                pages[category].Controls.Add(tc);
                TagControls.Add(tc);
                // Needed here because the constructor's assignment of CurrentParamSet ran before
                // any control existed.
                tc.UpdateValue();
            }
        }

        /// <summary>
        /// Appends a copy of the current set's values under the new title and makes it current.
        /// </summary>
        public void AddParamSet(string title)
        {
            // Built from the current set, so the new set starts with the current set's values.
            ParamSet ps = CurrentParamSet.Copy(title);
            ParamSets.Add(ps);
            // Assigned through the property so the controls switch to the new set.
            CurrentParamSet = ps;
        }

        /// <summary>
        /// The first remaining set becomes current, so at least one other set must exist.
        /// </summary>
        public void DeleteCurrentParamSet()
        {
            // Removed first, so ParamSets[0] can never be the deleted set.
            ParamSets.Remove(CurrentParamSet);
            CurrentParamSet = ParamSets[0];
        }

        /// <summary>
        /// Reads every [WORLD_GEN] set of the file, with its pre-set map rows, in place of the
        /// current sets; the first becomes current. Tokens a set leaves out keep the game's
        /// defaults (optional ones stay unused), and unknown tokens are skipped.
        /// </summary>
        public void ReadFile(string fileName)
        {
            // Sets collect here and replace ParamSets only after the whole file is parsed, so an
            // exception while parsing leaves the old sets in place.
            List<ParamSet> sets = new List<ParamSet>();
            // The set that following tokens apply to. Each [WORLD_GEN] starts a new one, so other
            // tokens must come after one.
            ParamSet ps = null;
            foreach (string line in File.ReadAllLines(fileName))
            {
                // Only the first bracket pair on a line is read; text around it is ignored.
                int start = line.IndexOf('[');
                // Searching from start + 1 finds the closing bracket after the opening one. When
                // there is no '[', start is -1 and the search begins at 0, but the check below
                // skips the line anyway.
                int end = line.IndexOf(']', start + 1);
                if (start < 0 || end < 0)
                    continue;
                // The text between the brackets, e.g. ELEVATION:1:400:800:800 from
                // [ELEVATION:1:400:800:800].
                string token = line.Substring(start + 1, end - start - 1);
                string[] parts = token.Split(':');
                switch (parts[0])
                {
                    case "WORLD_GEN":
                        // Each new set starts from the definitions' game defaults, so tokens a set
                        // leaves out keep those defaults.
                        ps = new ParamSet { Tags = Tags }.Copy("");
                        sets.Add(ps);
                        break;
                    // Substring(6) skips TITLE: and keeps the rest whole, colons included, so
                    // [TITLE:A:B] gives A:B.
                    case "TITLE": ps.Title = token.Substring(6); break;
                    case "DIM":
                        // The sizes must be known before any PS_ row, because ReadMapRow sizes a
                        // new map from them.
                        ps.SizeX = int.Parse(parts[1]);
                        ps.SizeY = int.Parse(parts[2]);
                        break;
                    // Each map kind has its own field and using flag. Both are passed by ref so
                    // the first row can create the map and set the flag.
                    case "PS_EL": ReadMapRow(ref ps.elevationMap, ref ps.usingElevMap, ps, parts); break;
                    case "PS_RF": ReadMapRow(ref ps.rainfallMap, ref ps.usingRainMap, ps, parts); break;
                    case "PS_TP": ReadMapRow(ref ps.temperatureMap, ref ps.usingTemperatureMap, ps, parts); break;
                    case "PS_DR": ReadMapRow(ref ps.drainageMap, ref ps.usingDrainMap, ps, parts); break;
                    case "PS_VO": ReadMapRow(ref ps.volcanismMap, ref ps.usingVolcMap, ps, parts); break;
                    case "PS_SA": ReadMapRow(ref ps.savageryMap, ref ps.usingSavMap, ps, parts); break;
                    default:
                        foreach (WorldGenTag tag in ps.Tags)
                        {
                            // Appending ':' means a tag matches only its whole token, not a longer
                            // token that begins with it. A REGION_COUNTS tag matches on its full
                            // REGION_COUNTS:TYPE token.
                            if (token.StartsWith(tag.Token + ":", StringComparison.Ordinal))
                            {
                                // The arguments after the token, in definition order;
                                // [EMBARK_POINTS:1274] gives the single text 1274.
                                string[] args = token.Substring(tag.Token.Length + 1).Split(':');
                                for (int i = 0; i < tag.ArgumentList.Count; i++)
                                {
                                    // Exactly as many values as the tag defines are read, and each
                                    // argument parses its own text.
                                    tag.ArgumentList[i].FromFileText(args[i]);
                                }
                                // Marks the tag, an optional seed included, to be written back by
                                // WriteFile.
                                tag.Used = true;
                            }
                        }
                        break;
                }
            }
            ParamSets = sets;
            // Assigned through the property so the controls show the first set read.
            CurrentParamSet = ParamSets[0];
        }

        // [PS_XX:y:v0:v1:...] fills row y of the set's map, made at the set's size on the first row
        private static void ReadMapRow(ref Map map, ref bool usingMap, ParamSet ps, string[] parts)
        {
            // Created on the first row only, at the size set by DIM, so later rows fill the same
            // map.
            if (map == null)
                map = new Map(ps.SizeX, ps.SizeY);
            // Setting the flag makes WriteFile emit this map again.
            usingMap = true;
            int y = int.Parse(parts[1]);
            for (int x = 0; x < map.Width; x++)
            {
                // Values start at parts[2] because parts[0] is the PS_ token and parts[1] the row.
                // The invariant culture reads '.' as the decimal point. On a map 2 wide,
                // [PS_EL:3:10:20] puts 10 at (0,3) and 20 at (1,3).
                map.SetMapData(x, y, double.Parse(parts[x + 2], CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// Writes every set in the game's token order: TITLE, the seeds that are used, DIM, the
        /// other tags, then the rows of each pre-set map the set has.
        /// </summary>
        public void WriteFile(string fileName)
        {
            // The writer is disposed at the end of the using block, which flushes every set to the
            // file.
            using (StreamWriter writer = new StreamWriter(fileName))
            {
                foreach (ParamSet ps in ParamSets)
                {
                    writer.WriteLine("[WORLD_GEN]");
                    // TITLE is always written first, right after the set header.
                    writer.WriteLine("\t[TITLE:" + ps.Title + "]");
                    for (int i = 0; i < ps.Tags.Count; i++)
                    {
                        // Checked before the Used test, so DIM is written even when the tag at
                        // that index is left out. With four seeds, DIM comes just before
                        // EMBARK_POINTS.
                        if (i == dimensionIndex)
                            writer.WriteLine("\t[DIM:" + ps.SizeX + ":" + ps.SizeY + "]");
                        // Unused tags, such as seeds that were never set, are not written.
                        if (!ps.Tags[i].Used)
                            continue;
                        // Arguments are joined with ':' in definition order, the same order
                        // ReadFile splits them back in.
                        writer.WriteLine("\t[" + ps.Tags[i].Token + ":" +
                            string.Join(":", ps.Tags[i].ArgumentList.ConvertAll(arg => arg.ToFileText())) + "]");
                    }
                    // Map rows follow all tags, so DIM is already written by the time a reader
                    // reaches them.
                    WriteMapRows(writer, "PS_EL", ps.usingElevMap, ps.elevationMap);
                    WriteMapRows(writer, "PS_RF", ps.usingRainMap, ps.rainfallMap);
                    WriteMapRows(writer, "PS_TP", ps.usingTemperatureMap, ps.temperatureMap);
                    WriteMapRows(writer, "PS_DR", ps.usingDrainMap, ps.drainageMap);
                    WriteMapRows(writer, "PS_VO", ps.usingVolcMap, ps.volcanismMap);
                    WriteMapRows(writer, "PS_SA", ps.usingSavMap, ps.savageryMap);
                    // A blank line separates one set from the next.
                    writer.WriteLine();
                }
            }
        }

        // One [PS_XX:y:v0:v1:...] line per row, in whole numbers
        private static void WriteMapRows(TextWriter writer, string token, bool usingMap, Map map)
        {
            // A map is written only when its flag is set, whatever the map field holds.
            if (!usingMap)
                return;
            for (int y = 0; y < map.Height; y++)
            {
                writer.Write("\t[" + token + ":" + y);
                for (int x = 0; x < map.Width; x++)
                {
                    // Math.Round rounds halves to the even neighbour by default, so 2.5 is written
                    // as 2 and 3.5 as 4. Fractional values read in are lost on the next write.
                    writer.Write(":" + (int)Math.Round(map.GetMapData(x, y)));
                }
                writer.WriteLine("]");
            }
        }
    }
}
