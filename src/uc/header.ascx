<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="header.ascx.cs" Inherits="WebApp.uc.header" %>
<div class="header">
    <h1>公司网站</h1>
    <a href="index.aspx">首页</a> | <a href="CNews.aspx?classid=4">通知公告</a> | <a href="CNews.aspx?classid=7">新闻动态</a> |
    <a href="CPolicies.aspx">政策研究</a> | <a href="CZhuanti.aspx">专题</a> | <a href="CCustomer.aspx">客户服务</a> | <a href="Logon.aspx">登录</a>
    <hr />
</div>
