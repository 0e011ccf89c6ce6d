/*
 * Wraps a replay file on disk as a replay source whose path, held in one field, is the basis of
 * every read, write, rename and delete. Both replay-reading methods hand this source to a
 * ReplayParser, and when the parser sets NeedFlushCustomData they rewrite the file through
 * FlushCustomData. That rewrite writes a temporary copy, moves the original to a backup, then
 * moves the copy into place. RenameTo and ResetFilePath change the path, so later calls follow the
 * new location.
 */
using System;
using System.IO;
using ObvaLin.Components.Interfaces;
using ObvaLin.Components.Models;
using ObvaLin.Components.Parsers;

namespace ObvaLin.Client
{
    internal partial class FileReplaySource : IReplaySource
    {
        private string filename;

        public FileReplaySource(string filename)
        {
            this.filename = filename;
        }

        public Replay GetReplay()
        {
            ReplayParser parser= new ReplayParser(this, MapItemDataResolver.DefaultResolver);
            Replay replay = parser.GetReplay();
            // The flush runs before Name is set below, so the rewritten file carries the parsed
            // custom data without the name taken from the path.
            if (parser.NeedFlushCustomData)
            {
                FlushCustomData(replay.CustomData);
            }
            // Name always mirrors the current file name and replaces any stored value, e.g.
            // "C:\replays\game1.w3g" gives "game1".
            if (replay.CustomData.ContainsKey("Name"))
            {
                replay.CustomData["Name"] = Path.GetFileNameWithoutExtension(filename);
            }
            else
            {
                replay.CustomData.Add("Name", Path.GetFileNameWithoutExtension(filename));
            }
            return replay;
        }

        public ReplayInfo GetReplayInfo()
        {
            ReplayParser parser = new ReplayParser(this, MapItemDataResolver.DefaultResolver);
            Replay replay = parser.GetReplay(false);
            if (parser.NeedFlushCustomData)
            {
                FlushCustomData(replay.CustomData);
            }
            string name = Path.GetFileNameWithoutExtension(filename);
            // The info's name comes from the path, not from any Name entry in the custom data.
            return new ReplayInfo(this, replay.MapKey, name, replay.GameLength, replay.Version, replay.CustomData);
        }

        public void FlushCustomData(System.Collections.Generic.Dictionary<string, string> customData)
        {
            // ".tmp" is appended until the name is unused, e.g. "a.w3g.tmp.tmp" when "a.w3g.tmp"
            // exists.
            string newFile = filename + ".tmp";
            while (File.Exists(newFile)) newFile += ".tmp";
            // If writing the copy fails, the partial copy is removed and the original file is left
            // unchanged.
            try
            {
                using (FileStream srcStream = File.OpenRead(filename))
                {
                    using (FileStream destStream = File.Create(newFile))
                    {
                        ReplayParser.FlushCustomData(destStream, srcStream, customData);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Exception(ex);
                File.Delete(newFile);
                return;
            }
            // The original is moved aside, not deleted, so it can be restored if the copy cannot
            // take its name.
            string oldFile = filename + ".bak";
            while (File.Exists(oldFile)) oldFile += ".bak";
            try
            {
                File.Move(filename, oldFile);
            }
            catch (Exception ex)
            {
                Logger.Instance.Exception(ex);
                File.Delete(newFile);
                return;
            }
            
            try
            {
                // If the copy cannot be moved into place, the backup is moved back under the
                // original name.
                try
                {
                    File.Move(newFile, filename);
                }
                catch (Exception ex)
                {
                    Logger.Instance.Exception(ex);
                    File.Delete(filename);
                    File.Move(oldFile, filename);
                }
            }
            finally
            {
                // The backup is deleted only once a file is in place under the original name.
                if (File.Exists(filename)) File.Delete(oldFile);
            }
        }

        public byte[] GetBytes()
        {
            return File.ReadAllBytes(filename);
        }

        public string GetFilePath()
        {
            return filename;
        }

        public Stream GetStream()
        {
            return File.OpenRead(filename);
        }

        public int GetSize()
        {
            FileInfo fi = new FileInfo(filename);

            return (int)fi.Length;
        }

        public bool Delete()
        {
            File.Delete(filename);
            return true;
        }

        public bool RenameTo(ref string newName, bool tryAnotherNameIfExists)
        {
            string dir = Path.GetDirectoryName(filename);
            // The new name gets a ".w3g" extension and stays in the current file's directory.
            string newFile = Path.Combine(dir, newName + ".w3g");
            if (File.Exists(newFile))
            {
                if (!tryAnotherNameIfExists)
                {
                    return false;
                }
                else
                {
                    // The first free numbered name is used, e.g. with "match.w3g" taken it tries
                    // "match_1.w3g", then "match_2.w3g".
                    int j = 0;
                    do
                    {
                        j++;
                        newFile = Path.Combine(dir, newName + "_" + j + ".w3g");
                    } while (File.Exists(newFile));
                }
            }
            File.Move(filename, newFile);
            // The stored path and the caller's newName are updated to the name actually used, e.g.
            // "match_1".
            filename = newFile;
            newName = Path.GetFileNameWithoutExtension(newFile);
            return true;
        }

        public bool CanDelete { get { return true; } }

        public bool CanSave { get { return true; } }

        public bool CanRename { get { return true; } }

        public bool CanUpdate { get { return true; } }


        public DateTime GetCreateTime()
        {
            FileInfo fi = new FileInfo(filename);
            // Reports the file's last write time.
            return fi.LastWriteTime;
        }

        /// <summary>
        /// Only the stored path changes; no file on disk is moved.
        /// </summary>
        internal void ResetFilePath(string file)
        {
            filename = file;
        }
    }
}
