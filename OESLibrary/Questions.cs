/*
 * Wraps one question row: its sort key, its text and a stored SQL query used for grading.
 * GetSectionQuestions builds the objects for a section in c_sortid order. IsDoneCorrectly then
 * runs a question's stored query with the exam id bound to @eid and counts any result above zero
 * as correct.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace OESLibrary
{
    /// <summary>
    /// 一道考题；c_answer 是统计完成该题的行数的查询，以 @eid 为参数
    /// </summary>
    public class Questions
    {
        private string sortid;
        private string text;
        private string answer;

        public Questions(DataRow row)
        {
            this.sortid = row["c_sortid"].ToString();
            this.text = row["c_text"].ToString();
            this.answer = row["c_answer"].ToString();
        }

        public static List<Questions> GetSectionQuestions(string sectionid)
        {
            List<Questions> lst = new List<Questions>();
            DataSetEx ds = DbObject.GetDataSetEx("select * from t_question where c_sctid=@sctid order by c_sortid", new SqlParameter("@sctid", sectionid));
            foreach (DataRow row in ds.Tables[0].Rows)
                lst.Add(new Questions(row));
            return lst;
        }

        /// <summary>
        /// 批改：答案查询统计到的行数大于0即为正确
        /// </summary>
        public bool IsDoneCorrectly(string eid)
        {
            // Convert.ToInt32 maps a null scalar to 0, and 0 grades as incorrect.
            return Convert.ToInt32(DbObject.ExecScalar(answer, new SqlParameter("@eid", eid))) > 0;
        }

        public string SortId
        {
            get { return sortid; }
        }

        public string Text
        {
            get { return text; }
        }
    }
}
