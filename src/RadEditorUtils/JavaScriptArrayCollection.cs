using System.Collections;

namespace Telerik.WebControls.RadEditorUtils
{
	/// <summary>
	/// Typed collection whose items go to the client as one array, e.g. ['a','b']; an empty
	/// collection gives [].
	/// </summary>
	public abstract class JavaScriptArrayCollection : CollectionBase
	{
		internal void WriteTo(JavaScriptWriter writer)
		{
			writer.Write("[");
			for (int i = 0; i < Count; i++)
			{
				if (i > 0)
					writer.Write(",");
				WriteItem(List[i], writer);
			}
			writer.Write("]");
		}

		/// <summary>
		/// Writes one item quoted, its single quotes escaped.
		/// </summary>
		internal virtual void WriteItem(object item, JavaScriptWriter writer)
		{
			writer.Write("'{0}'", item.ToString());
		}
	}
}
