<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shoping.admin.leftmenu" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>菜单</title></head>
<body>
    <form id="form1" runat="server">
        <a href="links/links.aspx" target="main">友情链接</a><br />
        <a href="product/classes.aspx" target="main">图书分类</a><br />
        <a href="product/addClass.aspx" target="main">添加分类</a><br />
        <a href="product/product.aspx" target="main">图书管理</a><br />
        <a href="product/addProduct.aspx" target="main">添加图书</a><br />
        <a href="order/order.aspx" target="main">订单管理</a><br />
        <a href="user/userList.aspx" target="main">用户管理</a><br />
        <a href="logout.aspx" target="_top">退出</a>
    </form>
</body>
</html>
