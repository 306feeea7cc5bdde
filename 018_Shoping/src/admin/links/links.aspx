<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shoping.admin.links.links" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>友情链接</title></head>
<body>
    <form id="form1" runat="server">
        <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataKeyNames="id" OnRowDeleting="GridView1_RowDeleting">
            <Columns>
                <asp:BoundField DataField="name" HeaderText="名称" />
                <asp:BoundField DataField="links" HeaderText="地址" />
                <asp:HyperLinkField Text="编辑" DataNavigateUrlFields="id" DataNavigateUrlFormatString="editLinks.aspx?id={0}" />
                <asp:CommandField ShowDeleteButton="true" DeleteText="删除" />
            </Columns>
        </asp:GridView>
        名称：<asp:TextBox ID="tbName" runat="server" />
        地址：<asp:TextBox ID="tbLink" runat="server" />
        <asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" />
        <asp:Button ID="Button2" runat="server" Text="重置" OnClientClick="this.form.reset(); return false;" />
    </form>
</body>
</html>
