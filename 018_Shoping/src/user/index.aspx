<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shoping.user.index" %>
<!DOCTYPE html>
<html>
<head><title>用户中心</title></head>
<body>
    <form id="form1" runat="server">
        <uc:head ID="head" runat="server" />
        <asp:Label ID="lbUser" runat="server" />
        <asp:TreeView ID="TreeView1" runat="server">
            <Nodes>
                <asp:TreeNode Text="用户中心" SelectAction="None">
                    <asp:TreeNode Text="个人信息" NavigateUrl="~/user/userInfo.aspx" />
                    <asp:TreeNode Text="修改密码" NavigateUrl="~/user/password.aspx" />
                    <asp:TreeNode Text="我的订单" NavigateUrl="~/order/myOrder.aspx" />
                    <asp:TreeNode Text="购物车" NavigateUrl="~/order/shopingcart.aspx" />
                    <asp:TreeNode Text="退出" NavigateUrl="~/user/logout.aspx" />
                </asp:TreeNode>
            </Nodes>
        </asp:TreeView>
        <uc:foot ID="foot1" runat="server" />
    </form>
</body>
</html>
