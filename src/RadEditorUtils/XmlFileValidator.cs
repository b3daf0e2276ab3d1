using System.Xml;
using Telerik.RadEditorUtils;

namespace Telerik.WebControls.RadEditorUtils
{
	/// <summary>
	/// Validates a document against a schema as soon as it is created; LastValidationFailed and
	/// LastValidationMessage give the result.
	/// </summary>
	internal abstract class XmlFileValidator : XmlDocumentValidator
	{
		protected XmlFileValidator(XmlDocument document, XmlTextReader schema)
		{
			ValidateDocument(document, schema);
		}
	}
}
