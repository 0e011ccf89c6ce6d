/*
 * Holds the summary of one replay and passes file operations to an IReplaySource: the Can* flags,
 * GetReplay, GetFilePath, Delete and RenameTo all call the source. Hash, Event, Rating and Time
 * are not passed in directly. ApplyNewCustomData pulls them out of the custom-data dictionary; the
 * constructor calls it, and it can be called again later to refresh them.
 */
using System;
using System.Collections.Generic;
using ObvaLin.Components.Interfaces;

namespace ObvaLin.Components.Models
{
    public class ReplayInfo
    {
        IReplaySource source;
        /// <summary>
        /// A new Guid is assigned for each instance, so two ReplayInfo objects for the same source
        /// still get different Ids.
        /// </summary>
        Guid id = Guid.NewGuid ();
        protected long hash;
        protected MapKey map;
        protected TimeSpan length;
        protected string name;
        protected DateTime time;
        protected string events;
        protected int rating;
        protected int version;
        protected Dictionary<string, string> customData;

        /// <summary>
        /// customData must not be null, since ApplyNewCustomData calls ContainsKey on it straight
        /// away.
        /// </summary>
        public ReplayInfo ( IReplaySource source, MapKey map, string name, TimeSpan length, int version, Dictionary<string, string> customData )
        {
            this.source = source;
            this.map = map;
            this.name = name;
            this.length = length;
            this.version = version;
            ApplyNewCustomData ( customData );
        }

        public IReplaySource Source { get { return source; } }
        public bool CanDelete { get { return source.CanDelete; } }
        public bool CanSave { get { return source.CanSave; } }
        public bool CanUpdate { get { return source.CanUpdate; } }
        public bool CanRename { get { return source.CanRename; } }

        public Guid Id { get { return id; } }
        public long Hash { get { return hash; } }
        public MapKey Map { get { return map; } }
        public TimeSpan Length { get { return length; } }
        /// <summary>
        /// The setter changes only this object's name; RenameTo is the path that also renames
        /// through the source.
        /// </summary>
        public string Name { get { return name; } set { name = value; } }
        public DateTime Time { get { return time; } }
        public string Event { get { return events; } }
        public int Rating { get { return rating; } }
        public Dictionary<string, string> CustomData { get { return customData; } }
        public int Version { get { return version; } }

        /// <summary>
        /// 刷新自定义数据
        /// </summary>
        /// <param name="newData"></param>
        public void ApplyNewCustomData ( Dictionary<string, string> newData )
        {
            // The dictionary is kept by reference, so the Date cleanup below also changes the
            // caller's dictionary.
            customData = newData;

            // Text that is unparsable, null or out of range is swallowed and leaves hash at its
            // previous value. A missing key likewise leaves each derived field as it was.
            if ( customData.ContainsKey ( "Hash" ) ) {
                try {
                    this.hash = Convert.ToInt64 ( customData [ "Hash" ] );
                } catch ( FormatException ) {
                } catch ( ArgumentException ) {
                } catch ( OverflowException ) {
                }
            }
            if ( customData.ContainsKey ( "Event" ) )
                events = customData [ "Event" ];
            if ( customData.ContainsKey ( "Rating" ) ) {
                try {
                    this.rating = Convert.ToInt32 ( customData [ "Rating" ] );
                } catch ( FormatException ) {
                } catch ( ArgumentException ) {
                } catch ( OverflowException ) {
                }
            }
            if ( customData.ContainsKey ( "Date" ) ) {
                try {
                    string time = customData [ "Date" ];
                    if ( !string.IsNullOrEmpty ( time ) ) {
                        // Cuts the text at the first NUL character, e.g. "abc\0\0" becomes "abc",
                        // and the shortened text is written back into the dictionary.
                        int r = time.IndexOf ( '\0' );
                        if ( r >= 0 )
                            time = time.Substring ( 0, r );
                        customData [ "Date" ] = time;
                    }
                    // A null entry makes DateTime.Parse throw ArgumentNullException and an empty
                    // one throws FormatException; both are caught, so time keeps its old value.
                    this.time = DateTime.Parse ( time );
                } catch ( FormatException ) {
                } catch ( ArgumentException ) {
                }
            }
        }

        public Replay GetReplay ()
        {
            return source.GetReplay ();
        }

        public string GetFilePath ()
        {
            return source.GetFilePath ();
        }

        public bool Delete ()
        {
            return source.Delete ();
        }

        public bool RenameTo ( string newName, bool tryAnotherNameIfExists )
        {
            // newName is passed by ref, so on success name stores whatever value the source left
            // in it; on failure name is untouched.
            if ( source.RenameTo ( ref newName, tryAnotherNameIfExists ) ) {
                name = newName;
                return true;
            } else {
                return false;
            }
        }
    }
}
