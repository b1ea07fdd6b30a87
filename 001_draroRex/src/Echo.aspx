<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Echo.aspx.cs" Inherits="draroRex.Echo" %>
<html>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
