<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shoping.admin.order.orderInfo" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>订单详情</title></head>
<body>
    <form id="form1" runat="server">
        <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField DataField="name" HeaderText="书名" />
                <asp:BoundField DataField="price" HeaderText="价格" />
                <asp:BoundField DataField="count" HeaderText="数量" />
            </Columns>
        </asp:GridView>
        <a href="order.aspx">返回</a>
    </form>
</body>
</html>
