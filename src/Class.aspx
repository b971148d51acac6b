<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Class.aspx.cs" Inherits="_Class" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>栏目管理</title></head>
<body>
    <form id="form1" runat="server">
        <p><a href="News.aspx?Action=Add">新闻管理</a> | <a href="Class.aspx?Action=Add">栏目管理</a> | <a href="Class.aspx?Action=Logout">退出</a></p>
        <p>栏目名称：<asp:TextBox ID="tbx_class" runat="server" />
            <asp:RequiredFieldValidator ID="rfv_class" runat="server" ControlToValidate="tbx_class" ErrorMessage="请输入栏目名称" ForeColor="Red" /></p>
        <p>栏目链接：<asp:TextBox ID="tbx_url" runat="server" /></p>
        <asp:Button ID="btn_value" runat="server" OnClick="btn_value_Click" /> <asp:Label ID="message" runat="server" Visible="false" ForeColor="Red" />
        <asp:GridView ID="gv_class" runat="server" AutoGenerateColumns="false" DataKeyNames="BigClassID" OnRowDeleting="gv_class_RowDeleting">
            <Columns>
                <asp:BoundField DataField="BigClassName" HeaderText="栏目名称" />
                <asp:BoundField DataField="BigClassURL" HeaderText="栏目链接" />
                <asp:HyperLinkField Text="编辑" DataNavigateUrlFields="BigClassID" DataNavigateUrlFormatString="Class.aspx?Action=Edit&id={0}" />
                <asp:CommandField ShowDeleteButton="true" ButtonType="Button" DeleteText="删除" />
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
