<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shoping.admin.Main" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>后台管理</title></head>
<body>
    <form id="form1" runat="server">
        欢迎使用网上书店后台管理。
    </form>
</body>
</html>
