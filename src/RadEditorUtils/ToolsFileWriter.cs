/*
 * Serializes a RadEditor's settings into an XML tools-file template. The public WriteTo opens the
 * document and a single root element. It lets the editor's modules, toolbars, dialog parameters,
 * root link and context menus write themselves, then emits the plain lists through the private
 * helpers. Each list becomes a wrapper element with one child per item, so an empty list still
 * yields an empty wrapper such as <colors />.
 */
namespace Telerik.WebControls.RadEditorUtils
{
	using System;
	using System.Xml;
	using System.Collections.Specialized;

		#region ToolsFileWriter
    //------------------------------------------------------------------------------
    /// <summary>
    ///		Allows the data contained in a RadEditor to be written to an XML
    ///		file that the admin can use as a template.
    /// </summary>
	//------------------------------------------------------------------------------
	//
	internal class ToolsFileWriter
	{
		/// <summary>
		/// The editor whose collections are read here; a null editor fails at the first WriteTo
		/// call.
		/// </summary>
		private RadEditor _editor;

        internal ToolsFileWriter( RadEditor editor )
		{
			_editor = editor;
		}

		/// <summary>
		/// XmlWriter needs the document started before the root and the root closed before the
		/// document ends, so every section must sit between these calls.
		/// </summary>
		internal void WriteTo( XmlWriter writer )
		{
			writer.WriteStartDocument();

			writer.WriteStartElement( "root" );

			// writes modules info ( images, templates, snippets etc )
			_editor._modules.WriteTo( writer );

			// writes the toolbar info ( toolbar parameters, separators...etc )
			_editor._toolbars.WriteTo( writer );

			// writes the dialog parameters;
			_editor._dialogParameters.WriteTo( writer );

			// writes the rootLink info ( root folder,attributes...etc )
			_editor._rootLink.WriteTo( writer );

			// writes the contextMenu info
			_editor._contextMenus.WriteTo( writer );

			// write <colors />
			this.WriteTo(writer, _editor._colors, "colors", "color", "value");

			// write <paragraphs />
			this.WriteTo(writer, _editor._paragraphs, "paragraphs", "paragraph", "name", "value");

			// write <fontNames />
			this.WriteTo(writer, _editor._fontNames, "fontNames", "font", "name");

			// write <realFontSizes />
			this.WriteTo(writer, _editor._realFontSizes, "realFontSizes", "size", "value");

			// write <classes />
			this.WriteTo(writer, _editor._cssClasses, "classes", "class", "name", "value");

			// write <snippets />
			this.WriteTo(writer, _editor._snippets, "snippets", "snippet", "name");

			// write <languages />
			this.WriteTo(writer, _editor._languages, "languages", "language", "code", "title");

			// write <symbols />
			this.WriteSymbols(writer);

			// write <fontSizes />
			this.WriteFontSizes(writer);

			writer.WriteEndElement();

			writer.WriteEndDocument();
		}

		private void WriteSymbols(XmlWriter writer)
		{
			writer.WriteStartElement("symbols");

			for (int i=0; i<_editor._symbols.Count; i++)
			{
				writer.WriteStartElement("symbol");
				// Each item is turned to text with ToString, so the symbol's own string form
				// becomes the value attribute.
				writer.WriteAttributeString("value", _editor._symbols[i].ToString());
				writer.WriteEndElement();
			}

			writer.WriteEndElement();
		}

		private void WriteFontSizes(XmlWriter writer)
		{
			writer.WriteStartElement("fontSizes");

			for (int i=0; i<_editor._fontSizes.Count; i++)
			{
				writer.WriteStartElement("fontSize");
				writer.WriteAttributeString("value", _editor._fontSizes[i].ToString());
				writer.WriteEndElement();
			}

			writer.WriteEndElement();
		}

		/// <summary>
		/// Each string becomes an attribute on its own child, e.g. two colors give
		/// &lt;colors&gt;&lt;color value=".."/&gt;&lt;color value=".."/&gt;&lt;/colors&gt;.
		/// </summary>
		private void WriteTo(XmlWriter writer, StringCollection collection, string rootTagName, string tagName, string attribute)
		{
			writer.WriteStartElement(rootTagName);
			for (int i=0; i<collection.Count; i++)
			{
				writer.WriteStartElement(tagName);
				writer.WriteAttributeString( attribute, collection[i] );
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
		}

		private void WriteTo(XmlWriter writer, KeyValueCollection collection, string rootTagName, string tagName, string keyAttribute, string valueAttribute)
		{
			writer.WriteStartElement(rootTagName);
			for (int i=0; i<collection.Count; i++)
			{
				writer.WriteStartElement(tagName);
				
				writer.WriteAttributeString(keyAttribute, collection[i].Key);
				// Prepending "" turns a null valueAttribute into an empty string, so null and
				// empty both take the CDATA branch. Snippets pass null and get their value as
				// CDATA content, while paragraphs pass "value" and get an attribute.
				if (String.Empty != "" + valueAttribute)
					writer.WriteAttributeString(valueAttribute, collection[i].Value);
				else
					writer.WriteCData(collection[i].Value);

				writer.WriteEndElement();
			}
			writer.WriteEndElement();
		}

		private void WriteTo(XmlWriter writer, KeyValueCollection dictionary, string rootTagName, string tagName, string keyAttribute)
		{
			// Passing null sends every value into CDATA text instead of a second attribute.
			this.WriteTo (writer, dictionary, rootTagName, tagName, keyAttribute, null);
		}
	}
	#endregion
}
