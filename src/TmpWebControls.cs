/*
 * Editor-wide option enums and event delegates. EditorDialogEventHandler alone returns a bool to
 * its raiser, and the others return nothing.
 */
namespace Telerik.WebControls
{
    public enum DialogParametersMode
    {
		Javascript,
		Session, 
		Cookie
    }

    public delegate void EditableChangedEventHandler(object sender, EditableChangedEventArgs e);
    public delegate bool EditorDialogEventHandler(object sender, string fileName, EditorFileTypes type);

	public enum EditorOverflow
	{
		Auto,
		Visible,
		Scroll,
		Hidden
	}

    public enum EditorToolbarMode
    {
        /// <summary>
        /// Each value is a separate bit from 1 to 8. None is zero, so default(EditorToolbarMode)
        /// matches no named member.
        /// </summary>
        Default = 1,
        Floating = 2,
        PageTop = 4,
        ShowOnFocus = 8
    }

    public delegate void FileBrowserEventHandler(object sender, FileBrowserEventArgs e);
}
