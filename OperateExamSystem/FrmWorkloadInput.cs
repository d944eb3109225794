/*
 * Reuses the fixed-asset card grid for monthly workload entry. The constructor narrows the cards
 * to the 工作量法 method, adds a Save button and unlocks the grid. GetList then locks every column but
 * dblWork, and Save writes each row's dblWork back to fa_Cards before rebinding.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using OESLibrary;

namespace OperateExamSystem
{
    /// <summary>
    /// 工作量录入：工作量法的在用卡片，录入本月工作量
    /// </summary>
    public class FrmWorkloadInput : FrmCapitalAssetsCard
    {
        private ToolStripButton btnSave;

        public FrmWorkloadInput()
        {
            Text = "工作量录入";
            _Where = " and t.cDeprMethod='工作量法'";
            _Columns = new string[] { "cCardNum", "卡片编号", "cAssetName", "资产名称", "dblWorkTotal", "工作总量", "dblWorkSum", "累计工作量", "dblWork", "本月工作量" };
            btnSave = NewButton("btnSave", " 保存", Properties.Resources.正确, btnSave_Click);
            toolStrip1.Items.Insert(0, btnSave);
            dgv.ReadOnly = false;
        }

        protected override DataTable GetList()
        {
            DataTable dt = base.GetList();
            // ReadOnly is set per column, so in the editable grid only 本月工作量 accepts input.
            foreach (DataColumn column in dt.Columns)
                column.ReadOnly = column.ColumnName != "dblWork";
            return dt;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // EndEdit first commits a cell still being edited, so its value is saved too; then
                // every row is updated, changed or not.
                dgv.EndEdit();
                foreach (DataRow row in ((DataTable)dgv.DataSource).Rows)
                    DbObject.ExecSql("update fa_Cards set dblWork=@work where id=@id",
                        new SqlParameter("@work", row["dblWork"]), new SqlParameter("@id", row["id"]));
                dgvDatabind();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
