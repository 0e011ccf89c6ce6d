/*
 * Event arguments that carry a single read-only value of any type, set in the constructor.
 */
using System;

namespace ObvaLin.Client
{
    internal class SimpleEventArgs<T>: EventArgs
    {
        private readonly T value;
        public T Value { get { return value; } }

        public SimpleEventArgs(T value)
        {
            this.value = value;
        }
    }
}
