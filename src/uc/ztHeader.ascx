<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ztHeader.ascx.cs" Inherits="dalraDex.uc.ztHeader" %>
<div class="header">
    <h1>专题</h1>
    <a href="CZhuanti.aspx">专题首页</a> | <a href="ztList.aspx?ClassId=19">专题一</a> | <a href="ztList.aspx?ClassId=20">专题二</a> |
    <a href="ztList.aspx?ClassId=21">专题三</a> | <a href="ztList.aspx?ClassId=22">专题四</a> | <a href="index.aspx">网站首页</a>
    <hr />
</div>
