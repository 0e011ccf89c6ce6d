/*
 * Reads a binary object-modification stream and copies its string fields onto items already in
 * MapItemData. ApplyModification walks two tables of changed objects, each holding a list of typed
 * modifications. Numeric and boolean values are read only to keep the stream position. Each string
 * value goes to ProcessStringModification, which matches the byte-reversed field code against the
 * ids below and sets the item's name, tips, hotkey, art path or level.
 */
using System.IO;
using ObvaLin.Components.Models.GameItems;

namespace ObvaLin.Components.Parsers
{
    class W3uReader
    {
        /// <summary>
        /// Reverses byte order, e.g. 0x11223344 becomes 0x44332211. Ids and field codes read from
        /// the stream pass through it before being compared with the values from IntFromStringId.
        /// </summary>
        static int ReverseInt ( int i )
        {
            if ( i == 0 )
                return 0;
            unchecked {
                int n = 0;
                n |= ( byte ) i;
                n <<= 8;
                n |= ( byte ) ( i >> 8 );
                n <<= 8;
                n |= ( byte ) ( i >> 16 );
                n <<= 8;
                n |= ( byte ) ( i >> 24 );
                return n;
            }
        }

        /// <summary>
        /// Field codes matched against the reversed dataId; the codes that
        /// ProcessStringModification tests together set the same property.
        /// </summary>
        static readonly int unam = GameItem.IntFromStringId ( "unam" );
        static readonly int ides = GameItem.IntFromStringId ( "ides" );
        static readonly int utub = GameItem.IntFromStringId ( "utub" );
        static readonly int utip = GameItem.IntFromStringId ( "utip" );
        static readonly int uhot = GameItem.IntFromStringId ( "uhot" );
        static readonly int ulev = GameItem.IntFromStringId ( "ulev" );
        static readonly int aub1 = GameItem.IntFromStringId ( "aub1" );
        static readonly int atp1 = GameItem.IntFromStringId ( "atp1" );
        static readonly int anam = GameItem.IntFromStringId ( "anam" );
        static readonly int aart = GameItem.IntFromStringId ( "aart" );
        static readonly int ahky = GameItem.IntFromStringId ( "ahky" );

        /// <summary>
        /// Applies the string field id to the item itemId; unknown items or unmatched field codes
        /// are ignored.
        /// </summary>
        static void ProcessStringModification ( MapItemData data, string filename, int itemId, int id, string value )
        {
            GameItem item = data.GetItemById ( itemId );
            if ( item != null ) {
                if ( id == unam || id == anam )
                    item.Name = value;
                else if ( id == utub || id == aub1 )
                    item.Ubertip = value;
                else if ( id == uhot || id == ahky )
                    item.Hotkey = value;
                else if ( id == utip || id == atp1 )
                    item.Tip = value;
                else if ( id == aart )
                    item.ArtPath = value;
                else if ( id == ulev ) {
                    // The level code only affects ItemItem instances, and text that int.TryParse
                    // rejects leaves Level unchanged.
                    ItemItem im = item as ItemItem;
                    if ( im != null ) {
                        int lev;
                        if ( int.TryParse ( value, out lev ) )
                            im.Level = lev;
                    }
                }
                else if ( id == ides ) {
                    // This code appends to Ubertip instead of replacing it, so it adds to whatever
                    // an earlier modification set.
                    item.Ubertip += value;
                }
            }
        }

        public static void ApplyModification ( MapItemData data, Stream stream, string filename )
        {
            // Files ending in .w3a, in any letter case, carry two extra ints per modification.
            bool isAbility = filename.EndsWith ( ".w3a", System.StringComparison.OrdinalIgnoreCase );
            BinaryReader br = new BinaryReader ( stream );

            int version = br.ReadInt32 (); // unknown, only appears to be '1' or '2'
            // The stream holds two tables in a row, each a count followed by that many changed
            // objects.
            for ( int type = 0; type < 2; ++type ) {
                int numChanges = br.ReadInt32 ();
                for ( int i = 0; i < numChanges; ++i ) {
                    // both can't be set
                    int originalId = br.ReadInt32 ();
                    originalId = ReverseInt ( originalId );
                    int modifiedId = br.ReadInt32 ();
                    modifiedId = ReverseInt ( modifiedId );
                    // A non-zero modified id wins over the original id as the item to update.
                    int usedId = ( modifiedId != 0 ) ? modifiedId : originalId;

                    int numMods = br.ReadInt32 ();
                    for ( int j = 0; j < numMods; ++j ) {
                        int dataId = br.ReadInt32 ();
                        dataId = ReverseInt ( dataId );
                        int dataType = br.ReadInt32 ();
                        // only appears when reading an ability
                        int level = 0;
                        int dataPointer = 0;
                        if ( isAbility ) {
                            level = br.ReadInt32 ();
                            dataPointer = br.ReadInt32 ();
                        }

                        // Every case must consume its value even when unused, or the following
                        // editorId and all later records are misread.
                        switch ( dataType ) {
                            case 0: // int
                                int iValue = br.ReadInt32 ();
                                break;
                            case 1: // float
                                float fValue = br.ReadSingle ();
                                break;
                            case 2: // bool, stored as an int
                                int bValue = br.ReadInt32 (); // technically, bool
                                break;
                            case 3: // string
                                string value;
                                ParserUtility.ReadString ( br, out value );
                                ProcessStringModification ( data, filename, usedId, dataId, value );
                                break;
                            default:
                                // An unknown type stops the whole read with an exception, since
                                // the value's length cannot be known; modifications already
                                // applied stay applied.
                                throw new System.Exception ( string.Format ( "Unknown dataType {0} in {1}", dataType, filename ) );
                        }

                        // A trailing int after each value is read and discarded.
                        int editorId = br.ReadInt32 ();
                    }
                }
            }
        }

    }
}
