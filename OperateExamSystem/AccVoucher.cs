/*
 * Writes an accounting voucher header and its detail lines inside a transaction owned by the
 * caller, so they commit or roll back together with the caller's other statements. The voucher
 * number and the new header's i_id are both found with max() over the current exam and account.
 * Both reads run on the same connection and transaction, so they see rows this transaction has
 * just written.
 */
using System;
using System.Data.SqlClient;
using OESLibrary;

namespace OperateExamSystem
{
    /// <summary>
    /// 由业务单据生成的记账凭证（应收、应付、工资凭证共用）
    /// </summary>
    public static class AccVoucher
    {
        private static object Scalar(SqlConnection conn, SqlTransaction trans, string sql, params SqlParameter[] parameters)
        {
            SqlCommand cmd = new SqlCommand(sql, conn, trans);
            cmd.Parameters.AddRange(parameters);
            return cmd.ExecuteScalar();
        }

        /// <summary>
        /// 在调用者的事务中生成一张凭证并返回其 i_id：凭证号取本账套本次考试的下一个号（与填制凭证相同），
        /// 制单人为当前用户；每行为 { 科目 i_id, 摘要, 借方金额, 贷方金额 }
        /// </summary>
        public static int Create(SqlConnection conn, SqlTransaction trans, DateTime date, string source, params object[][] lines)
        {
            // Numbering is per exam/account pair. With no earlier voucher, max() is NULL and the
            // number is 1; with a maximum of 7, the next number is 8.
            object ino = Scalar(conn, trans, "select max(ino_id) from GL_accvouch where c_eid=@eid and c_accid=@accid",
                new SqlParameter("@eid", FrmMethod._CurrentExamID), new SqlParameter("@accid", FrmMethod._CurrentAccountID));
            DbObject.ExecSql(conn, trans, "insert GL_accvouch(csign,ino_id,dbill_date,cbill,c_eid,c_accid,idoc,cSource) values('记',@ino,@date,@bill,@eid,@accid,0,@source)",
                new SqlParameter("@ino", ino == null || ino == DBNull.Value ? 1 : Convert.ToInt32(ino) + 1),
                new SqlParameter("@date", date),
                new SqlParameter("@bill", FrmMethod._CurrentUserName),
                new SqlParameter("@eid", FrmMethod._CurrentExamID),
                new SqlParameter("@accid", FrmMethod._CurrentAccountID),
                new SqlParameter("@source", source));
            // Reads the header's i_id back as the largest i_id for this exam and account, and
            // every detail row below is linked to that value.
            int vid = Convert.ToInt32(Scalar(conn, trans, "select max(i_id) from GL_accvouch where c_eid=@eid and c_accid=@accid",
                new SqlParameter("@eid", FrmMethod._CurrentExamID), new SqlParameter("@accid", FrmMethod._CurrentAccountID)));
            foreach (object[] line in lines)
            {
                // Line positions map to columns ccode, cdigest, md and mc. A line with fewer than
                // four items throws before its row is written, and the exception reaches the
                // caller's transaction handling.
                DbObject.ExecSql(conn, trans, "insert GL_accvouchDtl(i_id,cdigest,ccode,md,mc) values(@vid,@digest,@code,@md,@mc)",
                    new SqlParameter("@vid", vid),
                    new SqlParameter("@digest", line[1]),
                    new SqlParameter("@code", line[0]),
                    new SqlParameter("@md", line[2]),
                    new SqlParameter("@mc", line[3]));
            }
            return vid;
        }
    }
}
