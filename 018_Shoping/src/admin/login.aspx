<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shoping.admin.login" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>后台登录</title></head>
<body>
    <form id="form1" runat="server">
        管理员：<asp:TextBox ID="tbUserName" runat="server" /><br />
        密码：<asp:TextBox ID="tbPassword" runat="server" TextMode="Password" /><br />
        <asp:ImageButton ID="btLogin" runat="server" AlternateText="登录" OnClick="btLogin_Click" />
    </form>
</body>
</html>
