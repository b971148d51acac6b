<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="CCustomer.aspx.cs" Inherits="dalraDex.Customer" %>
<%@ Register Src="~/uc/header.ascx" TagName="header" TagPrefix="uc" %>
<%@ Register Src="~/uc/footer.ascx" TagName="footer" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>客户服务</title></head>
<body>
    <uc:header ID="header" runat="server" />
    <h2>客户服务</h2>
    <p>欢迎垂询。如有任何问题，请与我们联系，我们将竭诚为您服务。</p>
    <uc:footer ID="footer" runat="server" />
</body>
</html>
