<%@ Control Language="C#" AutoEventWireup="true" Inherits="Shoping.UserControls.foot" %>
<asp:DataList ID="DataList1" runat="server" RepeatDirection="Horizontal">
    <ItemTemplate><a href='<%# Eval("links") %>'><%# Eval("name") %></a></ItemTemplate>
</asp:DataList>
