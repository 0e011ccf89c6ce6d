/*
 * Turns a parsed Replay into tab-indented, CRLF-terminated text reports with Chinese headings, one
 * method per section, and GetString joins the sections in a fixed order. The per-player sections
 * skip observers and computer players, while the build-order section walks GamePlayers and filters
 * orders by an ItemType bit mask. The static helpers format time spans and relative times and
 * compare player lists. They also turn a replay's custom-data dictionary into a pipe-delimited
 * string and back again.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ObvaLin.Components.Models;
using ObvaLin.Components.Models.Enums;

namespace ObvaLin.Components.Parsers
{
    public class ReplayHelper
    {
        readonly Replay replay;
        /// <summary>
        /// The replay is not checked for null; each report method dereferences it when called.
        /// </summary>
        public ReplayHelper ( Replay replay )
        {
            this.replay = replay;
        }

        public string GetReplayInfoString ()
        {
            StringBuilder strb = new StringBuilder ();
            // The KB figure is Size divided by 1024, and the exact byte count follows in
            // parentheses.
            strb.AppendFormat ( "\t录像大小\t{0}KB({1}Bytes)\r\n", replay.Size / 1024, replay.Size );
            // The version is printed after a literal "1.", so Version 26 shows as 1.26, with
            // BuildNo alongside.
            strb.AppendFormat ( "\t游戏版本\t1.{0}(BuildNo:{1})\r\n", replay.Version, replay.BuildNo );
            strb.AppendFormat ( "\t录像长度\t{0}\r\n", TimeSpan2String ( replay.GameLength ) );
            strb.AppendFormat ( "\t游戏名\t{0}\r\n", replay.GameName );
            strb.AppendFormat ( "\t地图路径\t{0}\r\n", replay.MapKey.Path );
            // Host and Saver may be null; their lines are then left out rather than printed empty.
            if ( replay.Host != null )
                strb.AppendFormat ( "\t主机\t{0}\r\n", replay.Host.Name );
            if ( replay.Saver != null )
                strb.AppendFormat ( "\t保存者\t{0}\r\n", replay.Saver.Name );
            strb.AppendFormat ( "\t游戏类型\t{0}\r\n", replay.PlayType );
            return strb.ToString ();
        }

        /// <summary>
        /// For each human player, lists every building with the count given by the Buildings
        /// indexer; the unit, research and item sections below use the same layout.
        /// </summary>
        public string GetBuildingInfoString ()
        {
            StringBuilder strb = new StringBuilder ();
            foreach ( var player in replay.Players ) {
                if ( player.IsObserver || player.IsComputer )
                    continue;

                strb.AppendFormat ( "\t{0}:\r\n", player.Name );
                foreach ( var item in player.Buildings.Items ) {
                    strb.AppendFormat ( "\t\t{0}\t{1}\r\n", item.Name, player.Buildings [ item ] );
                }
                // The blank line separates one player's block from the next.
                strb.AppendLine ();
            }

            return strb.ToString ();
        }

        public string GetChatInfoString ()
        {
            StringBuilder strb = new StringBuilder ();
            foreach ( var item in replay.Chats ) {
                // Each line holds the time, sender, recipient from GetChatTo, and message; From is
                // dereferenced without a null check.
                strb.AppendFormat ( "\t{0}\t{1}\t{2}\t{3}\r\n", TimeSpan2String ( item.Time ), item.From.Name, GetChatTo ( item ), item.Message );
            }

            return strb.ToString ();
        }

        public string GetHeroInfoString ()
        {
            StringBuilder strb = new StringBuilder ();
            foreach ( var player in replay.Players ) {
                if ( player.IsObserver || player.IsComputer )
                    continue;

                strb.AppendFormat ( "\t{0}:\r\n", player.Name );
                foreach ( var hero in player.Heroes.Items ) {
                    // The hero's name comes from replay.GetItemName by id. Its abilities are
                    // nested one tab deeper, each with its level from GetAbilityLevel.
                    strb.AppendFormat ( "\t\t{0}\t{1}\r\n", replay.GetItemName ( hero.Id ), hero.Level );
                    foreach ( var ability in hero.GetAbilityItems () ) {
                        strb.AppendFormat ( "\t\t\t{0}\t{1}\r\n", ability.Name, hero.GetAbilityLevel ( ability ) );
                    }
                }
                strb.AppendLine ();
            }



            return strb.ToString ();
        }

        public string GetItemInfoString ()
        {
            StringBuilder strb = new StringBuilder ();
            foreach ( var player in replay.Players ) {
                if ( player.IsObserver || player.IsComputer )
                    continue;

                strb.AppendFormat ( "\t{0}:\r\n", player.Name );
                foreach ( var item in player.Items.Items ) {
                    strb.AppendFormat ( "\t\t{0}\t{1}\r\n", item.Name, player.Items [ item ] );
                }
                strb.AppendLine ();
            }

            return strb.ToString ();
        }

        /// <summary>
        /// Groups players by team. An observer team gets its own heading and its members get names
        /// only. Other teams get one tab-separated row per player: name, color, computer or player
        /// label, race, handicap, actions, time, APM and result.
        /// </summary>
        public string GetPlayerInfoString ()
        {
            StringBuilder strb = new StringBuilder ();
            foreach ( var team in replay.Teams ) {
                if ( team.IsObserver )
                    strb.AppendFormat ( "\t观看者:\r\n" );
                else
                    strb.AppendFormat ( "\t队伍{0}:\r\n", team.TeamNo );
                foreach ( var player in team.Players ) {
                    // A player flagged as observer gets a name-only line even inside a
                    // non-observer team.
                    if ( player.IsObserver )
                        strb.AppendLine ( "\t\t" + player.Name );
                    else {
                        strb.Append ( "\t\t" + player.Name + "\t" );
                        strb.AppendFormat ( player.Color + "\t" );
                        if ( player.IsComputer )
                            strb.AppendFormat ( "电脑\t" );
                        else
                            strb.AppendFormat ( "玩家\t" );
                        strb.Append ( player.Race + "\t" );
                        strb.Append ( player.Handicap + "\t" );
                        strb.Append ( player.Actions + "\t" );
                        strb.Append ( TimeSpan2String ( player.GetTime () ) + "\t" );
                        // The "N" format follows the current culture, e.g. 123.456 gives 123.46
                        // where the culture uses two decimals.
                        strb.Append ( player.Apm.ToString ( "N" ) + "\t" );
                        strb.AppendFormat ( player.Result.ToString () );
                        strb.AppendLine ();
                    }
                }
                strb.AppendLine ();
            }
            return strb.ToString ();
        }

        public string GetResearchInfoString ()
        {
            StringBuilder strb = new StringBuilder ();
            foreach ( var player in replay.Players ) {
                if ( player.IsComputer || player.IsObserver )
                    continue;
                strb.AppendFormat ( "\t{0}:\r\n", player.Name );
                foreach ( var item in player.Researches.Items ) {
                    strb.AppendFormat ( "\t\t{0}\t{1}\r\n", item.Name, player.Researches [ item ] );
                }
                strb.AppendLine ();
            }
            return strb.ToString ();
        }

        public string GetUnitInfoString ()
        {
            StringBuilder strb = new StringBuilder ();
            foreach ( var player in replay.Players ) {
                if ( player.IsObserver || player.IsComputer )
                    continue;

                strb.AppendFormat ( "\t{0}:\r\n", player.Name );
                foreach ( var item in player.Units.Items ) {
                    strb.AppendFormat ( "\t\t{0}\t{1}\r\n", item.Name, player.Units [ item ] );
                }
                strb.AppendLine ();
            }

            return strb.ToString ();
        }

        /// <summary>
        /// Sections come in a fixed order: replay, players, chat, heroes, buildings, units,
        /// research, items, build order. AppendLine adds a blank line after each section's text.
        /// </summary>
        public string GetString ()
        {
            StringBuilder strb = new StringBuilder ();

            strb.AppendLine ( "录像信息:" );
            strb.AppendLine ( GetReplayInfoString () );

            strb.AppendLine ( "玩家信息:" );
            strb.AppendLine ( GetPlayerInfoString () );

            strb.AppendLine ( "聊天信息:" );
            strb.AppendLine ( GetChatInfoString () );

            strb.AppendLine ( "英雄信息:" );
            strb.AppendLine ( GetHeroInfoString () );

            strb.AppendLine ( "建筑信息:" );
            strb.AppendLine ( GetBuildingInfoString () );

            strb.AppendLine ( "单位信息:" );
            strb.AppendLine ( GetUnitInfoString () );

            strb.AppendLine ( "研究信息" );
            strb.AppendLine ( GetResearchInfoString () );

            strb.AppendLine ( "物品信息" );
            strb.AppendLine ( GetItemInfoString () );

            strb.AppendLine ( "建造顺序" );
            // Passing all six flags makes the build-order section include every order type the
            // switch handles.
            strb.AppendLine ( GetBuildOrderString ( ItemType.Hero | ItemType.HeroAbility | ItemType.Item | ItemType.Building | ItemType.Research | ItemType.Unit ) );

            return strb.ToString ();
        }

        /// <summary>
        /// type is a bit mask, and an order is printed only when the bit for its item's Type is
        /// set. For example, ItemType.Building | ItemType.Unit keeps buildings and units and drops
        /// heroes, abilities, items and research.
        /// </summary>
        public string GetBuildOrderString ( ItemType type )
        {
            StringBuilder strb = new StringBuilder ();
            // GamePlayers is used here instead of filtering Players, so which players appear
            // depends on how Replay fills that list.
            foreach ( var player in replay.GamePlayers ) {
                strb.AppendFormat ( "\t{0}:\r\n", player.Name );
                foreach ( var order in player.BuildOrders ) {
                    // The switch matches the exact Type value, and an order whose item Type
                    // matches no case is skipped, since there is no default branch.
                    switch ( order.Item.Type ) {
                        case ItemType.Building:
                            if ( ( type & ItemType.Building ) == ItemType.Building ) {
                                if ( order.IsCancel )
                                    strb.AppendFormat ( "\t\t{0}\t取消建造\t{1}\r\n", TimeSpan2String ( order.GetTime () ), order.Item.Name );
                                else
                                    strb.AppendFormat ( "\t\t{0}\t建造\t{1}\r\n", TimeSpan2String ( order.GetTime () ), order.Item.Name );
                            }
                            break;
                        case ItemType.Hero:
                            if ( ( type & ItemType.Hero ) == ItemType.Hero ) {
                                // The nested if/else picks one of four labels: cancel revive,
                                // cancel train, start revive or start train. The else below pairs
                                // with the IsCancel test.
                                if ( order.IsCancel )
                                    if ( order.IsRevive )
                                        strb.AppendFormat ( "\t\t{0}\t取消复活\t{1}\r\n", TimeSpan2String ( order.GetTime () ), order.Item.Name );
                                    else
                                        strb.AppendFormat ( "\t\t{0}\t取消训练\t{1}\r\n", TimeSpan2String ( order.GetTime () ), order.Item.Name );
                                else
                                    if ( order.IsRevive )
                                    strb.AppendFormat ( "\t\t{0}\t开始复活\t{1}\r\n", TimeSpan2String ( order.GetTime () ), order.Item.Name );
                                else
                                    strb.AppendFormat ( "\t\t{0}\t开始训练\t{1}\r\n", TimeSpan2String ( order.GetTime () ), order.Item.Name );
                            }
                            break;
                        // Hero abilities and bought items have no cancel variant; IsCancel is not
                        // consulted for them.
                        case ItemType.HeroAbility:
                            if ( ( type & ItemType.HeroAbility ) == ItemType.HeroAbility ) {
                                strb.AppendFormat ( "\t\t{0}\t修炼技能\t{1}\r\n", TimeSpan2String ( order.GetTime () ), order.Item.Name );
                            }
                            break;
                        case ItemType.Item:
                            if ( ( type & ItemType.Item ) == ItemType.Item ) {
                                strb.AppendFormat ( "\t\t{0}\t购买物品\t{1}\r\n", TimeSpan2String ( order.GetTime () ), order.Item.Name );
                            }
                            break;
                        case ItemType.Research:
                            if ( ( type & ItemType.Research ) == ItemType.Research ) {
                                if ( order.IsCancel )
                                    strb.AppendFormat ( "\t\t{0}\t取消研究\t{1}\r\n", TimeSpan2String ( order.GetTime () ), order.Item.Name );
                                else
                                    strb.AppendFormat ( "\t\t{0}\t开始研究\t{1}\r\n", TimeSpan2String ( order.GetTime () ), order.Item.Name );
                            }
                            break;
                        // Unit orders reuse the same train and cancel-train labels as heroes.
                        case ItemType.Unit:
                            if ( ( type & ItemType.Unit ) == ItemType.Unit ) {
                                if ( order.IsCancel )
                                    strb.AppendFormat ( "\t\t{0}\t取消训练\t{1}\r\n", TimeSpan2String ( order.GetTime () ), order.Item.Name );
                                else
                                    strb.AppendFormat ( "\t\t{0}\t开始训练\t{1}\r\n", TimeSpan2String ( order.GetTime () ), order.Item.Name );
                            }
                            break;
                    }
                }
                strb.AppendLine ();
            }

            return strb.ToString ();
        }

        #region 各种辅助函数
        /// <summary>
        /// Maps the three fixed channels to labels. Any other TalkTo value shows the target
        /// player's name, or "??" when ToPlayer is null.
        /// </summary>
        public static string GetChatTo ( ChatInfo chat )
        {
            string to;
            switch ( chat.To ) {
                case TalkTo.All:
                    to = "所有人";
                    break;
                case TalkTo.Observers:
                    to = "观看者";
                    break;
                case TalkTo.Allies:
                    to = "盟友";
                    break;
                default:
                    if ( chat.ToPlayer != null )
                        to = chat.ToPlayer.Name;
                    else
                        to = "??";
                    break;
            }
            return to;
        }

        /// <summary>
        /// Uses the Hours, Minutes and Seconds components, so Days are dropped. For example, 3725 s
        /// gives 01:02:05, 75 s gives 01:15, 42 s gives 00:42, and 1 day 2 h shows as 02:00:00.
        /// </summary>
        public static string TimeSpan2String ( TimeSpan time )
        {
            string timestr;
            if ( time.Hours > 0 ) {
                timestr = string.Format ( "{0:00}:{1:00}:{2:00}", time.Hours, time.Minutes, time.Seconds );
            } else if ( time.Minutes > 0 ) {
                timestr = string.Format ( "{0:00}:{1:00}", time.Minutes, time.Seconds );
            } else {
                timestr = string.Format ( "00:{0:00}", time.Seconds );
            }
            return timestr;
        }

        /// <summary>
        /// Same rule as TimeSpan2String, with h and m in place of colons so the result has no
        /// colons. For example, 3725 s gives 01h02m05, 75 s gives 01m15 and 42 s gives 00m42.
        /// </summary>
        public static string TimeSpan2FileName ( TimeSpan time )
        {
            string timestr;
            if ( time.Hours > 0 ) {
                timestr = string.Format ( "{0:00}h{1:00}m{2:00}", time.Hours, time.Minutes, time.Seconds );
            } else if ( time.Minutes > 0 ) {
                timestr = string.Format ( "{0:00}m{1:00}", time.Minutes, time.Seconds );
            } else {
                timestr = string.Format ( "00m{0:00}", time.Seconds );
            }
            return timestr;
        }

        /// <summary>
        /// Buckets by elapsed time against the local clock, not by calendar day: a time 30 hours
        /// back reads as yesterday even when it falls two calendar days earlier.
        /// </summary>
        public static string Time2ReadableString ( DateTime time )
        {
            // span.Minutes and span.Hours below are components, not totals; for example, 90
            // minutes gives TotalHours 1.5 and is printed as 1 hour ago.
            TimeSpan span = DateTime.Now - time;
            // A time in the future falls back to the full default ToString form.
            if ( span < TimeSpan.Zero )
                return time.ToString ();
            else if ( span.TotalMinutes < 1 )
                return "刚刚";
            else if ( span.TotalHours < 1 )
                return string.Format ( "{0}分钟前", span.Minutes );
            else if ( span.TotalHours < 24 )
                return string.Format ( "{0}小时前", span.Hours, span.Minutes );
            else if ( span.TotalHours < 48 ) {
                // A time of exactly midnight prints the label alone; otherwise the clock time is
                // added in parentheses.
                if ( time.Hour == 0 && time.Minute == 0 )
                    return "昨天";
                return string.Format ( "昨天({0:00}:{1:00})", time.Hour, time.Minute );
            } else if ( span.TotalHours < 72 )
                return "前天";
            else
                return time.ToString ( "yyyy-MM-dd" );
        }

        /// <summary>
        /// Compares only the non-observer, non-computer players, ignoring order. A null list counts
        /// as empty, so null and a list holding only computers compare equal.
        /// </summary>
        public static bool ContainsSameHumanPlayers ( List<Player> players1, List<Player> players2 )
        {
            // Covers the same instance as well as both lists being null.
            if ( players1 == players2 )
                return true;

            List<Player> humans1 = new List<Player> ();
            if ( players1 != null ) {
                foreach ( var player in players1 ) {
                    if ( !player.IsComputer && !player.IsObserver )
                        humans1.Add ( player );
                }
            }
            List<Player> humans2 = new List<Player> ();
            if ( players2 != null ) {
                foreach ( var player in players2 ) {
                    if ( !player.IsObserver && !player.IsComputer )
                        humans2.Add ( player );
                }
            }

            // Compares counts, then checks one-way membership via Contains, which uses Player
            // equality. With duplicates, humans [A, A] and [A, B] pass because only the first list
            // is checked against the second.
            if ( humans1.Count != humans2.Count )
                return false;

            foreach ( var user in humans1 ) {
                if ( !humans2.Contains ( user ) )
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Same unordered comparison without filtering. Here, however, exactly one null list gives
        /// false rather than counting as empty, and duplicates go through the same one-way check.
        /// </summary>
        public static bool IsSameList<T> ( List<T> left, List<T> right )
        {
            if ( left == right )
                return true;
            if ( left == null || right == null )
                return false;
            if ( left.Count != right.Count )
                return false;
            foreach ( var item in left ) {
                if ( !right.Contains ( item ) )
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Builds a pipe-delimited string that CustomDataFromString reads back: a CustomData|True
        /// marker, then key|value pairs with each literal pipe doubled. For example, Event "a|b"
        /// and Rating "5" give CustomData|True|Event|a||b|Rating|5, in dictionary enumeration
        /// order.
        /// </summary>
        public static string CustomDataToString ( Dictionary<string, string> customData )
        {
            StringBuilder strb = new StringBuilder ();

            strb.Append ( "CustomData|True" );
            foreach ( string key in customData.Keys ) {
                string val = customData [ key ];
                // A stored CustomData key is dropped so the marker is not written twice, and null
                // or empty values are left out entirely.
                if ( key != "CustomData" && !string.IsNullOrEmpty ( val ) ) {
                    strb.AppendFormat ( "|{0}|{1}",
                        key.Replace ( "|", "||" ),
                        customData [ key ].Replace ( "|", "||" ) );
                }
            }
            return strb.ToString ( );
        }

        /// <summary>
        /// Reads the format written by CustomDataToString. The text switches between name and value
        /// at each single pipe, a doubled pipe stands for a literal pipe, and a pair is stored when
        /// the pipe after its value is reached.
        /// </summary>
        public static Dictionary<string, string> CustomDataFromString ( string s )
        {
            Dictionary<string, string> data = new Dictionary<string, string> ();
            // Leading and trailing NUL characters are removed before parsing.
            s = s.Trim ( '\0' );
            string name = string.Empty;
            string value = string.Empty;
            bool namereading = true;

            for ( int i = 0; i < s.Length; i++ ) {
                if ( s [ i ] == '|' ) {
                    // A pipe as the very last character is ignored, so a trailing separator does
                    // not change the result.
                    if ( i < s.Length - 1 ) {
                        if ( s [ i + 1 ] == '|' ) {
                            if ( namereading )
                                name += '|';
                            else
                                value += '|';
                            // Skips the second pipe of the pair so it is not read as a separator.
                            i++; //skip next
                        } else {
                            namereading = !namereading;
                            // Switching back to name mode means a whole pair has been read; a
                            // repeated name overwrites the earlier value.
                            if ( namereading ) {
                                if ( data.ContainsKey ( name ) )
                                    data [ name ] = value;
                                else
                                    data.Add ( name, value );
                                name = string.Empty;
                                value = string.Empty;
                            }
                        }
                    }
                } else {
                    if ( namereading )
                        name += s [ i ];
                    else
                        value += s [ i ];
                }
            }
            // The last pair has no closing pipe, so it is added here, and only when both parts are
            // non-empty and the name is new; unlike in the loop, a repeated final name keeps the
            // first value. Tracing CustomData|True|Rating|5: CustomData=True is stored in the loop
            // and Rating=5 here.
            if ( !string.IsNullOrEmpty ( name ) && !string.IsNullOrEmpty ( value ) && !data.ContainsKey ( name ) )
                data.Add ( name, value );

            return data;
        }

        #endregion
    }
}
