<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shoping.admin.links.editLinks" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>编辑链接</title></head>
<body>
    <form id="form1" runat="server">
        名称：<asp:TextBox ID="tbName" runat="server" /><br />
        地址：<asp:TextBox ID="tbLink" runat="server" /><br />
        <asp:Button ID="Button1" runat="server" Text="修改" OnClick="Button1_Click" />
    </form>
</body>
</html>
