using System.Collections.Generic;

namespace PerfectWorldDF
{
    // The sub-tab of the Map Parameters tab that a tag is shown on
    enum WorldGenCategory { General, Generation, Rejection }

    // The field map that a Generation or Rejection tag concerns
    enum MapType { None, Elevation, Rainfall, Temperature, Drainage, Volcanism, Savagery }

    // The kind of input an argument is edited with
    enum ControlType { numericControl, checkBoxControl, listBoxControl }

    /// <summary>
    /// One choice of a list-box argument: the word written in the file and the number stored for it.
    /// </summary>
    class ListBoxItem
    {
        public string Text;
        public int Value;

        public ListBoxItem(string text, int value)
        {
            Text = text;
            Value = value;
        }
    }

    /// <summary>
    /// One argument of a tag. The definition holds the input's kind, limits and the game's default
    /// in NumericValue; a parameter set's copy holds that set's value.
    /// </summary>
    class TagArgument
    {
        public ControlType ControlType;
        public string Description = "";
        public string ToolTipText = "";
        public decimal Min;
        public decimal Max;
        public decimal NumericValue;
        public List<ListBoxItem> ItemList = new List<ListBoxItem>();

        // The item list is shared with the definition; only the value is the copy's own.
        public TagArgument Copy()
        {
            return (TagArgument)MemberwiseClone();
        }

        /// <summary>
        /// The argument as the file spells it: the item's word for a list box, else the number.
        /// </summary>
        public string ToFileText()
        {
            foreach (ListBoxItem item in ItemList)
            {
                if (item.Value == NumericValue)
                    return item.Text;
            }
            return NumericValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public void FromFileText(string text)
        {
            foreach (ListBoxItem item in ItemList)
            {
                if (item.Text == text)
                {
                    NumericValue = item.Value;
                    return;
                }
            }
            NumericValue = decimal.Parse(text, System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// One token of a parameter set, [Token:arg:arg...]. The manager's Tags are the definitions with
    /// the game's defaults; each parameter set holds its own copies for Used and the values.
    /// </summary>
    class WorldGenTag
    {
        public string Token = "";
        public string Description = "";
        public WorldGenCategory Category;
        public bool Optional;
        public bool Used = true;
        public MapType MapAssociation;
        public List<TagArgument> ArgumentList = new List<TagArgument>();

        public WorldGenTag Copy()
        {
            WorldGenTag tag = (WorldGenTag)MemberwiseClone();
            tag.ArgumentList = new List<TagArgument>();
            foreach (TagArgument arg in ArgumentList)
            {
                tag.ArgumentList.Add(arg.Copy());
            }
            return tag;
        }
    }
}
