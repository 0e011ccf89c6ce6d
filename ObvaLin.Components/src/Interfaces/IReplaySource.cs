/*
 * Declares a replay source that hands out the replay as a parsed model, summary info, raw bytes, a
 * stream, a file path and a size. It can also write custom key-value data, delete itself or rename
 * itself, and four Can properties sit beside those operations. RenameTo takes the name by ref, so
 * an implementation can replace the caller's string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ObvaLin.Components.Models;

namespace ObvaLin.Components.Interfaces
{
    public interface IReplaySource
    {
        #region API

        Replay GetReplay();

        ReplayInfo GetReplayInfo();

        byte[] GetBytes();

        String GetFilePath();

        Stream GetStream();

        int GetSize();

        void FlushCustomData(Dictionary<String, String> newData);

        bool Delete();

        bool RenameTo(ref String newName, bool tryAnotherNameIfExists);

        #endregion

        #region Properties

        bool CanDelete { get; }
        bool CanRename { get; }
        bool CanSave { get; }
        bool CanUpdate { get; }

        DateTime GetCreateTime();

        #endregion
    }
}
