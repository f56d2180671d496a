/*
 * Lets a logged-in student enroll in and drop courses, showing two grids: the student's current
 * courses and the course list from GetlastcourseDataBys_id. Page_Load checks the session, caches
 * the student id in s_id, and binds both grids on the first request only. The select and delete
 * button handlers read the row's key from CommandArgument and change the Student_Course table.
 * They then send a pop-up message and, only on success, rebind both grids from the database.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Student_ManageMycourse : System.Web.UI.Page
{
    /// <summary>
    /// Being ThreadStatic, each request thread keeps its own copy; Page_Load sets it on every
    /// request before the button handlers run, so they see the current user's id.
    /// </summary>
    [ThreadStatic]
    public static string s_id;
    protected void Page_Load(object sender, EventArgs e)
    {
        if(Session["type"]==null)
        {
            // Redirect without an endResponse argument ends the response by throwing, so the
            // session read below is not reached when no one is logged in.
            Response.Redirect("/login.aspx");
        }
        s_id = Session["user"].ToString();
        // On postbacks the grids keep their view state, so they are only rebound after a
        // successful change.
        if (!Page.IsPostBack)
        {
            DataSetTableAdapters.DataTablestudenthascourseTableAdapter ada = new DataSetTableAdapters.DataTablestudenthascourseTableAdapter();
            DataTable dt = ada.GetDataBys_id(s_id);
            GridView_stu.DataSource = dt;
            GridView_stu.DataBind();
            DataSetTableAdapters.DataTableStudetncourseviewTableAdapter ada1 = new DataSetTableAdapters.DataTableStudetncourseviewTableAdapter();
            DataTable dtable = ada1.GetlastcourseDataBys_id(s_id);
            GridView_last.DataSource = dtable;
            GridView_last.DataBind();

        }
    }
    protected void Button_select_Command(object sender, CommandEventArgs e)
    {
        string tc_id = e.CommandArgument.ToString();//获取按钮所在行的主键值
        DataSetTableAdapters.Teacher_CourseTableAdapter ada1 = new DataSetTableAdapters.Teacher_CourseTableAdapter();
        // Column index 2 of the first row supplies the course name; this lookup sits outside the
        // try, so an empty result throws instead of showing the failure message.
        string cname = ada1.GetDataByTc_id(tc_id).Rows[0][2].ToString();
        DataSetTableAdapters.Student_CourseTableAdapter ada2 = new DataSetTableAdapters.Student_CourseTableAdapter();
        DataSetTableAdapters.StudentTableAdapter ada3 = new DataSetTableAdapters.StudentTableAdapter();
        string sname = ada3.GetDataByID(s_id).Rows[0][2].ToString();
        try
        {
            // The two trailing nulls leave the last two columns of the new enrollment row empty.
            ada2.Insert(tc_id, s_id, sname, cname, null, null);
        }
        catch(Exception ex)
        {
            // The shared "msg" key registers one message block per response; it calls a
            // client-side msg function.
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "msg", "msg('选课失败！')", true);
            return;
        }
        ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "msg", "msg('选课成功！')", true);
        // Rebinding here reflects the new enrollment in both grids.
        DataSetTableAdapters.DataTablestudenthascourseTableAdapter ada4 = new DataSetTableAdapters.DataTablestudenthascourseTableAdapter();
        DataTable dt = ada4.GetDataBys_id(s_id);
        GridView_stu.DataSource = dt;
        GridView_stu.DataBind();
        DataSetTableAdapters.DataTableStudetncourseviewTableAdapter ada5 = new DataSetTableAdapters.DataTableStudetncourseviewTableAdapter();
        DataTable dtable = ada5.GetlastcourseDataBys_id(s_id);
        GridView_last.DataSource = dtable;
        GridView_last.DataBind();
    }

    protected void Button_delete_Command(object sender, CommandEventArgs e)
    {
        string tc_id = e.CommandArgument.ToString();//获取按钮所在行的主键值
        DataSetTableAdapters.Student_CourseTableAdapter ada2 = new DataSetTableAdapters.Student_CourseTableAdapter();
        try
        {
            // Any database exception, such as a failed delete, is reported as a failed drop with
            // no grid refresh.
            ada2.Deletebys_idandtc_id(tc_id, s_id);
        }
        catch (Exception ex)
        {
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "msg", "msg('退课失败！')", true);
            return;
        }
        ScriptManager.RegisterClientScriptBlock(this, this.GetType(), "msg", "msg('退课成功！')", true);
        // Reloads both grids so the dropped course disappears from the student's list.
        DataSetTableAdapters.DataTablestudenthascourseTableAdapter ada3= new DataSetTableAdapters.DataTablestudenthascourseTableAdapter();
        DataTable dt = ada3.GetDataBys_id(s_id);
        GridView_stu.DataSource = dt;
        GridView_stu.DataBind();
        DataSetTableAdapters.DataTableStudetncourseviewTableAdapter ada4 = new DataSetTableAdapters.DataTableStudetncourseviewTableAdapter();
        DataTable dtable = ada4.GetlastcourseDataBys_id(s_id);
        GridView_last.DataSource = dtable;
        GridView_last.DataBind();
    }
}
