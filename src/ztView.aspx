<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ztView.aspx.cs" Inherits="dalraDex.ztView" %>
<%@ Register Src="~/uc/ztHeader.ascx" TagName="ztHeader" TagPrefix="uc" %>
<%@ Register Src="~/uc/ztFooter.ascx" TagName="ztFooter" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>专题文章</title></head>
<body>
    <form id="form1" runat="server">
        <uc:ztHeader ID="ztHeader" runat="server" />
        <h2><asp:Label ID="lbTitle" runat="server" /></h2>
        <p>作者：<asp:Label ID="lbAuthor" runat="server" /> 时间：<asp:Label ID="lbDate" runat="server" /></p>
        <div><asp:Label ID="lbContent" runat="server" /></div>
        <uc:ztFooter ID="ztFooter" runat="server" />
    </form>
</body>
</html>
