<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ztFooter.ascx.cs" Inherits="dalraDex.uc.ztFooter" %>
<div class="footer"><hr /><a href="CZhuanti.aspx">专题首页</a> | 版权所有 &copy; 本公司</div>
