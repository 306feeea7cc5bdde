<%@ Page Language="C#" MasterPageFile="~/BookShop.Master" AutoEventWireup="true" Inherits="_Default" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc:FirstList ID="FirstList1" runat="server" />
    <uc:SecondList ID="SecondList1" runat="server" />
    <uc:BookList ID="BookList1" runat="server" />
</asp:Content>
