/*
 * Shows the drop-down editor of check boxes for a [Flags] enum. A window holds a property grid
 * that edits one SpellCheckSettings object, and the object's FragmentIgnoreOptions property names
 * FlagEnumUIEditor as its editor.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using Telerik.WebControls.Design.Editor;
using Telerik.WebControls.RadEditorUtils;

namespace FlagEnumExample
{
	/// <summary>
	/// The object the property grid edits: its [Flags] property opens the check box drop-down.
	/// </summary>
	public class SpellCheckSettings
	{
		/// <summary>
		/// A new settings object starts with only Urls set.
		/// </summary>
		private FragmentIgnoreOptions _fragmentIgnoreOptions = FragmentIgnoreOptions.Urls;

		[Editor(typeof(FlagEnumUIEditor), typeof(UITypeEditor))]
		public FragmentIgnoreOptions FragmentIgnoreOptions
		{
			get { return _fragmentIgnoreOptions; }
			set { _fragmentIgnoreOptions = value; }
		}
	}

	public static class Program
	{
		/// <summary>
		/// Windows Forms needs a single-threaded apartment on its UI thread, so Main is marked
		/// STAThread.
		/// </summary>
		[STAThread]
		public static void Main()
		{
			Form form = new Form();
			form.Text = "Flag enum editor";
			PropertyGrid grid = new PropertyGrid();
			grid.Dock = DockStyle.Fill;
			grid.SelectedObject = new SpellCheckSettings();
			form.Controls.Add(grid);
			Application.Run(form);
		}
	}
}
