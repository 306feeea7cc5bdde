<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shoping.admin.product.addProduct" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>添加图书</title></head>
<body>
    <form id="form1" runat="server">
        书名：<asp:TextBox ID="tbProductName" runat="server" /><br />
        价格：<asp:TextBox ID="tbPrice" runat="server" /><br />
        图片：<asp:FileUpload ID="FileUpload1" runat="server" /><br />
        分类：<asp:DropDownList ID="ddlClass" runat="server" /><br />
        简介：<asp:TextBox ID="tbContent" runat="server" TextMode="MultiLine" /><br />
        <asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" />
    </form>
</body>
</html>
