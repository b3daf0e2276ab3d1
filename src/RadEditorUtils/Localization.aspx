<%@ Page Language="C#" AutoEventWireup="false" ContentType="text/javascript" Inherits="Telerik.WebControls.RadEditorUtils.Localization" %><asp:Literal id="ltScriptHolder" runat="server" />
