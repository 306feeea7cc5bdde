<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shoping.user.password" %>
<!DOCTYPE html>
<html>
<head><title>修改密码</title></head>
<body>
    <form id="form1" runat="server">
        原密码：<asp:TextBox ID="tbPassword" runat="server" TextMode="Password" /><br />
        新密码：<asp:TextBox ID="tbNewPass" runat="server" TextMode="Password" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbNewPass" ErrorMessage="请输入新密码" /><br />
        确认新密码：<asp:TextBox ID="tbNewPass1" runat="server" TextMode="Password" />
        <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="tbNewPass1" ControlToCompare="tbNewPass" ErrorMessage="两次密码不一致" /><br />
        <asp:Button ID="btUpdate" runat="server" Text="修改密码" OnClick="btUpdate_Click" />
    </form>
</body>
</html>
