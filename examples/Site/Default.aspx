<%@ Page Language="C#" %>
<%@ Register TagPrefix="rad" Namespace="Telerik.WebControls" Assembly="RadEditor" %>
<html>
<head><title>Editor</title></head>
<body>
	<form runat="server">
		<rad:RadEditor id="Editor1" runat="server" ToolsFile="~/ToolsFile.xml" />
	</form>
	<p>
		<a href="Invalid.aspx">Invalid tools file</a> |
		<a href="Template.aspx">Tools file template</a> |
		<a href="Localization.aspx?language=en-US">Editor strings</a> |
		<a href="Localization.aspx?language=en-US&amp;type=dialog&amp;dialogName=ImageManager">Image Manager strings</a>
	</p>
</body>
</html>
