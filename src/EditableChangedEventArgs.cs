using System;

namespace Telerik.WebControls
{
	/// <summary>
	/// Param for the event args of EditableChanged
	/// </summary>
	public class EditableChangedEventArgs : EventArgs
	{
		/// <summary>
		/// The editable state the editor has just switched to.
		/// </summary>
		public readonly bool Editable;
		public EditableChangedEventArgs(bool Editable)
		{
			this.Editable=Editable;		
		}
	}
}
