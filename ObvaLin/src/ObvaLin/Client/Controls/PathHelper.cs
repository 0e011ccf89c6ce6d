using System;
using System.Runtime;

namespace ObvaLin.Client.Controls
{
    internal class PathHelper
    {
        public static string NormalizePathString(string oldPath)
        {
            return NormalizePathString(oldPath, true);
        }
        private static string NormalizePathString(string oldPath, bool upperCase)
        {
            // Null or empty input gives null, not an empty path.
            if (string.IsNullOrEmpty(oldPath))
                return null;

            string newPath = oldPath;
            char separator = System.IO.Path.DirectorySeparatorChar;
            // Upper case only where paths ignore case (Windows); elsewhere "/tmp/a" and "/TMP/A"
            // are different folders.
            if (upperCase && separator == '\\')
                newPath = newPath.ToUpper();
            // Ensures exactly one trailing separator, so "C:\GAMES" and "C:\GAMES\" compare equal.
            if (newPath[newPath.Length - 1] != separator)
                return newPath + separator;

            return newPath;
        }

        internal static string GetDirectoryName(DirectoryType type, string directory)
        {
            directory = NormalizePathString(directory, false);
            switch (type)
            {
                case DirectoryType.Desktop:
                    return "桌面";
                case DirectoryType.MyComputer:
                    return "我的电脑";
                case DirectoryType.MyDocuments:
                    return "我的文档";
                case DirectoryType.ReplaysFolder:
                    return "魔兽录像";
                case DirectoryType.Floppy:
                case DirectoryType.HardDisk:
                case DirectoryType.CD:
                    // Drops the backslash and the colon, so "C:\" gives "C".
                    return directory.Substring(0, directory.Length - 2);
                default:
                    // The trailing separator is removed so the last segment is the folder name,
                    // e.g. "D:\Games\Replays\" gives "Replays".
                    string trimmed = directory.Substring(0, directory.Length - 1);
                    // The root "/" has no last segment and is shown as it is.
                    if (trimmed.Length == 0) return directory;
                    return trimmed.Substring(trimmed.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
            }
        }

        public static bool ShouldIgnore(string dir)
        {
            // Assumes a drive root of three characters, so "C:\RECYCLER" is compared as
            // "RECYCLER"; names are matched case-sensitively.
            string name = dir.Substring(3);
            return name == "System Volume Information"
                || name == "RECYCLER"
                || name == "Recycled"
                || name == "$Recycle.Bin";
        }
    }
}
