<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shoping.admin.product.product" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>图书管理</title></head>
<body>
    <form id="form1" runat="server">
        <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataKeyNames="id" OnRowDeleting="GridView1_RowDeleting">
            <Columns>
                <asp:BoundField DataField="id" HeaderText="编号" />
                <asp:BoundField DataField="name" HeaderText="书名" />
                <asp:BoundField DataField="price" HeaderText="价格" />
                <asp:BoundField DataField="className" HeaderText="分类" />
                <asp:HyperLinkField Text="编辑" DataNavigateUrlFields="id" DataNavigateUrlFormatString="editProduct.aspx?id={0}" />
                <asp:CommandField ShowDeleteButton="true" DeleteText="删除" />
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
