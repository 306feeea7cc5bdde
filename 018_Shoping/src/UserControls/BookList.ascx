<%@ Control Language="C#" AutoEventWireup="true" Inherits="Shoping.UserControls.BookList" %>
<asp:Label ID="Label1" runat="server" Visible="false" />
<asp:DataList ID="DataList1" runat="server" RepeatColumns="3" OnItemDataBound="DataList1_ItemDataBound" OnItemCommand="DataList1_ItemCommand">
    <ItemTemplate>
        <asp:HyperLink runat="server" NavigateUrl='<%# "~/BookInfo.aspx?bookID=" + Eval("id") %>' Text='<%# Eval("name") %>' />
        <%# Eval("price") %> 元
    </ItemTemplate>
    <FooterTemplate>
        第<asp:Label ID="lblCurrentPage" runat="server" />页 / 共<asp:Label ID="lblPageCount" runat="server" />页
        <asp:LinkButton ID="lbFirst" runat="server" CommandName="first">首页</asp:LinkButton>
        <asp:LinkButton ID="lbPrior" runat="server" CommandName="prior">上页</asp:LinkButton>
        <asp:LinkButton ID="lbNext" runat="server" CommandName="next">下页</asp:LinkButton>
        <asp:LinkButton ID="lbLast" runat="server" CommandName="last">尾页</asp:LinkButton>
        <asp:TextBox ID="txtPage" runat="server" Columns="3" />
        <asp:Button ID="btnGo" runat="server" CommandName="go" Text="GO" />
    </FooterTemplate>
</asp:DataList>
