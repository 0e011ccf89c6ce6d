/*
 * Supplies the images for a three-state saved flag: true shows saved, false shows unsaved and null
 * shows unknown. The images are loaded once into static fields that all instances share.
 */
using ObvaLin.Client.Properties;

namespace ObvaLin.Client.Controls {
	class SavedImagePair : ImagePair {

		/// <summary>
		/// The saved and unsaved resources are converted to bitmaps, while the unknown resource is
		/// used as it is.
		/// </summary>
		private static System.Drawing.Image saved = Resources.saved.ToBitmap();
		private static System.Drawing.Image unsaved = Resources.unsaved.ToBitmap();
		private static System.Drawing.Image unknown = Resources.unknown;

		public override System.Drawing.Image TrueImage {
			get {
				return saved;
			}
		}

		public override System.Drawing.Image FalseImage {
			get {
				return unsaved;
			}
		}

		public override System.Drawing.Image NullImage {
			get {
				return unknown;
			}
		}

	}
}
