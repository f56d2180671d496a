using System;
using System.Data;

public partial class login : System.Web.UI.Page
{
    protected void Button_login_Click(object sender, EventArgs e)
    {
        DataSetTableAdapters.StudentTableAdapter ada = new DataSetTableAdapters.StudentTableAdapter();
        DataTable dt = ada.GetDataByID(TextBox_id.Text);
        if (dt.Rows.Count == 0 || dt.Rows[0][1].ToString() != TextBox_pwd.Text)
        {
            Label_msg.Text = "学号或密码错误！";
            return;
        }
        Session["type"] = "student";
        Session["user"] = TextBox_id.Text;
        Response.Redirect("/Student/_coursemanage.aspx");
    }
}
