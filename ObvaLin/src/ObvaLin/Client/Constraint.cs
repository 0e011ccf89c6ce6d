/*
 * Holds mutable constraint values for a replay: map, events, version, length, rating and date
 * ranges, a tag list, and one PlayerConstraint for each of two players. Normalize tidies a
 * filled-in instance by putting reversed ranges in order and dropping blank tags. A bound of zero
 * counts as unset, so a range with a zero bound is left alone. PlayerConstraint compares by value
 * over its four fields, and IsEmpty checks it against a default-constructed instance.
 */
using System;
using System.Collections.Generic;
using ObvaLin.Components.Models.Enums;

namespace ObvaLin.Client
{
    class ReplayConstraint
    {
        private string map;
        private string events;
        private int version;
        private long lengthFrom;
        private long lengthTo;
        private int ratingFrom;
        private int ratingTo;
        private long dateFrom;
        private long dateTo;
        private List<string> tags;
        private PlayerConstraint playerA;
        private PlayerConstraint playerB;

        /// <summary>
        /// Tags and both player constraints are created here, so their get-only properties never
        /// return null and callers fill them in place.
        /// </summary>
        public ReplayConstraint()
        {
            tags = new List<string>();
            playerA = new PlayerConstraint();
            playerB = new PlayerConstraint();
        }

        public string Map
        {
            get { return map; }
            set { map = value; }
        }

        public string Events
        {
            get { return events; }
            set { events = value; }
        }

        public int Version
        {
            get { return version; }
            set { version = value; }
        }

        public long LengthFrom
        {
            get { return lengthFrom; }
            set { lengthFrom = value; }
        }

        public long LengthTo
        {
            get { return lengthTo; }
            set { lengthTo = value; }
        }

        public int RatingFrom
        {
            get { return ratingFrom; }
            set { ratingFrom = value; }
        }

        public int RatingTo
        {
            get { return ratingTo; }
            set { ratingTo = value; }
        }

        public long DateFrom
        {
            get { return dateFrom; }
            set { dateFrom = value; }
        }

        public long DateTo
        {
            get { return dateTo; }
            set { dateTo = value; }
        }

        public List<string> Tags
        {
            get { return tags; }
        }

        internal PlayerConstraint PlayerA
        {
            get { return playerA; }
        }

        internal PlayerConstraint PlayerB
        {
            get { return playerB; }
        }

        /// <summary>
        /// Each range is handled on its own, and the ranges are swapped only when both bounds are
        /// nonzero.
        /// </summary>
        internal void Normalize()
        {
            long x;
            // Example: LengthFrom 300 and LengthTo 120 become 120 and 300, while LengthFrom 0 and
            // LengthTo 120 stay as they are.
            if (lengthFrom != 0 && lengthTo != 0 && lengthFrom > lengthTo)
            {
                x = lengthTo; lengthTo = lengthFrom; lengthFrom = x;
            }
            if (ratingFrom != 0 && ratingTo != 0 && ratingFrom > ratingTo)
            {
                int y = ratingTo; ratingTo = ratingFrom; ratingFrom = y;
            }
            if (dateFrom != 0 && dateTo != 0 && dateFrom > dateTo)
            {
                x = dateTo; dateTo = dateFrom; dateFrom = x;
            }
            // Null and empty tags are removed; duplicate tags are kept.
            tags.RemoveAll(delegate(string s) { return string.IsNullOrEmpty(s); });
        }
    }

    internal class PlayerConstraint
    {
        /// <summary>
        /// Default-constructed instance with a null name, the default Race and a zero hero and
        /// ability; IsEmpty is true only when every field matches these.
        /// </summary>
        private static PlayerConstraint Empty = new PlayerConstraint();

        private string name;
        private Race race;
        private int firstHero;
        private int firstAbility;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public Race Race
        {
            get { return race; }
            set { race = value; }
        }

        public int FirstHero
        {
            get { return firstHero; }
            set { firstHero = value; }
        }

        public int FirstAbility
        {
            get { return firstAbility; }
            set { firstAbility = value; }
        }

        public bool IsEmpty()
        {
            return Equals(Empty);
        }

        /// <summary>
        /// Two constraints are equal when name, race, first hero and first ability all match; null
        /// or another type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            var pc = obj as PlayerConstraint;
            if (pc == null)
                return false;

            return this.name == pc.name
                && this.race == pc.race
                && this.firstAbility == pc.firstAbility
                && this.firstHero == pc.firstHero;
        }

        /// <summary>
        /// The hash comes from the four values joined as text, so equal constraints produce the
        /// same string and the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            return (this.name + this.race + this.firstAbility + this.FirstHero).GetHashCode();
        }

    }
}
