<%@ Page Language="C#" AutoEventWireup="true" Inherits="DataListDemo.FormViewDemo" %>
<!DOCTYPE html>
<html>
<head><title>FormView</title></head>
<body>
    <form id="form1" runat="server">
        <asp:FormView ID="FormView1" runat="server" DataSourceID="SqlDataSource1" DataKeyNames="au_id" AllowPaging="true">
            <ItemTemplate>
                编号：<%# Eval("au_id") %><br />
                姓名：<%# Eval("au_fname") %> <%# Eval("au_lname") %><br />
                电话：<%# Eval("phone") %><br />
                地址：<%# Eval("address") %>, <%# Eval("city") %>, <%# Eval("state") %> <%# Eval("zip") %>
            </ItemTemplate>
        </asp:FormView>
        <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:pubsConnectionString %>"
            SelectCommand="select * from [authors]" />
    </form>
</body>
</html>
