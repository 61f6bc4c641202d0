using System;
using System.Collections.Generic;
using System.IO;

namespace PerfectWorldDF
{
    /// <summary>
    /// One brush stroke: the weight it puts on each tile it touched (the largest weight of any
    /// dab) and the value it moves those tiles toward.
    /// </summary>
    class MapEdit
    {
        private Dictionary<int, double> weights;
        private int width;
        private double altitude;

        public double Altitude
        {
            get { return altitude; }
        }

        public MapEdit(int width, double altitude)
        {
            this.width = width;
            this.altitude = altitude;
            weights = new Dictionary<int, double>();
        }

        public double GetWeight(int x, int y)
        {
            double weight;
            if (weights.TryGetValue(y * width + x, out weight))
                return weight;
            return 0.0;
        }

        public void AddWeight(int x, int y, double weight)
        {
            if (weight > GetWeight(x, y))
                weights[y * width + x] = weight;
        }

        /// <summary>
        /// Blends value toward the stroke's altitude by the tile's weight.
        /// </summary>
        public double Apply(int x, int y, double value)
        {
            double weight = GetWeight(x, y);
            return (value * (1 - weight)) + (altitude * weight);
        }

        public void ApplyTo(Map map)
        {
            foreach (KeyValuePair<int, double> tile in weights)
            {
                int x = tile.Key % width;
                int y = tile.Key / width;
                map.SetMapData(x, y, Apply(x, y, map.GetMapData(x, y)));
            }
        }

        public void ToStream(BinaryWriter bw)
        {
            bw.Write(width);
            bw.Write(altitude);
            bw.Write(weights.Count);
            foreach (KeyValuePair<int, double> tile in weights)
            {
                bw.Write(tile.Key);
                bw.Write(tile.Value);
            }
        }

        public static MapEdit FromStream(BinaryReader br)
        {
            MapEdit edit = new MapEdit(br.ReadInt32(), br.ReadDouble());
            int count = br.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                int key = br.ReadInt32();
                edit.weights[key] = br.ReadDouble();
            }
            return edit;
        }
    }

    /// <summary>
    /// Records brush strokes on one map. A stroke runs from BeginEdit to EndEdit; finished strokes
    /// are kept in order for undo and redo, and are replayed onto a freshly combined map.
    /// </summary>
    class EditManager
    {
        private int width;
        private int height;
        private List<MapEdit> edits;
        private Stack<MapEdit> redoEdits;
        private MapEdit currentEdit;
        private bool editing;
        private BrushSettings brushSettings;

        public MapEdit CurrentEdit
        {
            get { return currentEdit; }
        }

        public BrushSettings BrushSettings
        {
            get { return brushSettings; }
        }

        public bool HasUndoItems
        {
            get { return edits.Count > 0; }
        }

        public bool HasRedoItems
        {
            get { return redoEdits.Count > 0; }
        }

        public EditManager(int width, int height)
        {
            this.width = width;
            this.height = height;
            edits = new List<MapEdit>();
            redoEdits = new Stack<MapEdit>();
            brushSettings = new BrushSettings();
            currentEdit = new MapEdit(width, 0);
        }

        /// <summary>
        /// Starts a stroke with a copy of the brush, so a change of brush mid-stroke has no effect.
        /// </summary>
        public void BeginEdit(BrushSettings settings)
        {
            brushSettings = settings.Copy();
            currentEdit = new MapEdit(width, brushSettings.Value);
            editing = true;
        }

        /// <summary>
        /// Puts one dab of the brush at x, y on the tiles of the map it covers.
        /// </summary>
        public void Edit(int x, int y, Map map)
        {
            if (!editing)
                return;
            int reach = brushSettings.Radius + 1;
            for (int j = y - reach; j <= y + reach; j++)
            {
                for (int i = x - reach; i <= x + reach; i++)
                {
                    if (!map.isOnMap(i, j))
                        continue;
                    double weight = brushSettings.GetWeight(Map.CalculateDistance(x, y, i, j));
                    if (weight > 0)
                        currentEdit.AddWeight(i, j, weight);
                }
            }
        }

        /// <summary>
        /// Keeps the finished stroke; a new stroke ends any redo history. Until the next BeginEdit
        /// the current edit is empty, so a drag that began elsewhere paints nothing.
        /// </summary>
        public void EndEdit()
        {
            if (!editing)
                return;
            edits.Add(currentEdit);
            redoEdits.Clear();
            currentEdit = new MapEdit(width, 0);
            editing = false;
        }

        public void Undo()
        {
            if (!HasUndoItems)
                return;
            redoEdits.Push(edits[edits.Count - 1]);
            edits.RemoveAt(edits.Count - 1);
        }

        public void Redo()
        {
            if (!HasRedoItems)
                return;
            edits.Add(redoEdits.Pop());
        }

        /// <summary>
        /// Replays every kept stroke, oldest first, onto the map.
        /// </summary>
        public void AppendAllEdits(Map map)
        {
            foreach (MapEdit edit in edits)
            {
                edit.ApplyTo(map);
            }
        }

        /// <summary>
        /// The value a tile gets once every kept stroke is replayed onto the given value.
        /// </summary>
        public double GetAllEditsForTile(int x, int y, double value)
        {
            foreach (MapEdit edit in edits)
            {
                value = edit.Apply(x, y, value);
            }
            return value;
        }

        public void ToStream(Stream stream)
        {
            BinaryWriter bw = new BinaryWriter(stream);
            bw.Write(width);
            bw.Write(height);
            bw.Write(edits.Count);
            foreach (MapEdit edit in edits)
            {
                edit.ToStream(bw);
            }
            // The redo stack is written top first and read back in reverse to keep its order.
            bw.Write(redoEdits.Count);
            foreach (MapEdit edit in redoEdits)
            {
                edit.ToStream(bw);
            }
        }

        public static EditManager FromStream(Stream stream)
        {
            BinaryReader br = new BinaryReader(stream);
            EditManager manager = new EditManager(br.ReadInt32(), br.ReadInt32());
            int count = br.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                manager.edits.Add(MapEdit.FromStream(br));
            }
            count = br.ReadInt32();
            MapEdit[] redo = new MapEdit[count];
            for (int i = 0; i < count; i++)
            {
                redo[i] = MapEdit.FromStream(br);
            }
            for (int i = count - 1; i >= 0; i--)
            {
                manager.redoEdits.Push(redo[i]);
            }
            return manager;
        }
    }
}
