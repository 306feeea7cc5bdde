<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shoping.admin.order.order" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>订单管理</title></head>
<body>
    <form id="form1" runat="server">
        <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataKeyNames="id" OnRowDeleting="GridView1_RowDeleting">
            <Columns>
                <asp:BoundField DataField="number" HeaderText="订单号" />
                <asp:BoundField DataField="userId" HeaderText="用户" />
                <asp:BoundField DataField="price" HeaderText="总价" />
                <asp:BoundField DataField="datetimes" HeaderText="时间" />
                <asp:TemplateField HeaderText="状态">
                    <ItemTemplate><asp:Label ID="Label1" runat="server" Text='<%# Eval("state") %>' /></ItemTemplate>
                </asp:TemplateField>
                <asp:CommandField ShowDeleteButton="true" DeleteText="处理" />
                <asp:HyperLinkField Text="详情" DataNavigateUrlFields="id" DataNavigateUrlFormatString="orderInfo.aspx?id={0}" />
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
