<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="newsView.aspx.cs" Inherits="dalraDex.newsView" %>
<%@ Register Src="~/uc/header.ascx" TagName="header" TagPrefix="uc" %>
<%@ Register Src="~/uc/footer.ascx" TagName="footer" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>新闻</title></head>
<body>
    <uc:header ID="header" runat="server" />
    <h2><asp:Label ID="lbTitle" runat="server" /></h2>
    <p>作者：<asp:Label ID="lbAuthor" runat="server" /> 时间：<asp:Label ID="lbDate" runat="server" /></p>
    <div><asp:Label ID="lbContent" runat="server" /></div>
    <uc:footer ID="footer" runat="server" />
</body>
</html>
