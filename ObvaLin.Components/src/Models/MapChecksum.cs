/*
 * Value type pairing a map version with a checksum, where Equals, GetHashCode and the == and !=
 * operators all compare only the checksum. Two values with different versions but the same
 * checksum are therefore equal and hash alike.
 */
namespace ObvaLin.Components.Models {
    public struct MapChecksum {
        private readonly int version;

        public int Version {
            get { return this.version; }
        }

        private readonly long checksum;

        public long Checksum {
            get {
                return this.checksum;
            }
        }

        public MapChecksum(int version, long checksum) {
            this.version = version;
            this.checksum = checksum;
        }

        public override int GetHashCode() {
            return checksum.GetHashCode();
        }

        public override bool Equals(object obj) {
            // Any other object, including null, yields false.
            if (obj is MapChecksum) {
                var that = (MapChecksum)obj;
                return this.Equals(that);
            } else {
                return false;
            }
        }

        public bool Equals(MapChecksum that) {
            return this.checksum == that.checksum;
        }

        public static bool operator ==(MapChecksum left, MapChecksum right) {
            return left.Equals(right);
        }

        public static bool operator !=(MapChecksum left, MapChecksum right) {
            return !(left == right);
        }

        /// <summary>
        /// Formats as version:checksum, so version 3 with checksum 42 gives "3:42".
        /// </summary>
        public override string ToString() {
            return string.Format("{0}:{1}", this.version, this.checksum);
        }
    }
}
