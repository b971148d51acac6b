<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CZhuanti.aspx.cs" Inherits="dalraDex.zhuanti" %>
<%@ Register Src="~/uc/ztHeader.ascx" TagName="ztHeader" TagPrefix="uc" %>
<%@ Register Src="~/uc/ztFooter.ascx" TagName="ztFooter" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>专题</title></head>
<body>
    <form id="form1" runat="server">
        <uc:ztHeader ID="ztHeader" runat="server" />
        <h3><a href="ztList.aspx?ClassId=21">专题三</a></h3>
        <ul><asp:Repeater ID="rp1" runat="server"><ItemTemplate><li><a href="ztView.aspx?id=<%# Eval("ID") %>"><%# Eval("Title") %></a> <%# Eval("AddTime", "{0:yyyy-MM-dd}") %></li></ItemTemplate></asp:Repeater></ul>
        <h3><a href="ztList.aspx?ClassId=19">专题一</a></h3>
        <ul><asp:Repeater ID="rp2" runat="server"><ItemTemplate><li><a href="ztView.aspx?id=<%# Eval("ID") %>"><%# Eval("Title") %></a> <%# Eval("AddTime", "{0:yyyy-MM-dd}") %></li></ItemTemplate></asp:Repeater></ul>
        <h3><a href="ztList.aspx?ClassId=20">专题二</a></h3>
        <ul><asp:Repeater ID="rp3" runat="server"><ItemTemplate><li><a href="ztView.aspx?id=<%# Eval("ID") %>"><%# Eval("Title") %></a> <%# Eval("AddTime", "{0:yyyy-MM-dd}") %></li></ItemTemplate></asp:Repeater></ul>
        <h3><a href="ztList.aspx?ClassId=21">专题三</a></h3>
        <ul><asp:Repeater ID="rp4" runat="server"><ItemTemplate><li><a href="ztView.aspx?id=<%# Eval("ID") %>"><%# Eval("Title") %></a> <%# Eval("AddTime", "{0:yyyy-MM-dd}") %></li></ItemTemplate></asp:Repeater></ul>
        <h3><a href="ztList.aspx?ClassId=22">专题四</a></h3>
        <ul><asp:Repeater ID="rp5" runat="server"><ItemTemplate><li><a href="ztView.aspx?id=<%# Eval("ID") %>"><%# Eval("Title") %></a> <%# Eval("AddTime", "{0:yyyy-MM-dd}") %></li></ItemTemplate></asp:Repeater></ul>
        <uc:ztFooter ID="ztFooter" runat="server" />
    </form>
</body>
</html>
