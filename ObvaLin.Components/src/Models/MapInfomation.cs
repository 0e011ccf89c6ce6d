/*
 * A mutable holder for a map's descriptive data (name, versions, size, author, description and
 * recommended players) whose setters store values as given, with no validation.
 */
namespace ObvaLin.Components.Models {
	public class MapInfomation {
		private string name;
		public string Name {
			get { return name; }
			set { name = value; }
		}
		private int version;
		public int Version {
			get { return version; }
			set { version = value; }
		}
		private int editorVersion;
		public int EditorVersion {
			get { return editorVersion; }
			set { editorVersion = value; }
		}
		/// <summary>
		/// Size is a long, so values above int.MaxValue fit, and the setter accepts negatives as
		/// well.
		/// </summary>
		private long size;
		public long Size {
			get { return size; }
			set { size = value; }
		}
		private string author;
		public string Author {
			get { return author; }
			set { author = value; }
		}
		private string description;
		public string Description {
			get { return description; }
			set { description = value; }
		}
		private string playersRecommended;
		public string PlayersRecommended {
			get { return playersRecommended; }
			set { playersRecommended = value; }
		}
	}
}
