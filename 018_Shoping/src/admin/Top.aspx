<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shoping.admin.Top" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>后台管理</title></head>
<body>
    <form id="form1" runat="server">
        <h2>网上书店后台管理</h2>
    </form>
</body>
</html>
