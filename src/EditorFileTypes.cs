namespace Telerik.WebControls
{
	/// <summary>
	/// The kinds of file that the editor's file dialogs handle. Image is 0, the type of an unset
	/// field.
	/// </summary>
	public enum EditorFileTypes
	{
		Image,
		Flash,
		Media,
		Document,
		Template
	}
}
