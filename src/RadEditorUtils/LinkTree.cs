using System.Web.UI;
using System.Xml;

namespace Telerik.WebControls.RadEditorUtils
{
	/// <summary>
	///		Represents the LinkTree class.
	/// </summary>
	public class LinkTree : Link
	{

		///<summary>
		///	Initializes a new instance of the LinkTree class as the root link.
		///</summary>
		public LinkTree() : base("Root", "Root")
		{
		}

		internal override void WriteTo(XmlWriter writer)
		{
			writer.WriteStartElement("links");
			
			for (int i=0; i<ChildLinks.Count; i++)
			{
				ChildLinks[i].WriteTo(writer);
			}
			
			writer.WriteEndElement();
		}

		/// <summary>
		/// The root node writes only its children, so the client receives the list of top-level
		/// links without a "Root" entry.
		/// </summary>
		internal override void WriteTo(JavaScriptWriter writer)
		{
			ChildLinks.WriteTo(writer);
		}
	}
}
