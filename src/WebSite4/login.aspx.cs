/*
 * Logs a student in by rehashing the typed password with the salt kept in the stored value,
 * comparing the two, and saving the student in the session.
 */
using System;
using System.Data;
using System.Security.Cryptography;

public partial class login : System.Web.UI.Page
{
    protected void Button_login_Click(object sender, EventArgs e)
    {
        DataSetTableAdapters.StudentTableAdapter ada = new DataSetTableAdapters.StudentTableAdapter();
        DataTable dt = ada.GetDataByID(TextBox_id.Text);
        // Column 1 begins with the salt: 16 bytes encode to 24 Base64 characters, which are reused
        // here to rehash the password.
        if (dt.Rows.Count == 0 || dt.Rows[0][1].ToString() != Hash(TextBox_pwd.Text, dt.Rows[0][1].ToString().Substring(0, 24)))
        {
            Label_msg.Text = "学号或密码错误！";
            return;
        }
        Session["type"] = "student";
        Session["user"] = TextBox_id.Text;
        Response.Redirect("/Student/_coursemanage.aspx");
    }

    // Stored: a 16-byte salt, then the PBKDF2 hash, in Base64.
    static string Hash(string password, string salt)
    {
        return salt + Convert.ToBase64String(new Rfc2898DeriveBytes(password, Convert.FromBase64String(salt), 10000).GetBytes(20));
    }
}
