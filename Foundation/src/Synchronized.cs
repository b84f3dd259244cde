/*
 * Holds a value whose writes are serialized on a lock object supplied by the caller.
 */
namespace Foundation
{
    public sealed class Synchronized<T>
    {
        private T _value;
        private readonly object _lock;

        /// <summary>
        /// Several instances can share one lock object; a null lock makes the setter throw.
        /// </summary>
        public Synchronized(object @lock)
        {
            _lock = @lock;
        }

        /// <summary>
        /// Converting a null Synchronized throws NullReferenceException.
        /// </summary>
        public static implicit operator T(Synchronized<T> synchronized)
        {
            return synchronized.Value;
        }

        public T Value
        {
            // Reads do not take the lock; only the setter does.
            get { return _value; }
            set
            {
                lock (_lock)
                {
                    _value = value;
                }
            }
        }
    }
}
