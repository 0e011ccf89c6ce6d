namespace ObvaLin.Client.Controls
{
	class FileSystemReplaySelector : System.Windows.Forms.UserControl { public void SendSelectEvent() {} }
	class SearchReplaysSelector : System.Windows.Forms.UserControl { }
	class SavedReplayTreeView : System.Windows.Forms.UserControl { public event System.EventHandler<SimpleEventArgs<ReplayConstraint>> SearchConditionChanged; public ReplayConstraint CurrentConstraint { get { return null; } } }
	class NewsControl : System.Windows.Forms.UserControl { }
}
namespace ObvaLin.Client.RepInfoDisplay
{
	class ActionTypesForm : System.Windows.Forms.Form { }
}
namespace ObvaLin.Client.Dialogs
{
	class ChangesForm : System.Windows.Forms.Form { }
	class AboutForm : System.Windows.Forms.Form { }
	class FirstRunForm : System.Windows.Forms.Form { public bool OK { get { return true; } } }
}
