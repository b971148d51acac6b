<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CPolicies.aspx.cs" Inherits="dalraDex.Policies" %>
<%@ Register Src="~/uc/header.ascx" TagName="header" TagPrefix="uc" %>
<%@ Register Src="~/uc/footer.ascx" TagName="footer" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>政策研究</title></head>
<body>
    <uc:header ID="header" runat="server" />
    <h3>政策研究</h3>
    <ul><asp:Repeater ID="rpNews" runat="server"><ItemTemplate><li><a href="CcompanyView.aspx?id=<%# Eval("ID") %>"><%# Eval("Title") %></a> <%# Eval("AddTime", "{0:yyyy-MM-dd}") %></li></ItemTemplate></asp:Repeater></ul>
    <uc:footer ID="footer" runat="server" />
</body>
</html>
