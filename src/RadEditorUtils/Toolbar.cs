using System.Xml;

namespace Telerik.WebControls.RadEditorUtils
{
	/// <summary>
	///		Represents a named group of tools: a toolbar, or the context menu of an element.
	/// </summary>
	public class Toolbar
	{
		private string _name;
		private ToolCollection _tools = new ToolCollection();

		public Toolbar(string name)
		{
			_name = name;
		}

		/// <summary>
		/// The toolbar's name; for a context menu, the tag name of the element it is for.
		/// </summary>
		public string Name
		{
			get { return _name; }
		}

		public ToolCollection Tools
		{
			get { return _tools; }
		}

		/// <summary>
		/// Writes ['name',[tools]].
		/// </summary>
		internal void WriteTo(JavaScriptWriter writer)
		{
			writer.Write("['{0}',", Name);
			Tools.WriteTo(writer);
			writer.Write("]");
		}
	}

	/// <summary>
	/// Typed collection of Toolbar objects
	/// </summary>
	public class ToolbarCollection : JavaScriptArrayCollection
	{
		public Toolbar this[int index]
		{
			get { return (Toolbar)List[index]; }
		}

		public void Add(Toolbar toolbar)
		{
			List.Add(toolbar);
		}

		/// <summary>
		/// Writes each toolbar as &lt;tools name="..."&gt; with its tools inside.
		/// </summary>
		internal virtual void WriteTo(XmlWriter writer)
		{
			foreach (Toolbar toolbar in List)
			{
				writer.WriteStartElement("tools");
				writer.WriteAttributeString("name", toolbar.Name);
				toolbar.Tools.WriteTo(writer);
				writer.WriteEndElement();
			}
		}

		internal override void WriteItem(object item, JavaScriptWriter writer)
		{
			((Toolbar)item).WriteTo(writer);
		}
	}

	/// <summary>
	/// The context menus: each Toolbar's name is the tag name of the element the menu is for.
	/// On the client each menu is ['IMG',[tools]], like a toolbar.
	/// </summary>
	public class ContextMenuCollection : ToolbarCollection
	{
		/// <summary>
		/// Writes &lt;contextMenus&gt; with one &lt;contextMenu forElement="..."&gt; per menu.
		/// </summary>
		internal override void WriteTo(XmlWriter writer)
		{
			writer.WriteStartElement("contextMenus");
			foreach (Toolbar menu in List)
			{
				writer.WriteStartElement("contextMenu");
				writer.WriteAttributeString("forElement", menu.Name);
				menu.Tools.WriteTo(writer);
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
		}
	}
}
