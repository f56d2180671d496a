<%@ Page Language="C#" CodeFile="login.aspx.cs" Inherits="login" %>
<form runat="server">
    学号：<asp:TextBox ID="TextBox_id" runat="server" />
    密码：<asp:TextBox ID="TextBox_pwd" runat="server" TextMode="Password" />
    <asp:Button ID="Button_login" runat="server" Text="登录" OnClick="Button_login_Click" />
    <asp:Label ID="Label_msg" runat="server" />
</form>
