<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CNews.aspx.cs" Inherits="dalraDex.News" %>
<%@ Register Src="~/uc/header.ascx" TagName="header" TagPrefix="uc" %>
<%@ Register Src="~/uc/footer.ascx" TagName="footer" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>新闻列表</title></head>
<body>
    <uc:header ID="header" runat="server" />
    <h3><asp:Label ID="lbClassName" runat="server" /></h3>
    <ul><asp:Repeater ID="rpNews" runat="server"><ItemTemplate><li><a href="newsView.aspx?id=<%# Eval("ID") %>"><%# Eval("Title") %></a> <%# Eval("AddTime", "{0:yyyy-MM-dd}") %></li></ItemTemplate></asp:Repeater></ul>
    <uc:footer ID="footer" runat="server" />
</body>
</html>
