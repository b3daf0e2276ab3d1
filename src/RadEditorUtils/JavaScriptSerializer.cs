/*
 * Turns the editor's configuration lists into script assignments, one per list. Each assignment
 * targets a window property whose name joins a fixed prefix with the editor's client ID, so the
 * names differ per editor instance. WriteTo creates one JavaScriptWriter over the caller's buffer
 * and calls the per-list writers in a fixed order. Each writer emits the name, " = ", the list's
 * value, and ";" with a newline. Simple lists go through the two private Write overloads, while
 * richer objects serialize themselves through their own WriteTo(JavaScriptWriter).
 */
using System;
using System.Text;
using System.Collections.Specialized;

namespace Telerik.WebControls.RadEditorUtils
{
	/// <summary>
	/// Writes the editor's settings as client-side script variables.
	/// </summary>
	internal class JavaScriptSerializer
	{
		private RadEditor _editor;
		
		internal JavaScriptSerializer(RadEditor editor)
		{
			_editor = editor;
		}
		
		/// <summary>
		/// Each property recomputes its name from the current ClientID on every read.
		/// </summary>
		internal string LinksClientName { get { return ConvertClientName("X1"); } }
		internal string ToolbarsClientName { get { return ConvertClientName("X2"); } }
		internal string ModulesClientName { get { return ConvertClientName("X3"); } }
		internal string ColorsClientName { get { return ConvertClientName("X4"); } }
		internal string ParagraphsClientName { get { return ConvertClientName("X5"); } }
		internal string SymbolsClientName { get { return ConvertClientName("X6"); } }
		internal string FontNamesClientName { get { return ConvertClientName("X7"); } }
		internal string FontSizesClientName { get { return ConvertClientName("X8"); } }
		internal string RealFontSizesClientName { get { return ConvertClientName("X13"); } }
		internal string CssClassesClientName { get { return ConvertClientName("X9"); } }
		internal string DialogParametersClientName { get { return ConvertClientName("X10"); } }
		internal string LanguagesClientName { get { return ConvertClientName("X11"); } }
		internal string ContextMenusClientName { get { return ConvertClientName("X12"); } }

		/// <summary>
		/// Builds a bracket-indexed window property: prefix X2 with client ID Editor1 gives
		/// window["X2Editor1"].
		/// </summary>
		private string ConvertClientName(string clientNamePrefix)
		{
			return string.Format("window[\"{0}{1}\"]",
				clientNamePrefix, _editor.ClientID);
		}

		/// <summary>
		/// The order is fixed, and WriteLanguages, which can change tool types on the editor's
		/// Toolbars, runs before WriteToolbars.
		/// </summary>
		internal void WriteTo(StringBuilder textWriter)
		{
			JavaScriptWriter writer = new JavaScriptWriter(textWriter);
			WriteLanguages(LanguagesClientName, writer);
			WriteLinks(LinksClientName, writer);
			WriteToolbars(ToolbarsClientName, writer);
			WriteModules(ModulesClientName, writer);
			WriteColors(ColorsClientName, writer);
			WriteParagraphs(ParagraphsClientName, writer);
			WriteSymbols(SymbolsClientName, writer);
			WriteFontNames(FontNamesClientName, writer);
			WriteFontSizes(FontSizesClientName, writer);
			WriteRealFontSizes(RealFontSizesClientName, writer);
			WriteClasses(CssClassesClientName, writer);
			WriteDialogParameters(DialogParametersClientName, writer);
			WriteContextMenus(ContextMenusClientName, writer);
		}

		private void WriteLinks(string variableName, JavaScriptWriter writer)
		{
			// The variable name holds only double quotes, so passing it through the escaping
			// overload leaves it unchanged.
			writer.Write("{0} = ", variableName);
			_editor._rootLink.WriteTo(writer);
			writer.WriteLine(";");
		}
		
		private void WriteToolbars(string variableName, JavaScriptWriter writer)
		{
			writer.Write("{0} = ", variableName);
			_editor._toolbars.WriteTo(writer);
			writer.WriteLine(";");
		}

		private void WriteModules(string variableName, JavaScriptWriter writer)
		{
			writer.Write("{0} = ", variableName);
			_editor._modules.WriteTo(writer);
			writer.WriteLine(";");
		}

