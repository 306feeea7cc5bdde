<%@ Page Language="C#" MasterPageFile="~/BookShop.Master" AutoEventWireup="true" Inherits="Shoping.user.register" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    用户名：<asp:TextBox ID="tbUserName" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbUserName" ErrorMessage="请输入用户名" /><br />
    密码：<asp:TextBox ID="tbPassword" runat="server" TextMode="Password" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="tbPassword" ErrorMessage="请输入密码" /><br />
    确认密码：<asp:TextBox ID="tbPassword1" runat="server" TextMode="Password" />
    <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="tbPassword1" ControlToCompare="tbPassword" ErrorMessage="两次密码不一致" /><br />
    电子邮件：<asp:TextBox ID="tbMail" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="tbMail" ErrorMessage="请输入电子邮件" />
    <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="tbMail" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="电子邮件格式不正确" /><br />
    电话：<asp:TextBox ID="tbPhone" runat="server" />
    <asp:RegularExpressionValidator ID="RegularExpressionValidator3" runat="server" ControlToValidate="tbPhone" ValidationExpression="\d{7,12}" ErrorMessage="电话号码格式不正确" /><br />
    姓名：<asp:TextBox ID="tbName" runat="server" /><br />
    地址：<asp:TextBox ID="tbAddress" runat="server" /><br />
    邮编：<asp:TextBox ID="tbPost" runat="server" /><br />
    <asp:Button ID="btCreate" runat="server" Text="注册" OnClick="btCreate_Click" />
    <asp:Button ID="btReset" runat="server" Text="重置" CausesValidation="false" OnClientClick="this.form.reset(); return false;" />
</asp:Content>
