/*
 * Tests the editor control's rendering and tools file handling. They cover the client script
 * rendered from a tools file, the error output for a tools file that breaks the schema, and saving
 * a template and loading it back. They also check that the validator clears its message and that
 * the dialog parameter collections check types. Render builds an editor and renders it to a
 * string, and WriteToolsFile puts XML in a temporary file for Render to load.
 */
using System;
using System.Collections;
using System.IO;
using System.Web.UI;
using System.Xml;
using Telerik.WebControls;
using Telerik.WebControls.RadEditorUtils;
using Xunit;

namespace RadEditor.Tests
{
	public class EditorTests
	{
		/// <summary>
		/// The tools file is only read when the editor renders. The ID "Editor1" ends every window
		/// name in the script, as in X2Editor1.
		/// </summary>
		private static string Render(string toolsFile)
		{
			Telerik.WebControls.RadEditor editor = new Telerik.WebControls.RadEditor();
			editor.ID = "Editor1";
			// Tests pass full paths because a path starting with "~/" is mapped through the
			// editor's page, and this editor is on no page.
			editor.ToolsFile = toolsFile;
			StringWriter html = new StringWriter();
			editor.RenderControl(new HtmlTextWriter(html));
			return html.ToString();
		}

		private static string WriteToolsFile(string xml)
		{
			// GetTempFileName creates an empty file and returns its name, and the XML then
			// replaces that file's content.
			string fileName = Path.GetTempFileName();
			File.WriteAllText(fileName, xml);
			return fileName;
		}

		[Fact]
		public void RendersTheSettingsOfEverySectionInTheSerializersOrder()
		{
			string html = Render(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ToolsFile.xml"));

			Assert.StartsWith("<script type=\"text/javascript\">", html);
			// Single quotes inside values come out escaped, as in Reader\'s Corner. Font sizes
			// come out as bare numbers, [1,3], while the other lists are quoted.
			string[] expected = {
				"window[\"X11Editor1\"] = [['en-US','English']];",
				"window[\"X1Editor1\"] = [['Home','/',[['Help','/help',[]]]],['Reader\\'s Corner','/corner',[]]];",
				"window[\"X2Editor1\"] = [['MainToolbar',[['B','Bold'],['B','Italic'],['B','Underline'],['D','SpellCheck'],['D','AjaxSpellCheck'],['CUSTOM','InsertDate']]],['InsertToolbar',[['B','ImageManager'],['B','LinkManager']]]];",
				"window[\"X3Editor1\"] = ['Statistics'];",
				"window[\"X4Editor1\"] = ['#ff0000','#0000ff'];",
				"window[\"X5Editor1\"] = [['Heading 1','<h1>'],['Normal','<p>']];",
				"window[\"X6Editor1\"] = ['\u20ac','\u00a9'];",
				"window[\"X7Editor1\"] = ['Arial','Times New Roman'];",
				"window[\"X8Editor1\"] = [1,3];",
				"window[\"X13Editor1\"] = ['10pt','14pt'];",
				"window[\"X9Editor1\"] = [['Note','.note']];",
				"window[\"X10Editor1\"] = [['ImageManager',[['ViewPaths','~/Images'],['UploadPaths','~/Images/Upload']]]];",
				"window[\"X12Editor1\"] = [['IMG',[['B','Cut'],['B','Copy'],['B','Paste']]]];" };
			// Each line must be found at or after the position of the line before it. A missing
			// line gives -1 and fails even for the first line, because -1 is below 0. So the loop
			// checks both that every section is present and the order the serializer writes them
			// in.
			int position = 0;
			foreach (string line in expected)
			{
				int found = html.IndexOf(line, StringComparison.Ordinal);
				Assert.True(found >= position, line);
				position = found;
			}
		}

		[Fact]
		public void SpellCheckToolsKeepTheirTypeWithoutLanguages()
		{
			// This file has no languages section. A tool with no type renders as 'B', and
			// AjaxSpellCheck keeps its own type X.
			string html = Render(WriteToolsFile("<root><tools name=\"T\"><tool name=\"SpellCheck\" /><tool name=\"AjaxSpellCheck\" type=\"X\" /></tools></root>"));

			Assert.Contains("window[\"X2Editor1\"] = [['T',[['B','SpellCheck'],['X','AjaxSpellCheck']]]];", html);
		}

		[Fact]
		public void AToolsFileThatBreaksTheSchemaRendersOnlyTheError()
		{
			// The valid colors section comes first, but the unknown element still breaks the
			// schema. Render then writes only the formatted error, which names the element, and no
			// script.
			string html = Render(WriteToolsFile("<root><colors><color value=\"red\" /></colors><unknown /></root>"));

			Assert.StartsWith("<div class=\"RadEErrorMessage\">RadEditor", html);
			Assert.Contains("unknown", html);
			Assert.DoesNotContain("<script", html);
		}

		[Fact]
		public void TheSavedTemplatePassesTheSchemaAndLoadsBackToTheSameSettings()
		{
			Telerik.WebControls.RadEditor editor = new Telerik.WebControls.RadEditor();
			editor.ToolsFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ToolsFile.xml");
			string template = Path.GetTempFileName();
			// Saving loads the tools file first and then writes every setting back as XML.
			editor.SaveToolsFile(template);

			// Snippets are written as CDATA text, and custom tools keep type CUSTOM.
			Assert.Contains("<snippet name=\"Signature\"><![CDATA[<b>Regards</b>]]></snippet>", File.ReadAllText(template));
			Assert.Contains("<tool name=\"InsertDate\" type=\"CUSTOM\" />", File.ReadAllText(template));
			// Rendering the saved file must give the same script as rendering the source file, so
			// the writer and the loader must agree on every section.
			Assert.Equal(Render(editor.ToolsFile), Render(template));
		}

		[Fact]
		public void TheValidatorsMessageIsClearedOnTheNextValidCheck()
		{
			XmlDocument invalid = new XmlDocument();
			invalid.LoadXml("<root><unknown /></root>");
			// The unknown element makes this first check fail, which leaves a message on the
			// validator.
			ToolsFileValidator validator = new ToolsFileValidator(invalid);
			Assert.True(validator.LastValidationFailed);

			XmlDocument valid = new XmlDocument();
			valid.LoadXml("<root><fontSizes><fontSize value=\"2\" /></fontSizes></root>");
			Stream schema = typeof(ToolsFileValidator).Assembly.GetManifestResourceStream("Telerik.WebControls.EditorResources.SchemaEditor.xsd");

			// The same validator then checks a valid document against the schema from the
			// assembly's resources. After that success the message must be empty and not left over
			// from the earlier failure.
			Assert.True(validator.ValidateDocument(valid, new XmlTextReader(schema)));
			Assert.Equal(String.Empty, validator.LastValidationMessage);
		}

		[Fact]
		public void DialogParametersRefuseValuesOfTheWrongType()
		{
			// Through the untyped IDictionary and IList interfaces, a value of the wrong type must
			// throw ArgumentException. The dictionary refuses a single Parameter, and the
			// parameter collection refuses a string.
			Assert.Throws<ArgumentException>(() => ((IDictionary)new DialogParametersDictionary()).Add("ImageManager", new Parameter("ViewPaths", "~/")));
			Assert.Throws<ArgumentException>(() => ((IList)new ParameterCollection()).Add("ViewPaths"));
		}
	}
}
