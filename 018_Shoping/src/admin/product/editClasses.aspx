<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shoping.admin.product.editClasses" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>编辑分类</title></head>
<body>
    <form id="form1" runat="server">
        名称：<asp:TextBox ID="tbClassName" runat="server" /><br />
        上级：<asp:DropDownList ID="ddlClass" runat="server" /><br />
        级别：<asp:Label ID="lbName1" runat="server" />
        <asp:DropDownList ID="ddlClass1" runat="server">
            <asp:ListItem>一级分类</asp:ListItem>
            <asp:ListItem>二级分类</asp:ListItem>
        </asp:DropDownList><br />
        <asp:Button ID="Button1" runat="server" Text="修改" OnClick="Button1_Click" />
    </form>
</body>
</html>
