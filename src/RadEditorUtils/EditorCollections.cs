using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace Telerik.WebControls.RadEditorUtils
{
	/// <summary>
	/// Typed collection of string pairs, such as a paragraph's name and its tag.
	/// </summary>
	public class KeyValueCollection : CollectionBase
	{
		public KeyValuePair<string, string> this[int index]
		{
			get { return (KeyValuePair<string, string>)List[index]; }
		}

		public void Add(string key, string value)
		{
			List.Add(new KeyValuePair<string, string>(key, value));
		}
	}

	/// <summary>
	/// The names of the editor modules to load.
	/// </summary>
	public class ModuleCollection : JavaScriptArrayCollection
	{
		public void Add(string moduleName)
		{
			List.Add(moduleName);
		}

		/// <summary>
		/// Writes &lt;modules&gt; with one &lt;module name="..." /&gt; per module.
		/// </summary>
		internal void WriteTo(XmlWriter writer)
		{
			writer.WriteStartElement("modules");
			foreach (string moduleName in List)
			{
				writer.WriteStartElement("module");
				writer.WriteAttributeString("name", moduleName);
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
		}
	}

	/// <summary>
	/// The characters of the editor's symbol list.
	/// </summary>
	public class SymbolCollection : JavaScriptArrayCollection
	{
		public char this[int index]
		{
			get { return (char)List[index]; }
		}

		public void Add(char symbol)
		{
			List.Add(symbol);
		}
	}

	/// <summary>
	/// The sizes of the editor's font size list; on the client they are numbers, e.g. [1,3].
	/// </summary>
	public class FontSizeCollection : JavaScriptArrayCollection
	{
		public int this[int index]
		{
			get { return (int)List[index]; }
		}

		public void Add(int fontSize)
		{
			List.Add(fontSize);
		}

		internal override void WriteItem(object item, JavaScriptWriter writer)
		{
			writer.Write(item.ToString());
		}
	}
}
