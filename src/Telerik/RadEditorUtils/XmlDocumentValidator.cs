using System;
using System.Xml;
using System.Xml.Schema;

namespace Telerik.RadEditorUtils
{
  internal class XmlDocumentValidator
  {
    protected string validationMessage = String.Empty;

    internal XmlDocumentValidator()
    {
    }

    internal bool ValidateDocument(
          XmlDocument xmlDoc,
          XmlTextReader xsdDoc)
    {
      // Clears the previous result first so an earlier failure does not make this check report
      // invalid.
      ClearValidationResult();
      XmlSchemaCollection schema = new XmlSchemaCollection();
      schema.Add(String.Empty, xsdDoc);

      XmlTextReader reader = new XmlTextReader(new System.IO.StringReader(xmlDoc.OuterXml));
      // With no resolver, external entities and DTDs are not fetched while reading. The
      // validating reader gets a resolver that holds nothing and has no fallback: it fetches
      // nothing either, and Mono reports every document invalid when this one is null.
      reader.XmlResolver = null;
      XmlValidatingReader documentToValidate = new
            XmlValidatingReader(reader);
      documentToValidate.XmlResolver = new System.Xml.Resolvers.XmlPreloadedResolver(System.Xml.Resolvers.XmlKnownDtds.None);
      documentToValidate.Schemas.Add(schema);
      documentToValidate.ValidationEventHandler +=
            new ValidationEventHandler(ValidationErrorHandler);

      while (documentToValidate.Read());
      documentToValidate.Close();

      return !LastValidationFailed;
    }

    public string LastValidationMessage
    {
      get
      {
        return validationMessage;
      }
    }

    public bool LastValidationFailed
    {
      get
      {
        // Failure is inferred only from a non-empty message, so a validation error always sets
        // this to args.Message.
        return (validationMessage != String.Empty);
      }
    }

    private void ValidationErrorHandler(object sender,
          ValidationEventArgs args)
    {
      // Each error overwrites the previous one, so only the last error of a check is kept.
      if (args.Severity == XmlSeverityType.Error)
        validationMessage = args.Message;
    }

    private void ClearValidationResult()
    {
      validationMessage = String.Empty;
    }
  }


}
