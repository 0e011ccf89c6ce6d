/*
 * Holds two values, possibly of different types, set once in the constructor.
 */
namespace ObvaLin.Client
{
    internal class Pair<T1, T2>
    {
        private readonly T1 first;
        private readonly T2 second;

        public T1 First { get { return first; } }
        public T2 Second { get { return second; } }

        public Pair(T1 v1, T2 v2)
        {
            first = v1;
            second = v2;
        }
    }
}
