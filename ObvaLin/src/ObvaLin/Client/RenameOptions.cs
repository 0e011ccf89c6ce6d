/*
 * Builds new file names for .w3g replays from text templates, renames the files on disk, and
 * stores the templates as one delimited string. GetReplayString fills the replay template. <teams>
 * is made from the teams joined by TeamCat, each team from its players joined by PlayerCat, and
 * each player from PlayerTemplate; map, version, length and date come from the parsed replay.
 * Execute walks a directory, optionally with its subdirectories, and calls RenameFile for each
 * replay. RenameFile raises RenamingFile and moves the file to a free name. The options are read
 * from settings or from a file in the same six-field format.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using ObvaLin.Components.Parsers;
using ObvaLin.Components.Models;
using ObvaLin.Client.DAL;
using ObvaLin.Components.Interfaces;
using ObvaLin.Components.Exceptions;
using ObvaLin.Components.Models.Enums;
using System.Text.RegularExpressions;

namespace ObvaLin.Client
{
    internal class RenameOptions
    {
        /// <summary>
        /// This separates the six stored fields. Regex.Split treats it as a pattern, so a template
        /// that itself contains six '#' would split into extra fields.
        /// </summary>
        private const string cat = "######";

        private string playerTemplate;
        private string playerCat;
        private string teamCat;
        private string replayTemplate;
        private bool winnerFirst;
        private bool subDirIncluded;

        public string PlayerTemplate { get { return playerTemplate; } set { playerTemplate = value; } }
        public string PlayerCat { get { return playerCat; } set { playerCat = value; } }
        public string TeamCat { get { return teamCat; } set { teamCat = value; } }
        public string ReplayTemplate { get { return replayTemplate; } set { replayTemplate = value; } }
        public bool WinnerFirst { get { return winnerFirst; } set { winnerFirst = value; } }
        public bool SubDirIncluded { get { return subDirIncluded; } set { subDirIncluded = value; } }

        /// <summary>
        /// With the default template "&lt;name&gt;(&lt;raceshort&gt;)", a player named Foo whose
        /// short race is X gives "Foo(X)".
        /// </summary>
        private string GetPlayerString(Player player)
        {
            string result = playerTemplate;
            result = result.Replace("<name>", player.Name);
            result = result.Replace("<race>", player.Race.ToString());
            result = result.Replace("<raceshort>", player.GetShortRace());
            result = result.Replace("<color>", player.Color.ToString());
            // The int cast drops any fraction, so an APM of 123.9 is written as 123.
            result = result.Replace("<apm>", ((int)player.Apm).ToString());
            result = result.Replace("<handicap>", player.Handicap.ToString());
            return result;
        }

        private string GetTeamString(Team team)
        {
            string result = string.Empty;

            // PlayerCat goes only between players: players A and B give "A+B" with the default
            // options, one player gives "A", and no players give an empty string.
            for (int i=0;i<team.Players.Count;i++)
            {
                result += GetPlayerString(team.Players[i]);
                if (i != (team.Players.Count - 1))
                    result += playerCat;
            }
            
            return result;
        }

        private string GetTeamsString(Replay replay)
        {
            string result = string.Empty;

            List<Team> teamResult = replay.GameTeams;

            // Winning teams come first and losing teams last; any other result sits between them
            // and compares equal to the rest. List.Sort is not stable, so teams with equal results
            // may change places.
            if (winnerFirst)
                teamResult.Sort(delegate(Team a, Team b)
                {
                    if (a.Result == b.Result)
                        return 0;
                    else if (a.Result == PlayResult.Win)
                        return -1;
                    else if (b.Result == PlayResult.Win)
                        return 1;
                    else if (a.Result == PlayResult.Lose)
                        return 1;
                    else if (b.Result == PlayResult.Lose)
                        return -1;
                    else
                        return 0;
                });

            // TeamCat joins the teams the same way, so the default options give, for example,
            // "A+B-vs-C+D".
            for (int i=0;i < teamResult.Count;i++)
            {
                Team team = teamResult[i];
                result += GetTeamString(team);
                if (i != (teamResult.Count - 1))
                    result += teamCat;
            }
            
            return result;
        }

        /// <summary>
        /// Parses the file and hands the result to the Replay overload. I/O, access, contract and
        /// parser errors are logged and give null, and RenameFile reads null as "leave this file as
        /// it is". Other exception types propagate.
        /// </summary>
        public string GetReplayString(string filePath)
        {
            try
            {
                Replay replay = new ReplayParser(new FileReplaySource(filePath),MapItemDataResolver.DefaultResolver).GetReplay();
                return GetReplayString(replay);
            }
            catch (IOException ex)
            {
                Logger.Instance.Exception(ex);
                return null;
            }
            catch (ContractBrokenException ex)
            {
                Logger.Instance.Exception(ex);
                return null;
            }
            catch (UnauthorizedAccessException ex)
            {
                Logger.Instance.Exception(ex);
                return null;
            }
            catch (ReplayParserException ex)
            {
                Logger.Instance.Exception(ex);
                return null;
            }
        }

        public string GetReplayString(Replay replay)
        {
            try
            {
                // The default template gives the date, a dash, the teams string, an "@" and the
                // map name.
                string result = replayTemplate;
                result = result.Replace("<teams>", GetTeamsString(replay));

                result = result.Replace("<map>", replay.MapKey.GetName());

                // The stored version is the minor number, so 22 becomes "1.22".
                result = result.Replace("<version>","1." + replay.Version);
                result = result.Replace("<length>", ReplayHelper.TimeSpan2FileName(replay.GameLength));

                DateTime date = DateTime.MinValue;

                // Any text after the first NUL character in the stored date is cut off before
                // parsing.
                if (replay.CustomData.ContainsKey("Date"))
                {
                    try
                    {
                        string str = replay.CustomData["Date"];
                        if (!string.IsNullOrEmpty(str))
                        {
                            int i = str.IndexOf('\0');
                            if (i >= 0)
                            {
                                str = str.Substring(0, i);
                            }
                            date = DateTime.Parse(str);
                        }
                    }
                    catch (FormatException)
                    {
                        // 录像中包含此数据段，但是可能为非法
                    }
                    catch (ArgumentException)
                    {
                        // 录像中包含此数据段，但是可能为非法
                    }
                }

                // MinValue means no usable date: the key is missing, empty or unparseable. In that
                // case the file's creation time is used.
                if (date == DateTime.MinValue)
                    date = new FileInfo(replay.FileName).CreationTime;

                // "yyMMdd" gives six digits with the two-digit year first.
                result = result.Replace("<date>", date.ToString("yyMMdd"));

                // This runs after every substitution, so a slash or colon in a name, a separator
                // or a template becomes an underscore instead of a path part.
                foreach (char c in Path.GetInvalidFileNameChars())
                    result = result.Replace(c, '_');

                return result;
            }
            catch (ReplayParserException ex)
            {
                Logger.Instance.Exception(ex);
                return null;
            }
        }

        /// <summary>
        /// Returns how many files were renamed, and 0 for a missing directory. With SubDirIncluded
        /// it recurses into each subdirectory and adds its count.
        /// </summary>
        public int Execute(string dir)
        {
            if (!Directory.Exists(dir))
                return 0;
            else
            {
                int count = 0;
                string[] files = Directory.GetFiles(dir,"*.w3g");
                foreach (string file in files)
                    count += RenameFile(file);

                if (subDirIncluded)
                {
                    files = Directory.GetDirectories(dir);
                    foreach (string file in files)
                        count += Execute(file);
                }

                return count;
            }
        }

        /// <summary>
        /// The event is raised before any check, so listeners see every file, including ones that
        /// end up not renamed. The return value is 1 for a move and 0 otherwise.
        /// </summary>
        public int RenameFile(string file)
        {
            if (renamingFile != null)
            {
                renamingFile(this, new RenamingEventArgs(file));
            }

            string path = Path.GetDirectoryName(file);
            string name = GetReplayString(file);
            if (name != null)
            {
                string newFile = Path.Combine(path, name + ".w3g");
                // Nothing is done when the generated name equals the current path.
                if (newFile != null && file != newFile)
                {
                    int count = 1;

                    // If "X.w3g" exists, then "X_1.w3g", "X_2.w3g" and so on are tried. The loop
                    // also stops when a candidate equals the file itself, and then no move
                    // happens.
                    while (File.Exists(newFile) && newFile != file)
                    {
                        newFile = Path.Combine(path, String.Format("{0}_{1}.w3g", name, count));
                        count++;
                    }

                    if (file != newFile)
                    {
                        Logger.Instance.Info("Performing auto rename: from {0} to {1}", file, newFile);
                        File.Move(file, newFile);
                        return 1;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// The six fields are written in a fixed order that FromStringFormat reads back by
        /// position. Booleans are appended as "True" or "False", which Convert.ToBoolean accepts.
        /// </summary>
        private string ToStringFormat()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(playerTemplate);
            sb.Append(cat);
            sb.Append(playerCat);
            sb.Append(cat);
            sb.Append(teamCat);
            sb.Append(cat);
            sb.Append(replayTemplate);
            sb.Append(cat);
            sb.Append(winnerFirst);
            sb.Append(cat);
            sb.Append(subDirIncluded);
            return sb.ToString();
        }

        private static RenameOptions GetDefaultOption()
        {
            RenameOptions options = new RenameOptions();
            options.playerTemplate = "<name>(<raceshort>)";
            options.playerCat = "+";
            options.teamCat = "-vs-";
            options.replayTemplate = "<date>-<teams>@<map>";
            options.winnerFirst = false;
            options.subDirIncluded = false;
            return options;
        }

        /// <summary>
        /// A null or empty string gives null, so GetOptions falls back to the defaults. A string
        /// with fewer fields leaves the rest as null strings and false, not as the GetDefaultOption
        /// values.
        /// </summary>
        private static RenameOptions FromStringFormat(string source)
        {
            if (string.IsNullOrEmpty(source))
                return null;
            else
            {
                string[] strs = Regex.Split(source, cat);

                RenameOptions options = new RenameOptions();

                if (strs.Length > 0)
                    options.playerTemplate = strs[0];

                if (strs.Length > 1)
                    options.playerCat = strs[1];

                if (strs.Length > 2)
                    options.teamCat = strs[2];

                if (strs.Length > 3)
                    options.replayTemplate = strs[3];

                if (strs.Length > 4)
                {
                    try
                    {
                        options.winnerFirst = Convert.ToBoolean(strs[4]);
                    }
                    catch (FormatException)
                    {
                        options.winnerFirst = false;
                    }
                }

                if (strs.Length > 5)
                {
                    try
                    {
                        // Unlike the winnerFirst field above, a bad value here is also logged.
                        options.subDirIncluded = Convert.ToBoolean(strs[5]);
                    }
                    catch (FormatException ex)
                    {
                        Logger.Instance.Exception(ex);
                        options.subDirIncluded = false;
                    }
                }

                return options;
            }
        }

        public static RenameOptions GetOptions()
        {
            RenameOptions options = FromStringFormat(ClientSettings.RenameOptions);

            if (options == null)
                options = GetDefaultOption();

            return options;
        }

        /// <summary>
        /// An empty file gives null with no fallback to defaults; errors from opening the file
        /// propagate to the caller.
        /// </summary>
        public static RenameOptions LoadFromFile(string fileName)
        {
            using (StreamReader reader = new StreamReader(new FileStream(fileName, FileMode.Open, FileAccess.Read), Encoding.UTF8))
            {
                string source = reader.ReadToEnd();
                return FromStringFormat(source);
            }
        }

        public void Save()
        {
            ClientSettings.RenameOptions = ToStringFormat();
        }

        public void SaveToFile(string fileName)
        {
            // FileMode.Create overwrites an existing file.
            using (StreamWriter writer = new StreamWriter(new FileStream(fileName, FileMode.Create, FileAccess.Write), Encoding.UTF8))
            {
                writer.Write(ToStringFormat());
            }
        }

        /// <summary>
        /// Backing delegate for RenamingFile. Add and remove lock on the instance, while RenameFile
        /// reads this field directly.
        /// </summary>
        private EventHandler<RenamingEventArgs> renamingFile;
        public event EventHandler<RenamingEventArgs> RenamingFile
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { renamingFile += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { renamingFile -= value; }
        }
    }

    /// <summary>
    /// Carries the path exactly as RenameFile received it, before any rename.
    /// </summary>
    internal class RenamingEventArgs : EventArgs
    {
        private string fileName;
        public string FileName { get { return fileName; } }

        public RenamingEventArgs(string fileName)
        {
            this.fileName = fileName;
        }
    }
}
