<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shoping.admin.user.userInfo" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>编辑用户</title></head>
<body>
    <form id="form1" runat="server">
        用户名：<asp:Label ID="lbUsername" runat="server" /><br />
        密码：<asp:TextBox ID="tbPassword" runat="server" /><br />
        姓名：<asp:TextBox ID="tbName" runat="server" /><br />
        电子邮件：<asp:TextBox ID="tbMail" runat="server" /><br />
        电话：<asp:TextBox ID="tbPhone" runat="server" /><br />
        地址：<asp:TextBox ID="tbAddress" runat="server" /><br />
        邮编：<asp:TextBox ID="tbPost" runat="server" /><br />
        注册时间：<asp:Label ID="lbTime" runat="server" /><br />
        <asp:Button ID="Button1" runat="server" Text="修改" OnClick="Button1_Click" />
    </form>
</body>
</html>
