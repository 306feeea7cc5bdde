<%@ Page Language="C#" MasterPageFile="~/BookShop.Master" AutoEventWireup="true" Inherits="Shoping.user.Login" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    用户名：<asp:TextBox ID="tbUserName" runat="server" /><br />
    密码：<asp:TextBox ID="tbPassword" runat="server" TextMode="Password" /><br />
    <asp:Button ID="btLogin" runat="server" Text="登录" OnClick="btLogin_Click" />
</asp:Content>
