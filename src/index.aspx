<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="index.aspx.cs" Inherits="dalraDex.index" %>
<%@ Register Src="~/uc/header.ascx" TagName="header" TagPrefix="uc" %>
<%@ Register Src="~/uc/footer.ascx" TagName="footer" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>首页</title></head>
<body>
    <uc:header ID="header" runat="server" />
    <h3><a href="CNews.aspx?classid=4">通知公告</a></h3>
    <ul><asp:Repeater ID="rpNotes" runat="server"><ItemTemplate><li><a href="newsView.aspx?id=<%# Eval("ID") %>"><%# Eval("Title") %></a> <%# Eval("AddTime", "{0:yyyy-MM-dd}") %></li></ItemTemplate></asp:Repeater></ul>
    <h3><a href="CNews.aspx?classid=7">新闻动态</a></h3>
    <ul><asp:Repeater ID="rpNews" runat="server"><ItemTemplate><li><a href="newsView.aspx?id=<%# Eval("ID") %>"><%# Eval("Title") %></a> <%# Eval("AddTime", "{0:yyyy-MM-dd}") %></li></ItemTemplate></asp:Repeater></ul>
    <h3><a href="CPolicies.aspx">政策研究</a></h3>
    <ul><asp:Repeater ID="rpRyb" runat="server"><ItemTemplate><li><a href="newsView.aspx?id=<%# Eval("ID") %>"><%# Eval("Title") %></a> <%# Eval("AddTime", "{0:yyyy-MM-dd}") %></li></ItemTemplate></asp:Repeater></ul>
    <uc:footer ID="footer" runat="server" />
</body>
</html>
