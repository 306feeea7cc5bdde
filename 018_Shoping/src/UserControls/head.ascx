<%@ Control Language="C#" AutoEventWireup="true" Inherits="Shoping.UserControls.head" %>
<div>
    <asp:HyperLink runat="server" NavigateUrl="~/Default.aspx">首页</asp:HyperLink> |
    <asp:HyperLink runat="server" NavigateUrl="~/user/Login.aspx">登录</asp:HyperLink> |
    <asp:HyperLink runat="server" NavigateUrl="~/user/Registration.aspx">注册</asp:HyperLink> |
    <asp:HyperLink runat="server" NavigateUrl="~/order/shopingcart.aspx">购物车</asp:HyperLink> |
    <asp:HyperLink runat="server" NavigateUrl="~/user/index.aspx">用户中心</asp:HyperLink>
</div>
