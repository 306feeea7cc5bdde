<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shoping.order.myOrder" %>
<!DOCTYPE html>
<html>
<head><title>我的订单</title></head>
<body>
    <form id="form1" runat="server">
        <asp:GridView ID="gvProduct" runat="server" AutoGenerateColumns="false" EmptyDataText="没有订单。">
            <Columns>
                <asp:BoundField DataField="number" HeaderText="订单号" />
                <asp:BoundField DataField="price" HeaderText="总价" />
                <asp:BoundField DataField="count" HeaderText="数量" />
                <asp:BoundField DataField="datetimes" HeaderText="时间" />
                <asp:BoundField DataField="state" HeaderText="状态" />
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
