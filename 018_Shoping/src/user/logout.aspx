<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shoping.user.logout" %>
<!DOCTYPE html>
<html>
<head><title>退出</title></head>
<body>
    <form id="form1" runat="server">已退出。</form>
</body>
</html>
