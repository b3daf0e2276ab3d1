/*
 * Appends script text to a caller-owned StringBuilder. Only the formatting overload escapes single
 * quotes in its string arguments; Write(string) and WriteLine append text unchanged.
 */
using System;
using System.Text;

namespace Telerik.WebControls.RadEditorUtils
{
	/// <summary>
	/// Appends client-side script text, escaping single quotes in string arguments.
	/// </summary>
	internal class JavaScriptWriter
	{
		private StringBuilder _writer;

		internal JavaScriptWriter(StringBuilder writer)
		{
			_writer = writer;
		}
		
		internal void Write(string value)
		{
			_writer.Append(value);
		}
		
		/// <summary>
		/// Escapes in place, so an array passed by the caller is modified. For example, it's
		/// becomes it\'s, and non-string arguments are left as they are.
		/// </summary>
		internal void Write(string format, params object[] args)
		{
			for (int i = 0; i < args.Length; i++)
			{
				if (args[i] != null && args[i] is string)
				{
					args[i] = ((string)args[i]).Replace("'", @"\'");
				}
			}
			_writer.AppendFormat(format, args);
		}
		
		internal void WriteLine(string value)
		{
			_writer.Append(value + Environment.NewLine);
		}
		
	}
}
