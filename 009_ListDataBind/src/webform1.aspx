<%@ Page Language="C#" AutoEventWireup="true" Inherits="ListDataBind.DropDownListDemo" %>
<!DOCTYPE html>
<html>
<head><title>DropDownList 数据绑定</title></head>
<body>
    <form id="form1" runat="server">
        <asp:DropDownList ID="DropDownList1" runat="server" />
        <asp:Button ID="Button1" runat="server" Text="确定" OnClick="Button1_Click" />
        <asp:Label ID="Label1" runat="server" />
    </form>
</body>
</html>
