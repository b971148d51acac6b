<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="News.aspx.cs" Inherits="News" ValidateRequest="false" %>
<%@ Register TagPrefix="CE" Namespace="CuteEditor" Assembly="WebApp" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>新闻管理</title></head>
<body>
    <form id="form1" runat="server">
        <p><a href="News.aspx?Action=Add">新闻管理</a> | <a href="Class.aspx?Action=Add">栏目管理</a> | <a href="News.aspx?Action=LogOut">退出</a></p>
        <p>栏目：<asp:Repeater ID="rpClass" runat="server"><ItemTemplate><a href="News.aspx?Action=Add&amp;classid=<%# Eval("BigClassID") %>"><%# Eval("BigClassName") %></a> </ItemTemplate></asp:Repeater></p>
        <p>标题：<asp:TextBox ID="tbx_title" runat="server" /></p>
        <p>作者：<asp:TextBox ID="tbx_author" runat="server" /></p>
        <p>栏目：<asp:DropDownList ID="ddl_class" runat="server" /> <asp:Label ID="lbl_addtime" runat="server" Visible="false" /></p>
        <p>内容：<CE:Editor ID="Editor1" runat="server" Rows="10" Columns="80" /></p>
        <asp:Button ID="btn_value" runat="server" OnClick="btn_value_Click" /> <asp:Label ID="message" runat="server" Visible="false" ForeColor="Red" />
        <asp:GridView ID="gv_news" runat="server" AutoGenerateColumns="false" DataKeyNames="ID" OnRowDeleting="gv_news_RowDeleting">
            <Columns>
                <asp:BoundField DataField="BigClassName" HeaderText="栏目" />
                <asp:BoundField DataField="Title" HeaderText="标题" />
                <asp:BoundField DataField="ReadCishu" HeaderText="阅读次数" />
                <asp:HyperLinkField Text="编辑" DataNavigateUrlFields="ID" DataNavigateUrlFormatString="News.aspx?Action=Edit&id={0}" />
                <asp:CommandField ShowDeleteButton="true" ButtonType="Button" DeleteText="删除" />
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
