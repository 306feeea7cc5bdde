<%@ Page Language="C#" MasterPageFile="~/BookShop.Master" AutoEventWireup="true" Inherits="Shoping.order.createOrder" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:GridView ID="gvProduct" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="Name" HeaderText="书名" />
            <asp:BoundField DataField="Price" HeaderText="价格" />
            <asp:BoundField DataField="Number" HeaderText="数量" />
        </Columns>
    </asp:GridView>
    <asp:Button ID="btCreate" runat="server" Text="提交订单" OnClick="btCreate_Click" />
    <asp:Button ID="btBuy" runat="server" Text="继续购物" OnClick="btBuy_Click" />
</asp:Content>