		private void WriteColors(string variableName, JavaScriptWriter writer)
		{
			writer.Write("{0} = ", variableName);
			// Colors, paragraphs, font names, real font sizes, CSS classes and languages use this
			// class's Write overloads, picked by the field's static type. The other lists write
			// themselves.
			Write(_editor._colors, writer);
			writer.WriteLine(";");
		}

		private void WriteParagraphs(string variableName, JavaScriptWriter writer)
		{
			writer.Write("{0} = ", variableName);
			Write(_editor._paragraphs, writer);
			writer.WriteLine(";");
		}

		private void WriteSymbols(string variableName, JavaScriptWriter writer)
		{
			writer.Write("{0} = ", variableName);
			_editor._symbols.WriteTo(writer);
			writer.WriteLine(";");
		}

		private void WriteFontNames(string variableName, JavaScriptWriter writer)
		{
			writer.Write("{0} = ", variableName);
			Write(_editor._fontNames, writer);
			writer.WriteLine(";");
		}
		
		private void WriteFontSizes(string variableName, JavaScriptWriter writer)
		{
			writer.Write("{0} = ", variableName);
			_editor._fontSizes.WriteTo(writer);
			writer.WriteLine(";");
		}

		private void WriteRealFontSizes(string variableName, JavaScriptWriter writer)
		{
			writer.Write("{0} = ", variableName);
			Write(_editor._realFontSizes, writer);
			writer.WriteLine(";");
		}

		private void WriteClasses(string variableName, JavaScriptWriter writer)
		{
			writer.Write("{0} = ", variableName);
			Write(_editor._cssClasses, writer);
			writer.WriteLine(";");
		}
		
		private void WriteSnippets(string variableName, JavaScriptWriter writer)
		{
		}
		
		private void WriteDialogParameters(string variableName, JavaScriptWriter writer)
		{
			writer.Write("{0} = ", variableName);
			_editor._dialogParameters.WriteTo(writer);
			writer.WriteLine(";");
		}

		private void WriteLanguages(string variableName, JavaScriptWriter writer)
		{
			writer.Write("{0} = ", variableName);
			// When at least one language is configured, every toolbar's AjaxSpellCheck and
			// SpellCheck tools get Type "D" if they are present. With no languages, the tools keep
			// their current type.
			if (_editor.Languages.Count > 0)
			{
				foreach (Toolbar toolbar in _editor.Toolbars)
				{
					Tool tool = toolbar.Tools.FindToolByCommandName("AjaxSpellCheck");
					if (tool != null)
						tool.Type = "D";

					tool = toolbar.Tools.FindToolByCommandName("SpellCheck");
					if (tool != null)
						tool.Type = "D";
				}
			}
			Write(_editor._languages, writer);
			writer.WriteLine(";");
		}

		private void WriteContextMenus(string variableName, JavaScriptWriter writer)
		{
			writer.Write("{0} = ", variableName);
			_editor._contextMenus.WriteTo(writer);
			writer.WriteLine(";");
		}
		
		
		/// <summary>
		/// Writes a quoted array: a and it's become ['a','it\'s'], and an empty collection gives
		/// [].
		/// </summary>
		private void Write (StringCollection collection, JavaScriptWriter writer)
		{
			writer.Write("[");
			for (int i = 0; i < collection.Count; i++)
			{
				if (i > 0)
					writer.Write(",");
				writer.Write("'{0}'", collection[i]);
			}
			writer.Write("]");
		}
		
		/// <summary>
		/// Writes an array of two-element arrays: key k with value v gives [['k','v']], and an
		/// empty collection gives []. String keys and values are quote-escaped.
		/// </summary>
		private void Write(KeyValueCollection collection, JavaScriptWriter writer)
		{
			writer.Write("[");
			bool needsSeparator = false;
			for (int i = 0; i < collection.Count; i++)
			{
				if (needsSeparator)
					writer.Write(",");
				writer.Write("['{0}','{1}']", collection[i].Key, collection[i].Value);
				needsSeparator = true;
			}
			writer.Write("]");
		}
		
	}
}
