<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CcompanyView.aspx.cs" Inherits="dalraDex.companyView" %>
<%@ Register Src="~/uc/header.ascx" TagName="header" TagPrefix="uc" %>
<%@ Register Src="~/uc/footer.ascx" TagName="footer" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>文章</title></head>
<body>
    <uc:header ID="header" runat="server" />
    <h2><asp:Label ID="lbTitle" runat="server" /></h2>
    <div><asp:Label ID="lbContent" runat="server" /></div>
    <uc:footer ID="footer" runat="server" />
</body>
</html>
