// Stands in for PowerPoint's object model, which these machines lack: plain state, no COM.
using System;

namespace Microsoft.Office.Core
{
    /// <summary>
    /// The adjustment handles of an autoshape, indexed from 1.
    /// </summary>
    public class Adjustments
    {
        private readonly float[] _values;

        public Adjustments(int count)
        {
            _values = new float[count];
        }

        public int Count
        {
            get { return _values.Length; }
        }

        public float this[int index]
        {
            get { return _values[CheckIndex(index)]; }
            set { _values[CheckIndex(index)] = value; }
        }

        private int CheckIndex(int index)
        {
            if (index < 1 || index > _values.Length)
            {
                throw new ArgumentOutOfRangeException("index");
            }
            return index - 1;
        }
    }
}
