using System.Xml;

namespace Telerik.WebControls.RadEditorUtils
{
	/// <summary>
	///		Represents a toolbar tool: the command it runs and its client type.
	/// </summary>
	public class Tool
	{
		private string _type;
		private string _commandName;

		///<summary>
		/// Initializes a new instance of the Tool class with the specified type and CommandName.
		///</summary>
		public Tool(string type, string commandName)
		{
			_type = type;
			_commandName = commandName;
		}

		/// <summary>
		/// The client type of the tool, "B" for a button.
		/// </summary>
		public string Type
		{
			get { return _type; }
			set { _type = value; }
		}

		public string CommandName
		{
			get { return _commandName; }
		}

		/// <summary>
		/// Writes the object in Xml form.
		/// </summary>
		internal virtual void WriteTo(XmlWriter writer)
		{
			WriteStartElement(writer);
			WriteEndElement(writer);
		}

		/// <summary>
		/// Writes ['type','commandName'].
		/// </summary>
		internal virtual void WriteTo(JavaScriptWriter writer)
		{
			WriteToolStart(writer);
			WriteAttribute(writer, CommandName);
			WriteToolEnd(writer);
		}

		/// <summary>
		/// Opens &lt;tool name="..." type="..."&gt;.
		/// </summary>
		protected void WriteStartElement(XmlWriter writer)
		{
			writer.WriteStartElement("tool");
			writer.WriteAttributeString("name", CommandName);
			writer.WriteAttributeString("type", Type);
		}

		protected void WriteEndElement(XmlWriter writer)
		{
			writer.WriteEndElement();
		}

		internal void WriteToolStart(JavaScriptWriter writer)
		{
			writer.Write("['{0}'", Type);
		}

		internal void WriteAttribute(JavaScriptWriter writer, string value)
		{
			writer.Write(",'{0}'", value);
		}

		internal void WriteToolEnd(JavaScriptWriter writer)
		{
			writer.Write("]");
		}
	}

	/// <summary>
	/// Typed collection of Tool objects
	/// </summary>
	public class ToolCollection : JavaScriptArrayCollection
	{
		public Tool this[int index]
		{
			get { return (Tool)List[index]; }
		}

		public void Add(Tool tool)
		{
			List.Add(tool);
		}

		/// <summary>
		/// Returns the first tool with that command name, or null.
		/// </summary>
		public Tool FindToolByCommandName(string commandName)
		{
			foreach (Tool tool in List)
			{
				if (tool.CommandName == commandName)
					return tool;
			}
			return null;
		}

		internal void WriteTo(XmlWriter writer)
		{
			foreach (Tool tool in List)
				tool.WriteTo(writer);
		}

		internal override void WriteItem(object item, JavaScriptWriter writer)
		{
			((Tool)item).WriteTo(writer);
		}
	}
}
