<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ztList.aspx.cs" Inherits="dalraDex.ztList" %>
<%@ Register Src="~/uc/ztHeader.ascx" TagName="ztHeader" TagPrefix="uc" %>
<%@ Register Src="~/uc/ztFooter.ascx" TagName="ztFooter" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>专题列表</title></head>
<body>
    <form id="form1" runat="server">
        <uc:ztHeader ID="ztHeader" runat="server" />
        <ul><asp:Repeater ID="rp1" runat="server"><ItemTemplate><li><a href="ztView.aspx?id=<%# Eval("ID") %>"><%# Eval("Title") %></a> <%# Eval("AddTime", "{0:yyyy-MM-dd}") %></li></ItemTemplate></asp:Repeater></ul>
        <uc:ztFooter ID="ztFooter" runat="server" />
    </form>
</body>
</html>
