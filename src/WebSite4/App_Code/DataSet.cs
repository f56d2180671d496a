/*
 * Wraps student and course queries in small adapter classes that each call one shared helper. The
 * helper opens a connection through the configured provider, binds the given values to the '?'
 * marks in order, and returns the rows as a DataTable.
 */
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace DataSetTableAdapters
{
    public class TableAdapter
    {
        /// <summary>
        /// Values become unnamed parameters, so they bind to the '?' marks strictly by position,
        /// and callers must pass them in SQL order. Rows are fully loaded before the using block
        /// closes the connection.
        /// </summary>
        protected static DataTable Run(string sql, params object[] values)
        {
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings["ConnectionString"];
            using (DbConnection conn = DbProviderFactories.GetFactory(setting.ProviderName).CreateConnection())
            {
                conn.ConnectionString = setting.ConnectionString;
                conn.Open();
                DbCommand cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                foreach (object value in values)
                {
                    DbParameter p = cmd.CreateParameter();
                    p.Value = value;
                    cmd.Parameters.Add(p);
                }
                DataTable dt = new DataTable();
                dt.Load(cmd.ExecuteReader());
                return dt;
            }
        }
    }

    public class DataTablestudenthascourseTableAdapter : TableAdapter
    {
        public DataTable GetDataBys_id(string s_id) => Run("SELECT * FROM Student_Course WHERE s_id = ?", s_id);
    }

    public class DataTableStudetncourseviewTableAdapter : TableAdapter
    {
        /// <summary>
        /// Returns the teacher courses a student has not yet taken: each Teacher_Course row whose
        /// tc_id is absent from that student's Student_Course rows.
        /// </summary>
        public DataTable GetlastcourseDataBys_id(string s_id) =>
            Run("SELECT * FROM Teacher_Course WHERE tc_id NOT IN (SELECT tc_id FROM Student_Course WHERE s_id = ?)", s_id);
    }

    public class Teacher_CourseTableAdapter : TableAdapter
    {
        public DataTable GetDataByTc_id(string tc_id) => Run("SELECT * FROM Teacher_Course WHERE tc_id = ?", tc_id);
    }

    public class StudentTableAdapter : TableAdapter
    {
        public DataTable GetDataByID(string s_id) => Run("SELECT * FROM Student WHERE s_id = ?", s_id);
    }

    public class Student_CourseTableAdapter : TableAdapter
    {
        /// <summary>
        /// The six values fill the columns in table order, and Run's empty result is discarded.
        /// </summary>
        public void Insert(params object[] values) => Run("INSERT INTO Student_Course VALUES (?,?,?,?,?,?)", values);

        public void Deletebys_idandtc_id(string tc_id, string s_id) => Run("DELETE FROM Student_Course WHERE tc_id = ? AND s_id = ?", tc_id, s_id);
    }
}
