<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shoping.admin.user.userList" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>用户管理</title></head>
<body>
    <form id="form1" runat="server">
        <asp:GridView ID="gvUser" runat="server" AutoGenerateColumns="false" DataKeyNames="id" OnRowDeleting="gvUser_RowDeleting">
            <Columns>
                <asp:BoundField DataField="Username" HeaderText="用户名" />
                <asp:BoundField DataField="name" HeaderText="姓名" />
                <asp:BoundField DataField="Email" HeaderText="电子邮件" />
                <asp:BoundField DataField="CreateDate" HeaderText="注册时间" />
                <asp:HyperLinkField Text="编辑" DataNavigateUrlFields="id" DataNavigateUrlFormatString="userInfo.aspx?id={0}" />
                <asp:CommandField ShowDeleteButton="true" DeleteText="删除" />
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
