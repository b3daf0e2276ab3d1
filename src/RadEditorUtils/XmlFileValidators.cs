/*
 * Validators for the config file and the tools file. Each pairs the given document with an
 * XmlTextReader over a schema embedded in this assembly, found through Utility.GetResourcePath,
 * and hands both to the XmlFileValidator base.
 */
namespace Telerik.WebControls.RadEditorUtils
{
	using System.Xml;
	using System.Reflection;

		#region class ConfigFileValidator
	internal class ConfigFileValidator : XmlFileValidator
	{
		private const string CONFIG_FILE_SCHEMA = "SchemaConfigFile.xsd";

		public ConfigFileValidator(XmlDocument configFile)
			:base(configFile, new XmlTextReader(Assembly.GetExecutingAssembly().GetManifestResourceStream(RadEditorUtils.Utility.GetResourcePath(CONFIG_FILE_SCHEMA))))
		{
		}
	}
    #endregion

		#region class ToolsFileValidator
	internal class ToolsFileValidator : XmlFileValidator
	{
		internal const string TOOLS_FILE_SCHEMA = "SchemaEditor.xsd";

		public ToolsFileValidator(XmlDocument toolsFile)
			: base(toolsFile, new XmlTextReader(Assembly.GetExecutingAssembly().GetManifestResourceStream(RadEditorUtils.Utility.GetResourcePath(TOOLS_FILE_SCHEMA))))
		{
		}
	}
	#endregion
}
