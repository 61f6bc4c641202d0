using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PerfectWorldDF
{
    /// <summary>
    /// A horizontal run of tiles from xLeft to xRight on row y. dy is +1 or -1 and gives the row to
    /// scan next, y + dy.
    /// </summary>
    struct LineSegment
    {        
        public int y, xLeft, xRight, dy;

        public LineSegment(int y, int xLeft, int xRight, int dy)
        {
            this.y = y;
            this.xLeft = xLeft;
            this.xRight = xRight;
            this.dy = dy;
        }
    }

    /// <summary>
    /// Entry for one labelled region: its ID, its tile count, and which side of the match function
    /// it collected.
    /// </summary>
    class Area
    {
        // ID stores the posistion of this area's ID in the area list
        private int id;

        // Size stores the number of tiles that this area is comprised of
        private int size;

        // trueMatch is true if this area is composed of a 'true' from the match function, false otherwise
        private bool trueMatch;
                        
        public Area(int id, bool trueMatch)
        {
            this.id = id;
            this.trueMatch = trueMatch;
            size = 0;
        }

        public int ID
        {
            get { return id; }
        }

        public int Size
        {
            get { return size; }
            set { size = value; }
        }

        public bool TrueMatch
        {
            get { return trueMatch; }
        }
    }

    /// <summary>
    /// Labels every tile with a positive area ID through a scanline flood fill. A tile value of 0
    /// means not yet visited during DefineAreas.
    /// </summary>
    class AreaMap
    {
        // The delegate that should check if each tile matches for the purpose of finding areas
        public delegate bool Match(int x, int y);
        
        // The height of the map in tiles
        private int height;

        // The width of the map in tiles
        private int width;

        // The final calculated area map
        private int[,] areaMap;

        // Is this map's areas connected 8-ways or 4-ways
        private bool is8Connected;

        // If this flag is true, 4-way/8-way ploicy is reversed (if true and is8Connected is false, 8-ways are traversed)
        private bool switch4and8onFalseMatch;
                
        // Do areas wrap over the X axis edges?
        private bool wrapX;

        // Do areas wrap over the Y axis edges?
        private bool wrapY;

        // Store an ordered list of Area structs whos key is it's ID
        private List<Area> areaList;

        // Our stack for PlotLine function
        private Stack<LineSegment> segStack;


        public AreaMap(int width, int height, bool is8Connected, bool switch4and8onFalseMatch)
        {
            this.width = width;
            this.height = height;
            this.is8Connected = is8Connected;
            this.switch4and8onFalseMatch = switch4and8onFalseMatch;
            areaMap = new int[width, height];
            areaList = new List<Area>();
            segStack = new Stack<LineSegment>();
            wrapX = false;
            wrapY = false;
        }

        /// <summary>
        /// Rebuilds all labels from scratch. IDs are handed out in scan order from the top-left
        /// corner, so areaList holds them in ascending ID order.
        /// </summary>
        public void DefineAreas(Match matchFunction)
        {
            int x, y;

            // first clear the area map
            for (y = 0; y < height; y++)
            {
                for (x = 0; x < width; x++)
                {
                    areaMap[x, y] = 0;
                }
            }

            // next clear the list of area structures
            areaList.Clear();

            // The initial area ID is 1
            int currentAreaID = 0;

            // Now begin searching for areas starting with the top left corner
            for (y = 0; y < height; y++)
            {
                for (x = 0; x < width; x++)
                {
                    // Only look at tiles we haven't explored yet
                    if (areaMap[x, y] == 0)
                    {
                        // Create a new area from this tile position
                        currentAreaID++;
                        // The seed tile's match result decides the kind of the whole area.
                        // Neighbours join only when their match result equals it.
                        Area curArea = new Area(currentAreaID, matchFunction(x, y));
                        FillArea(x, y, ref curArea, matchFunction);
                        areaList.Add(curArea);
                    }
                }
            }
        }

        // Recurrsion concerns require us to use our seg Stack function
        private void FillArea(int x, int y, ref Area area, Match matchFunction)
        {
            // Clear our stack to begin
            segStack.Clear();

            // Add the initial line segments to the stack
            LineSegment curSeg = new LineSegment(y, x, x, 1);
            // Two seeds: one scans row y + 1 going down, the other starts on row y + 1 going up,
            // which scans the seed row itself.
            segStack.Push(curSeg);
            curSeg = new LineSegment(y+1, x, x, -1);
            segStack.Push(curSeg);

            while (segStack.Count > 0)
            {
                // Pop the first structure off the stack
                curSeg = segStack.Pop();

                // Scan and Fill the line defined by this seg struct
                // Propogate new line segments into the stack if the match is true.
                ScanAndFillLine(curSeg, ref area, matchFunction);
            }
        }

        /// <summary>
        /// Linear search. An ID of 0, meaning unvisited, or any unknown ID throws.
        /// </summary>
        public Area GetAreaByID(int areaID)
        {
            foreach (Area area in areaList)
            {
                if (area.ID == areaID)
                    return area;
            }
            throw new Exception("Can't find area ID in areaList");
        }

        private void ScanAndFillLine(LineSegment seg, ref Area area, Match matchFunction)
        {
            
            // Check to see if the next line is valid first
            if (ValidateY(seg.y + seg.dy) == -1)
                return;

            // 4 way / 8 way Connectivity policy, normally don't skip.
            int skipValue;
            // A skipValue of 1 widens the scan by one tile on each side, so diagonal neighbours
            // connect (8-way). A value of 0 keeps it 4-way. With the switch flag set, true-match
            // areas get the opposite policy.
            if (is8Connected)
            {
                // We're connecting the same values 8-way, and different ones 4-way
                // switchIC (true means true is connected 4-way)
                if (switch4and8onFalseMatch && area.TrueMatch)
                {
                    skipValue = 0;
                }
                else
                {
                    skipValue = 1;
                }
            }
            else
            {
                // 4-way connected
                // switchIC (true means true is connected 8-way)
                if (switch4and8onFalseMatch && area.TrueMatch)
                {
                    skipValue = 1;
                }
                else
                {
                    skipValue = 0;
                }
            }

            // This value marks if we picked at least 1 tile of this segment
            int foundCount = 0;

            // Some variables to help determine if we have X-Axis wrapping
            int leftBounds;
            // Without wrapping, the left scan stops at column 0. With wrapping, the bound lies far
            // enough left that the scan ends on an unmatched or already labelled tile instead.
            if (wrapX)
                leftBounds = -(width * 30);
            else
                leftBounds = - 1;

            // Scan from right to left to determine if we are able to expand segment to left
            // segLeft ends up on the leftmost tile of any new segment
            int segLeft = seg.xLeft - skipValue;
            for (; segLeft > leftBounds; segLeft--)
            {
                int x = ValidateX(segLeft);
                int y = ValidateY(seg.y + seg.dy);

                if (areaMap[x,y] == 0 && area.TrueMatch == matchFunction(x,y))
                {
                    areaMap[x,y] = area.ID;
                    area.Size++;
                    foundCount = 1;
                }
                else
                {
                    // The failing tile is not part of the run, so segLeft steps back onto the last
                    // matched tile.
                    if (foundCount == 1)
                        segLeft++;
                    break;
                }
            }
           
            // Some variables to help determine if we have X-Axis wrapping
            int rightBounds;
            // This seeks to expand our search beyond range.
            int posX = seg.xLeft;
            if (wrapX)
                rightBounds = width * 20;
            else
                rightBounds = width;

            // Scan from left to right to determine if we are able to expand the segment to the right.
            // Also, scan this line for new lines to check, propogate a new left and right bounds if we find matches.                                 
            for (posX = seg.xLeft + foundCount - skipValue; posX < rightBounds; posX++)
            {
                // Without wrapping, the scan starts no further left than column 0. With wrapping,
                // ValidateX brings a negative column round to the right edge.
                if (posX < 0 && !wrapX)
                    posX = 0;

                // fix our position to make certain it is wrapped
                int x = ValidateX(posX);
                int y = ValidateY(seg.y + seg.dy);

                if (areaMap[x, y] == 0 && area.TrueMatch == matchFunction(x, y))
                {
                    areaMap[x, y] = area.ID;
                    area.Size++;
                    
                    // if we haven't found a match yet, just propogate a left bounds for a new line
                                      
                    if (foundCount == 0)
                    {
                        foundCount = 1;
                        segLeft = posX;
                    }
                }
                else
                {
                    // no match, but a match is found to the left
                    if (foundCount == 1)
                    {
                        // Theres one special circumstance, if the length of the line segment
                        // that was found is so long that it is wider than the width, then we only propogate one combined line.
                        foundCount = 0;
                        LineSegment newSeg = new LineSegment(y, segLeft, posX - 1, seg.dy);
                        segStack.Push(newSeg);
                        // A run that sticks out past either end of the parent segment also gets a
                        // segment in the reverse direction. That reverse segment checks the
                        // previous row beyond the parent's ends.
                        if (segLeft < seg.xLeft || posX >= seg.xRight)
                        {
                            newSeg = new LineSegment(y, segLeft, posX - 1, -seg.dy);
                            segStack.Push(newSeg);
                        }

                        // This is an optimization -- if we are in far past the right bounds, then we don't need any more
                        // checking
                        if (posX >= seg.xRight + skipValue)
                            break;
                    }
                    else
                    {
                        // No match was found, and none was found before, so no need to test any further.
                        if (foundCount == 0 && posX >= seg.xRight + skipValue)
                            break;
                    }
                }
            }

            // We need to wrap up the loop by propogating segments that may correspond to the end of this line.
            if (foundCount == 1)
            {
                foundCount = 0;
                LineSegment newSeg = new LineSegment(seg.y + seg.dy, segLeft, posX - 1, seg.dy);
                segStack.Push(newSeg);
                if (segLeft < seg.xLeft || posX >= seg.xRight)
                {
                    newSeg = new LineSegment(seg.y + seg.dy, segLeft, posX - 1, -seg.dy);
                    segStack.Push(newSeg);
                }
            }
        }


        // returns -1 if the y val is invalid either from poor range or wrapping
        private int ValidateY(int y)
        {
            int returnY;
            if (wrapY)
            {
                returnY = ((y % height) + height) % height;
            }
            else
            {
                if (y < 0 || y >= height)
                    return -1;
                else
                    returnY = y;
            }
            return returnY;
        }

        // returns -1 if the x val is invalid either from poor range or wrapping
        private int ValidateX(int x)
        {
            int returnX;
            if (wrapX)
            {
                returnX = ((x % width) + width) % width;
            }
            else
            {
                if (x < 0 || x >= width)
                    return -1;
                else
                    returnX = x;
            }
            return returnX;
        }

        public void DrawAreaMap(PictureBox pBox, int elevationZoomLevel)
        {
            // First, create a new bitmap within the size of the picture box.
            int zoomFactor = elevationZoomLevel + 1;
            Bitmap bitmap = new Bitmap(width * zoomFactor, height * zoomFactor);
            FastBitmap fBitmap = new FastBitmap(bitmap);

            fBitmap.BeginWrite();

            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    int areaID = areaMap[x, y];

                    Color tileColor = Color.Black;
                    // Colours spread over hue by ID. A tile left at 0, or any tile when there is
                    // only one area, stays black.
                    if (areaID > 0 && areaList.Count > 1)
                    {
                        double hue = ColorHelper.GetNormalizedValue(areaID, 1, areaList.Count);
                        double brightness = .8;
                        tileColor = ColorHelper.GetHueColorFromValue(hue, brightness);
                    }
                    // draw the tile on the bitmap
                    for (int j = (y * zoomFactor); j < ((y * zoomFactor) + zoomFactor); j++)
                    {
                        for (int i = (x * zoomFactor); i < ((x * zoomFactor) + zoomFactor); i++)
                        {
                            fBitmap.SetPixel(i, j, tileColor);
                        }
                    }
                }
            }
            
            fBitmap.End();

            // finally draw the image to the control
            if (pBox.Image != null)
                pBox.Image.Dispose();
            pBox.Image = fBitmap.Bitmap;
        }

        /// <summary>
        /// Returns the live array, so callers that modify it change this map's labels.
        /// </summary>
        public int[,] AreaMapData
        {
            get { return areaMap; }
        }

        public bool WrapX
        {
            set { wrapX = value; }
        }

        public bool WrapY
        {
            set { wrapY = value; }
        }

        public List<Area> AreaList
        {
            get { return areaList; }
        }
    }
}
