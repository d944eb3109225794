/*
 * Represents one exam sitting stored in t_exam. The constructor loads a row by id, and
 * CreateNewExamInfomation inserts a row under a newly derived id, then reloads it. FinishExam
 * closes the sitting in one transaction that also clears the exam's working rows from many other
 * tables.
 */
using System;
using System.Data.SqlClient;

namespace OESLibrary
{
    public class ExamInfo
    {
        private string examid;
        private DateTime begintime;
        private DateTime endtime;
        private string sctid;
        private ExamInfoStatus status;

        /// <summary>
        /// If no row matches, the fields stay at their defaults: a null id and DateTime.MinValue
        /// times. A NULL c_endtime likewise leaves EndTime at MinValue.
        /// </summary>
        public ExamInfo(string eid)
        {
            DataSetEx ds = DbObject.GetDataSetEx("select * from t_exam where c_eid=@eid", new SqlParameter("@eid", (object)eid ?? DBNull.Value));
            if (ds.RowCount < 1) return;
            this.examid = eid;
            this.begintime = Convert.ToDateTime(ds[0, "c_begintime"]);
            if (ds[0, "c_endtime"] != null && ds[0, "c_endtime"] != DBNull.Value)
                this.endtime = Convert.ToDateTime(ds[0, "c_endtime"]);
            this.sctid = ds[0, "c_sctid"].ToString();
            this.status = (ExamInfoStatus)Enum.Parse(typeof(ExamInfoStatus), ds[0, "c_status"].ToString());
        }

        public static ExamInfo CreateNewExamInfomation(string operid, string sectionid)
        {

            // An id is the operator number padded to six digits, followed by a six-digit sequence.
            // The padding makes the string max equal the numeric max. For example, operator 12
            // with highest suffix 000041 gets 000012000042, and with no exams gets 000012000001. A
            // non-numeric operid throws.
            object ansid = DbObject.ExecScalar("select max(right(c_eid,6)) from t_exam where c_operid=@operid", new SqlParameter("@operid", (object)operid ?? DBNull.Value));
            string eid = string.Empty;
            if (ansid == null || ansid == DBNull.Value)
                eid = string.Format("{0:000000}{1:000000}", Convert.ToInt32(operid), 1);
            else
                eid = string.Format("{0:000000}{1:000000}", Convert.ToInt32(operid), Convert.ToInt32(ansid) + 1);

            // One inserted row converts to true, and the exam is then reloaded; zero rows give
            // null.
            if (Convert.ToBoolean(DbObject.ExecSql("insert t_exam(c_eid,c_sctid,c_operid) values(@eid,@sectionid,@operid)",
                new SqlParameter("@eid", eid),
                new SqlParameter("@sectionid", (object)sectionid ?? DBNull.Value),
                new SqlParameter("@operid", (object)operid ?? DBNull.Value))))
                return new ExamInfo(eid);
            else
                return null;

        }

        public void FinishExam(int correct)
        {

            SqlConnection conn = new SqlConnection(DbObject._ConnectionString);

            try
            {
                conn.Open();
                SqlTransaction trans = conn.BeginTransaction();
                try
                {
                    DbObject.ExecSql(conn, trans, string.Format("update t_exam set c_endtime=getdate(),c_result='{0}' where c_eid=@eid", correct), new SqlParameter("@eid", (object)ExamID ?? DBNull.Value));
                    DbObject.ExecSql(conn, trans, string.Format("update t_exam set c_status={0},c_endtime=getdate(),c_result='{1}' where c_eid=@eid", (int)ExamInfoStatus.已交卷, correct), new SqlParameter("@eid", (object)ExamID ?? DBNull.Value));
                    string[] tables={"AP_Vouch","code","CurrencyExchangeRata",
"Department",	"DistrictClass",	"fa_AssetChange",	"fa_AssetTypes",	"fa_Cards",
"GL_accvouch",	"PayCondition",	"PayWay",	"Person","PersonType",	"t_examdetail",
"UA_User",	"UnitType",	"Vendor",	"VoucherType",	"WA_formula",	"WA_GZDataDetail",
"WA_GZDataHead",	"WA_GZItem",	"WA_GZtblset"};
                    // Removes this exam's rows from each listed table, while the t_exam row stays
                    // with its status and result.
                    foreach (var t in tables)
                    {
                        DbObject.ExecSql(conn, trans, string.Format("delete {0} where c_eid=@eid", t), new SqlParameter("@eid", (object)ExamID ?? DBNull.Value));
                    }

                    // Must run after the parent deletes. It removes detail rows whose parent id is
                    // gone, for any exam, not just this one.
                    DbObject.ExecSql(conn, trans, "delete Ap_Vouchs where Auto_ID not in (select Auto_ID from Ap_Vouch)");
                    DbObject.ExecSql(conn, trans, "delete GL_accvouchDtl where i_id not in (select i_id from GL_accvouch)");
                    trans.Commit();
                }
                catch
                {
                    // Any failure undoes every update and delete above, and the error is rethrown.
                    trans.Rollback();
                    throw;
                }
                finally
                {
                    conn.Close();
                    conn.Dispose();
                }
            }
            catch (Exception)
            {
                throw;
            }

        }

        public string ExamID
        {
            get { return examid; }
            set { examid = value; }
        }

        public DateTime BeginTime
        {
            get { return begintime; }
            set { begintime = value; }
        }

        public DateTime EndTime
        {
            get { return endtime; }
            set { endtime = value; }
        }

        public string SectionID
        {
            get { return sctid; }
            set { sctid = value; }
        }

        public ExamInfoStatus Status
        {
            get { return status; }
            set { status = value; }
        }
    }
}
