/*
 * Describes one file by name, relative path, byte size and a Version. FromFile fills all four from
 * a path under a base directory. GetFileVersion, also callable on its own, reads the embedded file
 * version of .exe and .dll files and derives one from the last-write time for every other file, so
 * any file yields a Version.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace ObvaLin.Components.Utilities
{
    public class FileVersion
    {
        #region Fileds

        private String fileName;
        private String filePath;
        private int size;
        private Version version;

        #endregion

        #region Properties

        public String FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        public String FilePath
        {
            get { return filePath; }
            set { filePath = value; }
        }

        public int Size
        {
            get { return size; }
            set { size = value; }
        }

        public Version Version
        {
            get { return version; }
            set { version = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Resolves relativePath against baseDir only to read the length and version; the result
        /// keeps the relative path and its last segment, and the byte length is cast to int.
        /// </summary>
        internal static FileVersion FromFile(String relativePath, String baseDir)
        {
            var absolutePath = Path.Combine(baseDir, relativePath);
            var fi = new FileInfo(absolutePath);
            return new FileVersion
            {
                FileName = Path.GetFileName(relativePath),
                FilePath = relativePath,
                Size = (int)fi.Length,
                Version = GetFileVersion(absolutePath),
            };
        }

        public static Version GetFileVersion(String filename)
        {
            // The extension test is case-insensitive, so ".DLL" and ".Exe" also take the
            // version-resource branch.
            if (filename.EndsWith(".exe", StringComparison.OrdinalIgnoreCase) || filename.EndsWith(".dll", StringComparison.OrdinalIgnoreCase))
            {
                var vi = FileVersionInfo.GetVersionInfo(filename);
                // Copies the four numeric parts of the file version from the file's version
                // resource.
                return new Version(vi.FileMajorPart, vi.FileMinorPart, vi.FileBuildPart, vi.FilePrivatePart);
            }
            else
            {
                var fi = new FileInfo(filename);
                var dt = fi.LastWriteTime;
                var basedt = new DateTime(2000, 1, 1);
                var ts = dt - basedt;
                // Whole days since 1 Jan 2000 in local time; a write before that date counts as
                // day 0.
                var major = Math.Max(0, (int)ts.TotalDays);
                // Half the seconds since local midnight, giving two-second resolution and a range
                // of 0 to 43199.
                var minor = (int)((dt - dt.Date).TotalSeconds / 2);
                // Example: a file last written two days after the base date at 01:00:00 gives days
                // 2 and 3600 / 2 = 1800, so 1.0.2.1800; later writes compare higher.
                return new Version(1, 0, major, minor);
            }
        }

        #endregion
    }
}
