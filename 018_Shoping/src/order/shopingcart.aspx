<%@ Page Language="C#" MasterPageFile="~/BookShop.Master" AutoEventWireup="true" Inherits="Shoping.order.shopingcart" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:GridView ID="gvProduct" runat="server" AutoGenerateColumns="false" OnRowCommand="gvProduct_RowCommand" EmptyDataText="购物车是空的。">
        <Columns>
            <asp:BoundField DataField="Name" HeaderText="书名" />
            <asp:BoundField DataField="Price" HeaderText="价格" />
            <asp:TemplateField HeaderText="数量">
                <ItemTemplate><asp:TextBox ID="tbNumber" runat="server" Columns="3" Text='<%# Eval("Number") %>' /></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField>
                <ItemTemplate><asp:Button ID="btRemove" runat="server" CommandName="Remove" CommandArgument='<%# Eval("BookID") %>' Text="删除" /></ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Button ID="btUpdate" runat="server" Text="更新数量" OnClick="btUpdate_Click" />
    <asp:Button ID="btCreate" runat="server" Text="生成订单" OnClick="btCreate_Click" />
    <asp:Button ID="btBuy" runat="server" Text="继续购物" OnClick="btBuy_Click" />
</asp:Content>
