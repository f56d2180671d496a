<%@ Page Language="C#" AutoEventWireup="true" CodeFile="_coursemanage.aspx.cs" Inherits="Student_ManageMycourse" %>
<script>function msg(text) { alert(text); }</script>
<form runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    已选课程
    <asp:GridView ID="GridView_stu" runat="server"><Columns><asp:TemplateField><ItemTemplate>
        <asp:Button ID="Button_delete" runat="server" Text="退课" CommandArgument='<%# Eval("tc_id") %>' OnCommand="Button_delete_Command" />
    </ItemTemplate></asp:TemplateField></Columns></asp:GridView>
    可选课程
    <asp:GridView ID="GridView_last" runat="server"><Columns><asp:TemplateField><ItemTemplate>
        <asp:Button ID="Button_select" runat="server" Text="选课" CommandArgument='<%# Eval("tc_id") %>' OnCommand="Button_select_Command" />
    </ItemTemplate></asp:TemplateField></Columns></asp:GridView>
</form>
