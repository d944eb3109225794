/*
 * Tests the shared library directly against the database: DbObject's statement, scalar, dataset,
 * reader and transaction helpers, its DES and MD5 helpers, ExamInfo numbering and finishing,
 * question grading, and the ReportAnswer reset. Each test makes its own exam ID with Db.NewExam or
 * ExamInfo.CreateNewExamInfomation and stores it in c_eid, so counts filtered by c_eid see only
 * that test's rows.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using OESLibrary;
using OperateExamSystem;
using SReport;
using Xunit;

namespace OperateExamSystem.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void DbObject_RunsStatementsWithAndWithoutParameters()
        {
            string eid = Db.NewExam();
            // ExecSql returns the rows affected, 1 for each single-row insert, both with
            // SqlParameters and with the exam ID formatted into the text.
            Assert.Equal(1, DbObject.ExecSql("insert Department(cDepCode,cDepName,c_accid,c_eid) values(@code,@name,'001',@eid)",
                new SqlParameter("@code", "01"), new SqlParameter("@name", "财务部"), new SqlParameter("@eid", eid)));
            Assert.Equal(1, DbObject.ExecSql(string.Format("insert Department(cDepCode,cDepName,c_accid,c_eid) values('02','销售部','001','{0}')", eid)));

            Assert.Equal(2, Convert.ToInt32(DbObject.ExecScalar(string.Format("select count(*) from Department where c_eid='{0}'", eid))));
            // ExecScalar returns the first column of the first row as an object, which here
            // compares directly to a string.
            Assert.Equal("销售部", DbObject.ExecScalar("select cDepName from Department where c_eid=@eid and cDepCode='02'", new SqlParameter("@eid", eid)));

            // DataSetEx is indexed by row and column name and reports RowCount; ordered by
            // cDepCode, row 0 is department 01.
            DataSetEx ds = DbObject.GetDataSetEx("select * from Department where c_eid=@eid order by cDepCode", new SqlParameter("@eid", eid));
            Assert.Equal(2, ds.RowCount);
            Assert.Equal("财务部", ds[0, "cDepName"]);
            Assert.Equal(1, DbObject.GetDataSetEx(string.Format("select * from Department where c_eid='{0}' and cDepCode='01'", eid)).RowCount);
            Assert.Equal(2, DbObject.GetDataSource(string.Format("select id from Department where c_eid='{0}'", eid)).Rows.Count);
            // Disposing the reader in the using block releases it; in descending order its first
            // row is 02.
            using (SqlDataReader sdr = DbObject.ExecReader(string.Format("select cDepCode from Department where c_eid='{0}' order by cDepCode desc", eid)))
            {
                Assert.True(sdr.Read());
                Assert.Equal("02", sdr.GetString(0));
            }
            // A failing statement surfaces as SqlException, not as a return value.
            Assert.Throws<SqlException>(() => DbObject.ExecSql("update NoSuchTable set x=1"));
        }

        [Fact]
        public void DbObject_TransactionOverloads_CommitOrRollBackTogether()
        {
            string eid = Db.NewExam();
            // The rollback pass runs first, so a count of 0 shows that neither insert survived.
            // The commit pass then finds both, 2, so the inline and the parameterized overloads
            // both run inside the caller's transaction.
            foreach (bool commit in new[] { false, true })
            {
                using (SqlConnection conn = new SqlConnection(DbObject._ConnectionString))
                {
                    conn.Open();
                    SqlTransaction trans = conn.BeginTransaction();
                    DbObject.ExecSql(conn, trans, string.Format("insert Department(cDepCode,cDepName,c_accid,c_eid) values('01','财务部','001','{0}')", eid));
                    DbObject.ExecSql(conn, trans, "insert Department(cDepCode,cDepName,c_accid,c_eid) values('02',@name,'001',@eid)",
                        new SqlParameter("@name", "销售部"), new SqlParameter("@eid", eid));
                    if (commit) trans.Commit(); else trans.Rollback();
                }
                Assert.Equal(commit ? 2 : 0, Db.Count("Department"));
            }
        }

        [Fact]
        public void DbObject_GetDateTime_IsTheServersNow()
        {
            // This is compared with the local clock, allowing a minute either way, so it relies on
            // the server and test machine clocks agreeing.
            Assert.InRange(DbObject.GetDateTime(), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
        }

        [Fact]
        public void DbObject_Encryption()
        {
            string secret = DbObject.EncryptDES("考生一 score 3", "oes-key-12");
            Assert.NotEqual("考生一 score 3", secret);
            Assert.Equal("考生一 score 3", DbObject.DecryptDES(secret, "oes-key-12"));
            // Replacing the first character and dropping the last one corrupts the cipher text.
            // Decrypting it raises ApplicationException with the tampering message rather than
            // returning text.
            ApplicationException ex = Assert.Throws<ApplicationException>(() => DbObject.DecryptDES("A" + secret.Substring(1, secret.Length - 2), "oes-key-12"));
            Assert.Equal("数据疑被篡改，本次操作被禁止。", ex.Message);
            // A key shorter than eight characters can't encrypt: that is an error, not the plain text back.
            Assert.Throws<ApplicationException>(() => DbObject.EncryptDES("考生一 score 3", "short"));
            // MD5Encrypt returns the 16-byte digest as 32 lowercase hex digits.
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", DbObject.MD5Encrypt("abc"));
        }

        [Fact]
        public void ExamInfo_CreateNewExamInfomation_NumbersAnOperatorsExams()
        {
            // A random six-digit operator has no exams yet, so its exam IDs are the operator ID
            // followed by a six-digit sequence, 000001 then 000002.
            string operid = new Random().Next(100000, 999999).ToString();
            ExamInfo first = ExamInfo.CreateNewExamInfomation(operid, "1");
            ExamInfo second = ExamInfo.CreateNewExamInfomation(operid, "2");
            Assert.Equal(operid + "000001", first.ExamID);
            Assert.Equal(operid + "000002", second.ExamID);
            Assert.Equal("2", second.SectionID);
            Assert.Equal(ExamInfoStatus.未交卷, second.Status);
            Assert.InRange(second.BeginTime, DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
        }

        [Fact]
        public void ExamInfo_FinishExam_RecordsTheResultAndRemovesOnlyThatExamsRows()
        {
            // This exam's Department row is checked at the end, to show that finishing one exam
            // leaves other exams' rows alone.
            string other = Db.NewExam();
            DbObject.ExecSql("insert Department(cDepCode,cDepName,c_accid,c_eid) values('01','财务部','001',@eid)", new SqlParameter("@eid", other));
            ExamInfo ei = ExamInfo.CreateNewExamInfomation(new Random().Next(100000, 999999).ToString(), "1");
            FrmMethod._CurrentExamID = ei.ExamID;
            foreach (string table in new[] { "Department", "PersonType", "code", "WA_GZtblset" })
                Assert.Equal(1, DbObject.ExecSql(string.Format("insert {0}(c_accid,c_eid) values('001',@eid)", table), new SqlParameter("@eid", ei.ExamID)));
            // Ap_Vouchs and GL_accvouchDtl lines have no c_eid and link to their headers by
            // Auto_ID and i_id. The header IDs are kept so the test can check afterwards that
            // finishing also removes those lines.
            DbObject.ExecSql("insert AP_Vouch(cVouchID,c_accid,c_eid) values('B1','001',@eid)", new SqlParameter("@eid", ei.ExamID));
            DbObject.ExecSql("insert Ap_Vouchs(Auto_ID,cDigest) select max(Auto_ID),'line' from AP_Vouch where c_eid=@eid", new SqlParameter("@eid", ei.ExamID));
            DbObject.ExecSql("insert GL_accvouch(ino_id,c_accid,c_eid) values(1,'001',@eid)", new SqlParameter("@eid", ei.ExamID));
            DbObject.ExecSql("insert GL_accvouchDtl(i_id,cdigest) select max(i_id),'line' from GL_accvouch where c_eid=@eid", new SqlParameter("@eid", ei.ExamID));
            object billId = Db.Scalar("select max(Auto_ID) from AP_Vouch where c_eid=@p0", ei.ExamID);
            object voucherId = Db.Scalar("select max(i_id) from GL_accvouch where c_eid=@p0", ei.ExamID);

            // FinishExam(3) marks the exam 已交卷, stores 3 in c_result, sets an end time no earlier
            // than the begin time, and empties each table seeded above for this exam.
            ei.FinishExam(3);

            ExamInfo done = new ExamInfo(ei.ExamID);
            Assert.Equal(ExamInfoStatus.已交卷, done.Status);
            Assert.Equal(3, Convert.ToInt32(Db.Scalar("select c_result from t_exam where c_eid=@p0", ei.ExamID)));
            Assert.True(done.EndTime >= done.BeginTime);
            foreach (string table in new[] { "Department", "PersonType", "code", "WA_GZtblset", "AP_Vouch", "GL_accvouch" })
                Assert.Equal(0, Db.Count(table));
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("select count(*) from Ap_Vouchs where Auto_ID=@p0", billId)));
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("select count(*) from GL_accvouchDtl where i_id=@p0", voucherId)));
            // Switching the current exam back shows that the other exam's Department row survived.
            FrmMethod._CurrentExamID = other;
            Assert.Equal(1, Db.Count("Department"));
        }

        [Fact]
        public void Questions_AreGradedByTheirAnswerCheck()
        {
            string eid = Db.NewExam();
            // Takes the section-1 question that mentions 财务部. It counts as done only once that
            // exam has the 财务部 department; a different fresh exam still fails it.
            Questions department = Questions.GetSectionQuestions("1").Find(q => q.Text.Contains("财务部"));
            Assert.False(department.IsDoneCorrectly(eid));
            DbObject.ExecSql("insert Department(cDepCode,cDepName,c_accid,c_eid) values('01','财务部','001',@eid)", new SqlParameter("@eid", eid));
            Assert.True(department.IsDoneCorrectly(eid));
            Assert.False(department.IsDoneCorrectly(Db.NewExam()));
        }

        [Fact]
        public void ReportAnswer_ResetAnswer_ClearsEveryFlag()
        {
            // Reflection sets every public static field to true, and ResetAnswer must set each
            // back to false. The cast needs every such field to be bool, and a failure names the
            // field.
            FieldInfo[] flags = typeof(ReportAnswer).GetFields(BindingFlags.Public | BindingFlags.Static);
            foreach (FieldInfo flag in flags) flag.SetValue(null, true);
            ReportAnswer.ResetAnswer();
            foreach (FieldInfo flag in flags) Assert.False((bool)flag.GetValue(null), flag.Name);
        }
    }
}
