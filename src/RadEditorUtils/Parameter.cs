using System;
using System.Xml;

namespace Telerik.WebControls.RadEditorUtils
{
	/// <summary>
	/// A named value passed to one of the editor's dialogs.
	/// </summary>
	[Serializable]
	public class Parameter
	{
		private string _name;
		private string _value;

		public Parameter(string name, string value)
		{
			_name = name;
			_value = value;
		}

		/// <summary>
		/// Writes &lt;parameter name="..." value="..." /&gt;.
		/// </summary>
		internal void WriteTo(XmlWriter writer)
		{
			writer.WriteStartElement("parameter");
			writer.WriteAttributeString("name", _name);
			writer.WriteAttributeString("value", _value);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes ['name','value'].
		/// </summary>
		internal void WriteTo(JavaScriptWriter writer)
		{
			writer.Write("['{0}','{1}']", _name, _value);
		}
	}
}
