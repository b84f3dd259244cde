// Stands in for PowerPoint's object model, which these machines lack: plain state, no COM.
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.PowerPoint
{
    /// <summary>
    /// Named string values kept with a slide or a shape. Names are matched without regard to case;
    /// an absent name reads as an empty string.
    /// </summary>
    public class Tags
    {
        private readonly List<KeyValuePair<string, string>> _tags = new List<KeyValuePair<string, string>>();

        public int Count
        {
            get { return _tags.Count; }
        }

        public string this[string name]
        {
            get
            {
                var index = IndexOf(name);
                return index < 0 ? string.Empty : _tags[index].Value;
            }
        }

        public void Add(string name, string value)
        {
            var tag = new KeyValuePair<string, string>(name, value);
            var index = IndexOf(name);
            if (index < 0)
            {
                _tags.Add(tag);
            }
            else
            {
                _tags[index] = tag;
            }
        }

        public void Delete(string name)
        {
            var index = IndexOf(name);
            if (index >= 0)
            {
                _tags.RemoveAt(index);
            }
        }

        public string Name(int index)
        {
            return _tags[index - 1].Key;
        }

        public string Value(int index)
        {
            return _tags[index - 1].Value;
        }

        private int IndexOf(string name)
        {
            return _tags.FindIndex(tag => string.Equals(tag.Key, name, StringComparison.OrdinalIgnoreCase));
        }
    }
}
