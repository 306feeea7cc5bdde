<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shoping.admin.product.editProduct" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>编辑图书</title></head>
<body>
    <form id="form1" runat="server">
        <asp:Image ID="imageUrl" runat="server" Width="120" /><br />
        书名：<asp:TextBox ID="tbProductName" runat="server" /><br />
        价格：<asp:TextBox ID="tbPrice" runat="server" /><br />
        图片：<asp:FileUpload ID="FileUpload1" runat="server" /><br />
        分类：<asp:DropDownList ID="ddlClass" runat="server" /><br />
        简介：<asp:TextBox ID="tbContent" runat="server" TextMode="MultiLine" /><br />
        上架时间：<asp:Label ID="lbTime" runat="server" /><br />
        <asp:Button ID="Button1" runat="server" Text="修改" OnClick="Button1_Click" />
    </form>
</body>
</html>
