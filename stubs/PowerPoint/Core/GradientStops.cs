// Stands in for PowerPoint's object model, which these machines lack: plain state, no COM.
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Core
{
    /// <summary>
    /// The stops of a gradient fill, indexed from 1. A gradient keeps at least two stops.
    /// </summary>
    public class GradientStops
    {
        private readonly List<GradientStopFormat> _stops = new List<GradientStopFormat>();

        public int Count
        {
            get { return _stops.Count; }
        }

        public GradientStopFormat this[int index]
        {
            get { return _stops[index - 1]; }
        }

        public void Insert(int rgb, float position, float transparency, int index)
        {
            if (index < 1 || index > _stops.Count + 1)
            {
                throw new ArgumentOutOfRangeException("index");
            }
            _stops.Insert(index - 1, new GradientStopFormat(rgb, position, transparency));
        }

        public void Delete(int index)
        {
            if (index < 1 || index > _stops.Count)
            {
                throw new ArgumentOutOfRangeException("index");
            }
            if (_stops.Count <= 2)
            {
                throw new InvalidOperationException("A gradient needs at least two stops.");
            }
            _stops.RemoveAt(index - 1);
        }

        internal void Clear()
        {
            _stops.Clear();
        }
    }
}
