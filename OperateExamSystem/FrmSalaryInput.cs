/*
 * Builds an editable salary grid for one salary table: one row per active employee of the current
 * account and exam, one decimal column per salary item, and three computed totals. Loading the
 * form fills the table picker. Each change of selection reloads the table's items into _Items,
 * rebuilds the grid's DataTable with formula columns, and fills the plain item cells from stored
 * details. Saving reads the same _Items and the bound DataTable, and replaces every head and
 * detail row of the selected table inside one transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using OESLibrary;

namespace OperateExamSystem
{
    /// <summary>
    /// 工资录入：每个职员一行、每个工资项目一列；有公式的项目与三个合计为计算列
    /// </summary>
    public class FrmSalaryInput : FrmMethod
    {
        /// <summary>
        /// 当前工资表的项目
        /// </summary>
        private DataTable _Items;

        private ToolStrip toolStrip1;
        private ToolStripButton btnSave;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton btnClose;
        private Label label1;
        private ComboBox cboTable;
        private DataGridView dgv;

        public FrmSalaryInput()
        {
            InitializeComponent();
        }

        private void FrmSalaryInput_Load(object sender, EventArgs e)
        {
            try
            {
                // Binding the DataSource selects the first row and so raises SelectedIndexChanged,
                // which builds the grid for that table.
                cboTable.DataSource = DbObject.GetDataSetEx("select id,cTblName from WA_GZtblset where c_accid=@accid and c_eid=@eid and c_status=1 order by cTblCode",
                    new SqlParameter("@accid", _CurrentAccountID), new SqlParameter("@eid", _CurrentExamID)).Tables[0];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 按选中的工资表建立录入表并填入已保存的数据
        /// </summary>
        private void cboTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Before the DataSource is bound, or when the list is empty, there is no value,
                // and the grid is left as it is.
                if (cboTable.SelectedValue == null) return;
                // Kept in the _Items field because saving walks the same item list to write one
                // detail row per item.
                _Items = DbObject.GetDataSetEx("select i.id,i.cItemName,i.iItemType,f.cFormula from WA_GZItem i left join WA_formula f on f.iItemID=i.id where i.iTblID=@tbl order by i.id",
                    new SqlParameter("@tbl", cboTable.SelectedValue)).Tables[0];
                DataTable data = new DataTable();
                data.Columns.Add("id", typeof(int));
                // The hidden id column keeps the Person id so that saving can write it; code and
                // name are for display only.
                data.Columns.Add("职员编码").ReadOnly = true;
                data.Columns.Add("职员姓名").ReadOnly = true;
                // Each total starts as the expression "0", so a table with no items of a type
                // still computes 0.
                string pay = "0", deduct = "0";
                foreach (DataRow item in _Items.Rows)
                {
                    data.Columns.Add(item["cItemName"].ToString(), typeof(decimal));
                    // Type 1 items add to the pay total and type 2 items to the deduction total;
                    // any other type is in neither. Example: items A (1), B (1) and C (2) give
                    // "0+[A]+[B]" and "0+[C]".
                    if ((int)item["iItemType"] == 1) pay += "+[" + item["cItemName"] + "]";
                    if ((int)item["iItemType"] == 2) deduct += "+[" + item["cItemName"] + "]";
                }
                // Expressions are set only after every item column exists, because an expression
                // naming a column not yet added throws; this lets a formula refer to any item,
                // whatever its order.
                foreach (DataRow item in _Items.Rows)
                    if (item["cFormula"].ToString().Trim() != string.Empty) data.Columns[item["cItemName"].ToString()].Expression = item["cFormula"].ToString();
                data.Columns.Add("应发合计", typeof(decimal), pay);
                data.Columns.Add("扣款合计", typeof(decimal), deduct);
                // Net pay is the pay total minus the deduction total; for example 5000 − 300 =
                // 4700.
                data.Columns.Add("实发合计", typeof(decimal), "[应发合计]-[扣款合计]");

                // Loads every stored value of this table at once; rows are then looked up by
                // person and item in memory.
                DataTable values = DbObject.GetDataSetEx("select h.iPersonID,d.iItemID,d.dblValue from WA_GZDataDetail d join WA_GZDataHead h on h.id=d.iHeadID where h.iTblID=@tbl",
                    new SqlParameter("@tbl", cboTable.SelectedValue)).Tables[0];
                DataTable persons = DbObject.GetDataSetEx("select id,cPersonCode,cPersonName from Person where c_accid=@accid and c_eid=@eid and c_status=1 order by cPersonCode",
                    new SqlParameter("@accid", _CurrentAccountID), new SqlParameter("@eid", _CurrentExamID)).Tables[0];
                foreach (DataRow person in persons.Rows)
                {
                    DataRow row = data.NewRow();
                    row["id"] = person["id"];
                    row["职员编码"] = person["cPersonCode"];
                    row["职员姓名"] = person["cPersonName"];
                    foreach (DataRow item in _Items.Rows)
                    {
                        DataColumn col = data.Columns[item["cItemName"].ToString()];
                        // Formula columns are computed and read-only, so no stored value is
                        // assigned to them.
                        if (col.Expression != string.Empty) continue;
                        DataRow[] found = values.Select(string.Format("iPersonID={0} and iItemID={1}", person["id"], item["id"]));
                        // A person with no stored value for an item starts at 0.
                        row[col] = found.Length > 0 ? found[0]["dblValue"] : 0m;
                    }
                    data.Rows.Add(row);
                }
                dgv.DataSource = data;
                // The id column stays in the DataTable for saving but is hidden from the user.
                dgv.Columns["id"].Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 在一个事务中以当前数据替换该工资表的表头与明细
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (cboTable.SelectedValue == null) return;
                // Pushes a cell still being edited into the DataTable, so the totals and the saved
                // values include it.
                dgv.EndEdit();
                dgv.BindingContext[dgv.DataSource].EndCurrentEdit();
                object tbl = cboTable.SelectedValue;
                using (SqlConnection conn = new SqlConnection(DbObject._ConnectionString))
                {
                    conn.Open();
                    SqlTransaction trans = conn.BeginTransaction();
                    // Details are deleted first because they are found through their heads; if the
                    // heads were deleted first, the subquery would find nothing.
                    DbObject.ExecSql(conn, trans, "delete WA_GZDataDetail where iHeadID in (select id from WA_GZDataHead where iTblID=@tbl)", new SqlParameter("@tbl", tbl));
                    DbObject.ExecSql(conn, trans, "delete WA_GZDataHead where iTblID=@tbl", new SqlParameter("@tbl", tbl));
                    foreach (DataRow row in ((DataTable)dgv.DataSource).Rows)
                    {
                        // The three computed totals are stored on the head, so other code can read
                        // sums without evaluating formulas.
                        DbObject.ExecSql(conn, trans, "insert WA_GZDataHead(iTblID,iPersonID,dblPay,dblDeduct,dblReal,c_accid,c_eid) values(@tbl,@person,@pay,@deduct,@real,@accid,@eid)",
                            new SqlParameter("@tbl", tbl), new SqlParameter("@person", row["id"]), new SqlParameter("@pay", row["应发合计"]),
                            new SqlParameter("@deduct", row["扣款合计"]), new SqlParameter("@real", row["实发合计"]),
                            new SqlParameter("@accid", _CurrentAccountID), new SqlParameter("@eid", _CurrentExamID));
                        // Reads back the newest head id for this account and exam within the same
                        // transaction; the detail rows below use it as their head key.
                        object head = new SqlCommand("select max(id) from WA_GZDataHead where c_eid=@eid and c_accid=@accid", conn, trans)
                        {
                            Parameters = { new SqlParameter("@eid", _CurrentExamID), new SqlParameter("@accid", _CurrentAccountID) }
                        }.ExecuteScalar();
                        // One detail row per item, formula items included, so computed values are
                        // stored as well.
                        foreach (DataRow item in _Items.Rows)
                            DbObject.ExecSql(conn, trans, "insert WA_GZDataDetail(iHeadID,iItemID,dblValue,c_accid,c_eid) values(@head,@item,@value,@accid,@eid)",
                                new SqlParameter("@head", head), new SqlParameter("@item", item["id"]), new SqlParameter("@value", row[item["cItemName"].ToString()]),
                                new SqlParameter("@accid", _CurrentAccountID), new SqlParameter("@eid", _CurrentExamID));
                    }
                    // Nothing is committed unless every statement above succeeds; on an exception
                    // the error is shown instead.
                    trans.Commit();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Wires Load and SelectedIndexChanged here, so the table list is loaded when the form
        /// first shows and the grid follows each selection.
        /// </summary>
        private void InitializeComponent()
        {
            toolStrip1 = new ToolStrip();
            btnSave = NewButton("btnSave", " 保存", Properties.Resources.正确, btnSave_Click);
            toolStripSeparator1 = new ToolStripSeparator();
            btnClose = NewButton("btnClose", " 关闭", Properties.Resources.关闭, btnClose_Click);
            label1 = new Label();
            cboTable = new ComboBox();
            dgv = new DataGridView();
            toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgv).BeginInit();
            SuspendLayout();

            toolStrip1.BackColor = Color.Linen;
            toolStrip1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip1.Items.AddRange(new ToolStripItem[] { btnSave, toolStripSeparator1, btnClose });
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Padding = new Padding(8, 4, 4, 4);
            toolStrip1.RenderMode = ToolStripRenderMode.Professional;

            toolStripSeparator1.Size = new Size(6, 30);
            btnClose.Margin = new Padding(8, 1, 0, 2);
            btnClose.Padding = Padding.Empty;

            label1.AutoSize = true;
            label1.Location = new Point(12, 52);
            label1.Name = "label1";
            label1.Text = "工资表：";

            cboTable.DisplayMember = "cTblName";
            cboTable.DropDownStyle = ComboBoxStyle.DropDownList;
            cboTable.Location = new Point(70, 48);
            cboTable.Name = "cboTable";
            cboTable.Size = new Size(200, 20);
            cboTable.ValueMember = "id";
            cboTable.SelectedIndexChanged += cboTable_SelectedIndexChanged;

            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgv.BackgroundColor = Color.White;
            dgv.DefaultCellStyle.Format = "0.00";
            dgv.Location = new Point(12, 78);
            dgv.Name = "dgv";
            dgv.RowHeadersWidth = 24;
            dgv.Size = new Size(676, 353);

            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(700, 443);
            Controls.Add(toolStrip1);
            Controls.Add(label1);
            Controls.Add(cboTable);
            Controls.Add(dgv);
            Name = "FrmSalaryInput";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "工资录入";
            Load += FrmSalaryInput_Load;
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dgv).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
