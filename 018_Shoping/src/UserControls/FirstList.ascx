<%@ Control Language="C#" AutoEventWireup="true" Inherits="Shoping.UserControls.FirstList" %>
<asp:DataList ID="list" runat="server" RepeatDirection="Horizontal">
    <ItemTemplate><asp:HyperLink runat="server" NavigateUrl='<%# getUrl(Eval("id").ToString()) %>' Text='<%# Eval("name") %>' /></ItemTemplate>
</asp:DataList>
