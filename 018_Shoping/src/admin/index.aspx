<%@ Page Language="C#" AutoEventWireup="true" Inherits="Shoping.admin.index" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>后台管理</title></head>
<frameset rows="70,*">
    <frame src="Top.aspx" name="top" />
    <frameset cols="160,*">
        <frame src="leftmenu.aspx" name="left" />
        <frame src="Main.aspx" name="main" />
    </frameset>
</frameset>
</html>
