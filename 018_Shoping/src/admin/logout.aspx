<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shoping.admin.logout" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>退出</title></head>
<body>
    <form id="form1" runat="server">
        已退出。<a href="login.aspx">重新登录</a>
    </form>
</body>
</html>
