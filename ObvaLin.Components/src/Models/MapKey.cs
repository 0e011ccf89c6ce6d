/*
 * Identifies a map by version, checksum and file path, and derives from them a display name and a
 * MapChecksum for comparison.
 */
using System.Text.RegularExpressions;
using System.IO;

namespace ObvaLin.Components.Models {
    public struct MapKey {

        private readonly int version;

        public string Path {
            get { return path; }
        }

        public long Checksum {
            get { return checksum; }
        }

        public int Version {
            get { return version; }
        }

        readonly long checksum;
        readonly string path;

        public MapKey(int version, long checksum, string path) {
            this.version = version;
            this.checksum = checksum;
            this.path = path;
        }

        public string GetName() {
            if (path == null) return null;
            // Backslashes become the platform separator before the extension is stripped, and
            // every parenthesised digit run is then removed, so Maps\(2)Arena.map gives Arena.
            string realName = System.IO.Path.GetFileNameWithoutExtension(path.Replace('\\', System.IO.Path.DirectorySeparatorChar));
            return Regex.Replace(realName, @"\(\d+\)", "");
        }

        public MapChecksum GetChecksum() {
            return new MapChecksum(version, checksum);
        }
    }
}
