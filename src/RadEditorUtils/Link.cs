using System.Xml;

namespace Telerik.WebControls.RadEditorUtils
{
	/// <summary>
	///		Represents a link of the editor's link list, with its child links.
	/// </summary>
	public class Link
	{
		private string _name;
		private string _href;
		private LinkCollection _childLinks = new LinkCollection();

		public Link(string name, string href)
		{
			_name = name;
			_href = href;
		}

		public LinkCollection ChildLinks
		{
			get { return _childLinks; }
		}

		/// <summary>
		/// Writes &lt;link name="..." href="..."&gt; with the child links inside.
		/// </summary>
		internal virtual void WriteTo(XmlWriter writer)
		{
			writer.WriteStartElement("link");
			writer.WriteAttributeString("name", _name);
			writer.WriteAttributeString("href", _href);
			for (int i=0; i<ChildLinks.Count; i++)
			{
				ChildLinks[i].WriteTo(writer);
			}
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes ['name','href',[child links]].
		/// </summary>
		internal virtual void WriteTo(JavaScriptWriter writer)
		{
			writer.Write("['{0}','{1}',", _name, _href);
			ChildLinks.WriteTo(writer);
			writer.Write("]");
		}
	}

	/// <summary>
	/// Typed collection of Link objects
	/// </summary>
	public class LinkCollection : JavaScriptArrayCollection
	{
		public Link this[int index]
		{
			get { return (Link)List[index]; }
		}

		public void Add(Link link)
		{
			List.Add(link);
		}

		internal override void WriteItem(object item, JavaScriptWriter writer)
		{
			((Link)item).WriteTo(writer);
		}
	}
}
