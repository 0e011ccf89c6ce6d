/*
 * Serves one replay stored in the database, identified by a hash. Every read, write, delete and
 * rename goes through ReplaysDataProvider.Instance with that hash. Parsing, streaming and
 * custom-data updates each load the full replay bytes from the database on every call.
 */
using System;
using System.IO;
using System.Collections.Generic;
using ObvaLin.Components.Interfaces;
using ObvaLin.Components.Models;
using ObvaLin.Components.Parsers;
using ObvaLin.Client.DAL;

namespace ObvaLin.Client
{
    internal class DbReplaySource : IReplaySource
    {
        private long hash;

        public DbReplaySource(long hash)
        {
            this.hash = hash;
        }
        public Replay GetReplay()
        {
            // The parser is given this source itself, together with the default map item resolver.
            return new ReplayParser(this, MapItemDataResolver.DefaultResolver).GetReplay();
        }


        public ReplayInfo GetReplayInfo()
        {
            return ReplaysDataProvider.Instance.GetReplayInfo(hash);
        }

        public byte[] GetBytes()
        {
            return ReplaysDataProvider.Instance.GetReplayData(hash);
        }


        /// <summary>
        /// Copies the replay to a temp file named after the hash; hash 42 gives ObvaLin_42.w3g in
        /// the temp folder. An existing file is returned as it is, without comparing it to the
        /// database.
        /// </summary>
        public string GetFilePath()
        {
            string tempDirectory = Path.GetTempPath();
            string tempFileName = string.Format("ObvaLin_{0}.w3g", hash);
            string tempPath = Path.Combine(tempDirectory, tempFileName);
            if (!File.Exists(tempPath))
            {
                //如果文件不存在
                byte[] data = this.GetBytes();
                using (FileStream fs = new FileStream(tempPath, FileMode.Create, FileAccess.Write))
                {
                    fs.Write(data, 0, data.Length);
                }
            }
            return tempPath;
        }

        public Stream GetStream()
        {
            // Each call reads the bytes from the database again and wraps them in a new memory
            // stream, which the caller must dispose.
            return new MemoryStream(this.GetBytes());
        }

        public int GetSize()
        {
            return ReplaysDataProvider.Instance.GetReplaySize(hash);
        }


        public bool Delete()
        {
            return ReplaysDataProvider.Instance.DeleteReplay(hash);
        }

        public bool RenameTo(ref string newName, bool tryAnotherNameIfExists)
        {
            ReplaysDataProvider.Instance.RenameReplay(hash, newName);
            return true;
        }

        public bool CanDelete
        {
            get { return true; }
        }

        public bool CanRename
        {
            get { return true; }
        }

        public bool CanSave
        {
            get { return false; }
        }

        public bool CanUpdate
        {
            get { return true; }
        }

        public DateTime GetCreateTime()
        {
            string timeString = ReplaysDataProvider.Instance.GetCustomData("Date", hash);
            DateTime time;
            // A stored custom "Date" value wins when it parses as a date. When it is null, empty
            // or unparseable (for example "abc"), the time the replay was saved to the database is
            // returned instead.
            if (string.IsNullOrEmpty(timeString) || !DateTime.TryParse(timeString,out time))
            {
                return ReplaysDataProvider.Instance.GetSaveTime(hash);
            }
            else
            {
                return time;
            }
        }

        public void FlushCustomData(Dictionary<string, string> newData)
        {
            // The stored bytes are read, and the parser writes a copy carrying newData into a
            // memory buffer. That whole buffer, together with newData, then replaces the database
            // entry.
            using (Stream origin = new MemoryStream(this.GetBytes()))
            {
                using (MemoryStream outStream = new MemoryStream())
                {
                    ReplayParser.FlushCustomData(outStream, origin, newData);
                    ReplaysDataProvider.Instance.UpdateReplay(hash, outStream.ToArray(), newData);
                }
            }
        }
    }
}
