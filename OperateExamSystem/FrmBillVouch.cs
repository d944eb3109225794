/*
 * Creates one accounting voucher for each listed unvouched bill of one side, all in a single
 * transaction. The base list, built with unvouched=true, supplies the bills, and their detail
 * lines are loaded once and matched by Auto_ID. In each voucher the first entry is the header
 * account and the remaining entries are the detail accounts. Each bill's iPZID is then set to the
 * new voucher, so the refreshed list no longer shows it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using OESLibrary;

namespace OperateExamSystem
{
    /// <summary>
    /// 应收、应付凭证：为该侧未生成凭证的单据逐张生成凭证
    /// </summary>
    public class FrmBillVouch : FrmBillList
    {
        private ToolStripButton btnMake;

        public FrmBillVouch(BillVouchType t)
            : base((BillListType)t, t.ToString(), true)
        {
            btnDelete.Visible = false;
            btnMake = new ToolStripButton(" 生成凭证", Properties.Resources.正确, btnMake_Click, "btnMake");
            btnMake.ImageScaling = ToolStripItemImageScaling.None;
            btnMake.Margin = new Padding(0, 1, 8, 2);
            btnMake.Padding = new Padding(4, 2, 4, 2);
            toolStrip1.Items.Insert(0, btnMake);
        }

        /// <summary>
        /// Left empty so that double-clicking a row opens nothing.
        /// </summary>
        protected override void OpenChange(string id)
        {
        }

        private void btnMake_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable lines = DbObject.GetDataSetEx("select Auto_ID,iCodeID,cDigest,iAmount from Ap_Vouchs where c_accid=@accid and c_eid=@eid order by id",
                    new SqlParameter("@accid", _CurrentAccountID), new SqlParameter("@eid", _CurrentExamID)).Tables[0];
                using (SqlConnection conn = new SqlConnection(DbObject._ConnectionString))
                {
                    conn.Open();
                    SqlTransaction trans = conn.BeginTransaction();
                    try
                    {
                        foreach (DataRow bill in ((DataTable)dgv.DataSource).Rows)
                        {
                            // 借项单据表头科目记借方、明细科目记贷方；贷项单据相反
                            bool debit = Convert.ToInt32(bill["iType"]) % 2 == 1;
                            DataRow[] rows = lines.Select("Auto_ID=" + bill["id"]);
                            object[][] vouch = new object[rows.Length + 1][];
                            vouch[0] = new object[] { bill["iCodeID"], bill["cDigest"], debit ? bill["iAmount"] : 0m, debit ? 0m : bill["iAmount"] };
                            for (int i = 0; i < rows.Length; i++)
                                vouch[i + 1] = new object[] { rows[i]["iCodeID"], rows[i]["cDigest"], debit ? 0m : rows[i]["iAmount"], debit ? rows[i]["iAmount"] : 0m };
                            int vid = AccVoucher.Create(conn, trans, Convert.ToDateTime(bill["dVouchDate"]), _Side.ToString(), vouch);
                            DbObject.ExecSql(conn, trans, "update AP_Vouch set iPZID=@vid where Auto_ID=@id", new SqlParameter("@vid", vid), new SqlParameter("@id", bill["id"]));
                        }
                        // The commit comes only after every bill is posted. Any failure rolls back
                        // all vouchers and is rethrown to the outer handler, which shows the
                        // message and skips the refresh.
                        trans.Commit();
                    }
                    catch
                    {
                        trans.Rollback();
                        throw;
                    }
                }
                dgvDatabind();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
