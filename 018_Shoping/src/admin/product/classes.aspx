<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shoping.admin.product.classes" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>图书分类</title></head>
<body>
    <form id="form1" runat="server">
        <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataKeyNames="id" OnRowDeleting="GridView1_RowDeleting">
            <Columns>
                <asp:BoundField DataField="id" HeaderText="编号" />
                <asp:BoundField DataField="name" HeaderText="名称" />
                <asp:BoundField DataField="parentId" HeaderText="上级" />
                <asp:BoundField DataField="content" HeaderText="级别" />
                <asp:HyperLinkField Text="编辑" DataNavigateUrlFields="id" DataNavigateUrlFormatString="editClasses.aspx?id={0}" />
                <asp:CommandField ShowDeleteButton="true" DeleteText="删除" />
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
