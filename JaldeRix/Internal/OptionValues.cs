/*
 * Plain holders for the option data: OptionInfo is one group with its key and items, OptionItem is
 * one item with its key and stored value, and Values is one choice deserialized from JSON and
 * bound as a ComboBox entry.
 */
using System.Collections.Generic;

namespace JaldeRix.Internal
{
    internal class Values
    {
        private string _value;
        private string _name;
        public virtual string KeyValue { get { return _value; } set { _value = value; } }
        public virtual string DisplayMember { get { return _name; } set { _name = value; } }
    }
    internal class OptionInfo
    {
        private string _key;
        private List<OptionItem> _items;
        public virtual string KeyValue { get { return _key; } set { _key = value; } }
        public virtual List<OptionItem> OptionItems { get { return _items; } set { _items = value; } }
    }
    internal class OptionItem
    {
        private string _key;
        private string _optionValue;
        public virtual string KeyValue { get { return _key; } set { _key = value; } }
        public virtual string ItemOptionValue { get { return _optionValue; } set { _optionValue = value; } }
    }
}
