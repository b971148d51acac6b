<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Logon.aspx.cs" Inherits="Logon" %>
<%@ Register Src="~/uc/footer.ascx" TagName="footer" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>管理员登录</title></head>
<body>
    <form id="form1" runat="server">
        <h2>管理员登录</h2>
        <p>用户名：<asp:TextBox ID="tbx_name" runat="server" /></p>
        <p>密&nbsp;&nbsp;码：<asp:TextBox ID="tbx_pwd" runat="server" TextMode="Password" /></p>
        <p><asp:Label ID="Message" runat="server" ForeColor="Red" /></p>
        <asp:Button ID="btn_login" runat="server" Text="登录" OnClick="btn_login_Click" />
    </form>
    <uc:footer ID="footer" runat="server" />
</body>
</html>
