<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="footer.ascx.cs" Inherits="WebApp.uc.footer" %>
<div class="footer"><hr />版权所有 &copy; 本公司</div>
