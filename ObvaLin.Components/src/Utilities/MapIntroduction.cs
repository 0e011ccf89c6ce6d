using System;

namespace ObvaLin.Components.Utilities
{
    /// <summary>
    /// This class holds a small amount of information used for
    /// grouping data;
    /// </summary>
    struct MapIntroduction
    {
        readonly int version;
        readonly long hash;
        readonly int result;

        /// <summary>
        /// Immutable value holder; the three fields are set only here and exposed read-only, so
        /// copies of the struct always stay equal.
        /// </summary>
        public MapIntroduction(int version, long hash, int result)
        {
            this.version = version;
            this.hash = hash;
            this.result = result;
        }

        public int Version
        {
            get { return version; }
        }

        public long Hash
        {
            get { return hash; }
        }

        public int Result
        {
            get { return result; }
        }
    }
}
