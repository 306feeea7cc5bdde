<%@ Page Language="C#" MasterPageFile="~/BookShop.Master" AutoEventWireup="true" Inherits="Shoping.BookInfo" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Image ID="imgProduct" runat="server" Width="120" /><br />
    书名：<asp:Label ID="lbName" runat="server" /><br />
    价格：<asp:Label ID="lbPrice" runat="server" /> 元<br />
    上架时间：<asp:Label ID="lbTime" runat="server" /><br />
    简介：<asp:Label ID="lbContent" runat="server" /><br />
    <asp:Button ID="btnBuy" runat="server" Text="购买" OnClick="btnBuy_Click" />
</asp:Content>
