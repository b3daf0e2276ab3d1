using System;
using System.Collections.Specialized;
using System.Text;
using System.Web.UI;
using System.Xml;
using Telerik.WebControls.RadEditorUtils;

namespace Telerik.WebControls
{
	/// <summary>
	/// The HTML editor server control. Its settings come from its tools file and go to the client
	/// as script.
	/// </summary>
	public class RadEditor : RadControl
	{
		internal LinkTree _rootLink = new LinkTree();
		internal ToolbarCollection _toolbars = new ToolbarCollection();
		internal ModuleCollection _modules = new ModuleCollection();
		internal ContextMenuCollection _contextMenus = new ContextMenuCollection();
		internal DialogParametersDictionary _dialogParameters = new DialogParametersDictionary();
		internal StringCollection _colors = new StringCollection();
		internal StringCollection _fontNames = new StringCollection();
		internal StringCollection _realFontSizes = new StringCollection();
		internal KeyValueCollection _paragraphs = new KeyValueCollection();
		internal KeyValueCollection _cssClasses = new KeyValueCollection();
		internal KeyValueCollection _snippets = new KeyValueCollection();
		internal KeyValueCollection _languages = new KeyValueCollection();
		internal SymbolCollection _symbols = new SymbolCollection();
		internal FontSizeCollection _fontSizes = new FontSizeCollection();

		private string _toolsFile = String.Empty;
		private bool _toolsFileLoaded;
		private string _toolsFileError;

		public ToolbarCollection Toolbars
		{
			get { return _toolbars; }
		}

		/// <summary>
		/// The spell-check languages, code and title.
		/// </summary>
		public KeyValueCollection Languages
		{
			get { return _languages; }
		}

		/// <summary>
		/// The tools file that holds the editor's settings, e.g. "~/ToolsFile.xml"; "~/" paths are
		/// mapped through the page. It is read once, when the editor first needs its settings.
		/// </summary>
		public string ToolsFile
		{
			get { return _toolsFile; }
			set { _toolsFile = value; }
		}

		/// <summary>
		/// Writes the editor's settings to an XML file that the admin can use as a template.
		/// </summary>
		public void SaveToolsFile(string fileName)
		{
			EnsureToolsFileLoaded();
			using (XmlTextWriter writer = new XmlTextWriter(fileName, Encoding.UTF8))
			{
				writer.Formatting = Formatting.Indented;
				new ToolsFileWriter(this).WriteTo(writer);
			}
		}

		/// <summary>
		/// Renders the client settings script, or in its place the error of a tools file that
		/// breaks the schema.
		/// </summary>
		protected override void Render(HtmlTextWriter writer)
		{
			EnsureToolsFileLoaded();
			if (_toolsFileError != null)
			{
				writer.Write(Utility.FormatErrorMessage(_toolsFileError, false));
				return;
			}
			StringBuilder script = new StringBuilder();
			new JavaScriptSerializer(this).WriteTo(script);
			writer.Write(Utility.GetScriptTag(script.ToString()));
		}

		private void EnsureToolsFileLoaded()
		{
			if (_toolsFileLoaded || _toolsFile == String.Empty)
				return;
			_toolsFileLoaded = true;

			XmlDocument toolsFile = new XmlDocument();
			toolsFile.Load(_toolsFile.StartsWith("~/") ? Page.MapPath(_toolsFile) : _toolsFile);
			ToolsFileValidator validator = new ToolsFileValidator(toolsFile);
			if (validator.LastValidationFailed)
			{
				_toolsFileError = validator.LastValidationMessage;
				return;
			}

			foreach (XmlElement section in toolsFile.DocumentElement.SelectNodes("*"))
			{
				switch (section.Name)
				{
					case "modules":
						foreach (XmlElement module in section.SelectNodes("*"))
							_modules.Add(module.GetAttribute("name"));
						break;
					case "tools":
						_toolbars.Add(ReadTools(new Toolbar(section.GetAttribute("name")), section));
						break;
					case "contextMenus":
						foreach (XmlElement menu in section.SelectNodes("*"))
							_contextMenus.Add(ReadTools(new Toolbar(menu.GetAttribute("forElement")), menu));
						break;
					case "dialogParameters":
						foreach (XmlElement dialog in section.SelectNodes("*"))
						{
							ParameterCollection parameters = new ParameterCollection();
							foreach (XmlElement parameter in dialog.SelectNodes("*"))
								parameters.Add(new Parameter(parameter.GetAttribute("name"), parameter.GetAttribute("value")));
							_dialogParameters.Add(dialog.GetAttribute("name"), parameters);
						}
						break;
					case "links":
						ReadLinks(_rootLink, section);
						break;
					case "colors":
						ReadStrings(_colors, section, "value");
						break;
					case "fontNames":
						ReadStrings(_fontNames, section, "name");
						break;
					case "realFontSizes":
						ReadStrings(_realFontSizes, section, "value");
						break;
					case "paragraphs":
						ReadPairs(_paragraphs, section, "name", "value");
						break;
					case "classes":
						ReadPairs(_cssClasses, section, "name", "value");
						break;
					case "snippets":
						ReadPairs(_snippets, section, "name", null);
						break;
					case "languages":
						ReadPairs(_languages, section, "code", "title");
						break;
					case "symbols":
						foreach (XmlElement symbol in section.SelectNodes("*"))
							_symbols.Add(symbol.GetAttribute("value")[0]);
						break;
					case "fontSizes":
						foreach (XmlElement fontSize in section.SelectNodes("*"))
							_fontSizes.Add(int.Parse(fontSize.GetAttribute("value")));
						break;
				}
			}
		}

		/// <summary>
		/// A tool with no type is a button ("B"); type "CUSTOM" makes a CustomTool.
		/// </summary>
		private static Toolbar ReadTools(Toolbar toolbar, XmlElement element)
		{
			foreach (XmlElement tool in element.SelectNodes("*"))
			{
				string type = tool.GetAttribute("type");
				if (type == "CUSTOM")
					toolbar.Tools.Add(new CustomTool(tool.GetAttribute("name")));
				else
					toolbar.Tools.Add(new Tool(type == String.Empty ? "B" : type, tool.GetAttribute("name")));
			}
			return toolbar;
		}

		private static void ReadLinks(Link parent, XmlElement element)
		{
			foreach (XmlElement child in element.SelectNodes("*"))
			{
				Link link = new Link(child.GetAttribute("name"), child.GetAttribute("href"));
				ReadLinks(link, child);
				parent.ChildLinks.Add(link);
			}
		}

		private static void ReadStrings(StringCollection strings, XmlElement section, string attribute)
		{
			foreach (XmlElement item in section.SelectNodes("*"))
				strings.Add(item.GetAttribute(attribute));
		}

		/// <summary>
		/// With no value attribute the element's text is the value, as for snippets.
		/// </summary>
		private static void ReadPairs(KeyValueCollection pairs, XmlElement section, string keyAttribute, string valueAttribute)
		{
			foreach (XmlElement item in section.SelectNodes("*"))
				pairs.Add(item.GetAttribute(keyAttribute), valueAttribute == null ? item.InnerText : item.GetAttribute(valueAttribute));
		}
	}
}
