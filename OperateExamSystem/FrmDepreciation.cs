/*
 * Charges one month of depreciation to every active card whose divisor is non-zero and shows the
 * amounts. It reuses the card list's query, swaps in its own columns and adds a month column
 * filled from _Month, which holds only the latest run. The run reads each card with its type's
 * life, residual rate and method inside one transaction and updates the card totals. Only after
 * the commit does it replace _Month and rebind, so a failed run leaves the earlier figures on
 * screen.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using OESLibrary;

namespace OperateExamSystem
{
    /// <summary>
    /// 计提折旧：为每张在用卡片计提一个月，累计折旧不超过 原值×(1−净残值率)
    /// </summary>
    public class FrmDepreciation : FrmCapitalAssetsCard
    {
        /// <summary>
        /// 本次计提各卡片的本月折旧
        /// </summary>
        private Dictionary<int, decimal> _Month = new Dictionary<int, decimal>();
        private ToolStripButton btnAccrue;

        public FrmDepreciation()
        {
            Text = "计提折旧";
            // Replaces the column list set by the base constructor, showing the month's
            // depreciation in place of type and department.
            _Columns = new string[] { "cCardNum", "卡片编号", "cAssetName", "资产名称", "dblMonth", "本月折旧", "dblDepr", "累计折旧", "dblNet", "净值" };
            btnAccrue = NewButton("btnAccrue", " 计提", Properties.Resources.正确, btnAccrue_Click);
            toolStrip1.Items.Insert(0, btnAccrue);
        }

        protected override DataTable GetList()
        {
            DataTable dt = base.GetList();
            // Placed at dblDepr's ordinal so it sits just before it; cards with no entry in _Month
            // keep a null month value.
            dt.Columns.Add("dblMonth", typeof(decimal)).SetOrdinal(dt.Columns["dblDepr"].Ordinal);
            foreach (DataRow row in dt.Rows)
                if (_Month.ContainsKey(Convert.ToInt32(row["id"]))) row["dblMonth"] = _Month[Convert.ToInt32(row["id"])];
            return dt;
        }

        private void btnAccrue_Click(object sender, EventArgs e)
        {
            try
            {
                Dictionary<int, decimal> month = new Dictionary<int, decimal>();
                using (SqlConnection conn = new SqlConnection(DbObject._ConnectionString))
                {
                    conn.Open();
                    SqlTransaction trans = conn.BeginTransaction();
                    try
                    {
                        SqlDataAdapter sda = new SqlDataAdapter(new SqlCommand(@"select c.id,c.dblValue,c.dblDepr,c.dblWorkTotal,c.dblWork,t.iLife,t.dblNetResRate,t.cDeprMethod
                            from fa_Cards c join fa_AssetTypes t on t.id=c.iTypeID where c.c_accid=@accid and c.c_eid=@eid and c.c_status=1", conn, trans));
                        sda.SelectCommand.Parameters.AddWithValue("@accid", _CurrentAccountID);
                        sda.SelectCommand.Parameters.AddWithValue("@eid", _CurrentExamID);
                        DataTable dt = new DataTable();
                        sda.Fill(dt);
                        foreach (DataRow row in dt.Rows)
                        {
                            // 工作总量或使用月限为 0 的卡片本月不计提
                            if (Convert.ToDecimal(row[row["cDeprMethod"].ToString() == "工作量法" ? "dblWorkTotal" : "iLife"]) == 0) continue;
                            // Depreciable amount; for example, a value of 12000 at a rate of 5
                            // gives 12000 × 0.95 = 11400.
                            decimal amount = Convert.ToDecimal(row["dblValue"]) * (1 - Convert.ToDecimal(row["dblNetResRate"]) / 100);
                            decimal work = 0, depr;
                            if (row["cDeprMethod"].ToString() == "工作量法")
                            {
                                work = Convert.ToDecimal(row["dblWork"]);
                                // 工作量法 charges the pending work: with a total of 1000 and work of
                                // 50, 11400 / 1000 × 50 = 570. Other methods spread the amount
                                // evenly, so an iLife of 60 gives 190.
                                depr = amount / Convert.ToDecimal(row["dblWorkTotal"]) * work;
                            }
                            else
                                depr = amount / Convert.ToInt32(row["iLife"]);
                            // Rounded to two decimals (banker's rounding by default) and capped at
                            // the amount not yet depreciated; with dblDepr at 11300, only 100 is
                            // charged.
                            depr = Math.Min(Math.Round(depr, 2), amount - Convert.ToDecimal(row["dblDepr"]));
                            // The used work moves from dblWork to dblWorkSum, leaving dblWork at
                            // zero for workload cards; for other methods work is 0, so both stay
                            // unchanged.
                            DbObject.ExecSql(conn, trans, "update fa_Cards set dblDepr=dblDepr+@depr,dblWorkSum=dblWorkSum+@work,dblWork=dblWork-@work where id=@id",
                                new SqlParameter("@depr", depr), new SqlParameter("@work", (double)work), new SqlParameter("@id", row["id"]));
                            month[Convert.ToInt32(row["id"])] = depr;
                        }
                        trans.Commit();
                    }
                    catch
                    {
                        trans.Rollback();
                        throw;
                    }
                }
                _Month = month;
                dgvDatabind();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
