using System;
using System.IO;
using System.Text;
using System.Web;
using System.Xml;

namespace Telerik.WebControls.RadEditorUtils
{
	/// <summary>
	/// Which strings the localization page returns.
	/// </summary>
	public enum LocalizationType
	{
		Editor,
		Dialog
	}

	/// <summary>
	/// Builds the script that hands a language's strings to the client. The strings are read from
	/// Localization.{language}.xml beside the requested page; a language with no such file, or
	/// none at all, gets the en-US strings.
	/// </summary>
	internal class LocalizationBuilder
	{
		private const string DEFAULT_LANGUAGE = "en-US";

		private string _language;
		private LocalizationType _type;
		private string _dialogName;
		private HttpRequest _request;

		internal LocalizationBuilder(string language, LocalizationType type, string dialogName, HttpRequest request)
		{
			_language = language;
			_type = type;
			_dialogName = dialogName;
			_request = request;
		}

		private string GetFileName(string language)
		{
			return Path.Combine(Path.GetDirectoryName(_request.PhysicalPath), "Localization." + language + ".xml");
		}

		/// <summary>
		/// Editor strings give window["RadEditorLocalization"] = {'name':'text',...}; the strings of
		/// the named dialog give window["RadDialogLocalization"], empty for a dialog not in the file.
		/// </summary>
		public override string ToString()
		{
			string fileName = GetFileName(DEFAULT_LANGUAGE);
			// A name with a path separator or another character no file name holds has no file.
			if (_language != null && _language.IndexOfAny(Path.GetInvalidFileNameChars()) < 0 && File.Exists(GetFileName(_language)))
				fileName = GetFileName(_language);
			XmlDocument document = new XmlDocument();
			document.Load(fileName);

			XmlElement strings = null;
			if (_type == LocalizationType.Editor)
				strings = (XmlElement)document.DocumentElement.SelectSingleNode("editor");
			else
			{
				foreach (XmlElement dialog in document.DocumentElement.SelectNodes("dialog"))
				{
					if (dialog.GetAttribute("name") == _dialogName)
						strings = dialog;
				}
			}

			StringBuilder script = new StringBuilder();
			JavaScriptWriter writer = new JavaScriptWriter(script);
			writer.Write(_type == LocalizationType.Editor ? "window[\"RadEditorLocalization\"] = {" : "window[\"RadDialogLocalization\"] = {");
			if (strings != null)
			{
				bool first = true;
				foreach (XmlElement item in strings.SelectNodes("string"))
				{
					if (!first)
						writer.Write(",");
					writer.Write("'{0}':'{1}'", item.GetAttribute("name"), item.InnerText);
					first = false;
				}
			}
			writer.WriteLine("};");
			return script.ToString();
		}
	}
}
