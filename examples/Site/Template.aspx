<%@ Page Language="C#" %>
<%@ Register TagPrefix="rad" Namespace="Telerik.WebControls" Assembly="RadEditor" %>
<script runat="server">
	private void Page_Load(object sender, EventArgs e)
	{
		Editor1.SaveToolsFile(Server.MapPath("~/ToolsFileTemplate.xml"));
	}
</script>
<html>
<head><title>Tools file template</title></head>
<body>
	<rad:RadEditor id="Editor1" runat="server" ToolsFile="~/ToolsFile.xml" Visible="false" />
	<p>The editor's settings are written to <a href="ToolsFileTemplate.xml">ToolsFileTemplate.xml</a>.</p>
</body>
</html>
