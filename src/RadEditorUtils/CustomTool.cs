using System.Web.UI;
using System.Xml;

namespace Telerik.WebControls.RadEditorUtils
{
	/// <summary>
	///		Represents a custom tool.
	/// </summary>
	public class CustomTool : Tool
	{
		///<summary>
		/// Initializes a new instance of the CustomTool class with the specified CommandName.
		///</summary>
		public CustomTool(string commandName) : base("CUSTOM", commandName)
		{
		}

		/// <summary>
		/// Writes the object (and descendants) in Xml form.
		/// </summary>
		/// <param name="writer">An XmlWriter used to output Xml.</param>
		internal override void WriteTo(XmlWriter writer)
		{
			// A custom tool writes only its element, with no child content.
			WriteStartElement(writer);
			WriteEndElement(writer);
		}
		
		internal override void WriteTo(JavaScriptWriter writer)
		{
			// The command name is the only attribute written for a custom tool on the client.
			WriteToolStart (writer);
			WriteAttribute (writer, CommandName);
			WriteToolEnd (writer);
		}
	}
}
