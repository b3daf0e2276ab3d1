<%@ Page Language="C#" %>
<%@ Register TagPrefix="rad" Namespace="Telerik.WebControls" Assembly="RadEditor" %>
<html>
<head><title>Invalid tools file</title></head>
<body>
	<rad:RadEditor id="Editor1" runat="server" ToolsFile="~/InvalidToolsFile.xml" />
</body>
</html>
