using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using OESLibrary;

namespace OperateExamSystem
{
    /// <summary>
    /// 工资表目录：上方为工资表档案，下方为选中工资表的工资项目（名称、类型、公式），就地编辑后保存
    /// </summary>
    public class FrmSalaryList : FrmArchiveList
    {
        /// <summary>
        /// 下方项目所属的工资表ID
        /// </summary>
        private string _TblID;

        private ToolStripButton btnSave;
        private Label label1;
        private DataGridView dgvItem;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewComboBoxColumn colType;
        private DataGridViewTextBoxColumn colFormula;

        public FrmSalaryList()
            : base("WA_GZtblset", "工资表目录",
                "cTblCode", "编号", "cTblName", "名称")
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载工资表的项目及其公式
        /// </summary>
        private void LoadItems()
        {
            DataTable items = DbObject.GetDataSetEx("select i.id,i.cItemName,i.iItemType,f.cFormula from WA_GZItem i left join WA_formula f on f.iItemID=i.id where i.iTblID=@tbl order by i.id",
                new SqlParameter("@tbl", _TblID ?? "0")).Tables[0];
            items.Columns["iItemType"].DefaultValue = 1;
            dgvItem.DataSource = items;
        }

        private void dgv_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                _TblID = dgv.SelectedRows.Count > 0 ? dgv.SelectedRows[0].Cells["id"].Value.ToString() : null;
                LoadItems();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (_TblID == null) return;
                dgvItem.EndEdit();
                dgvItem.BindingContext[dgvItem.DataSource].EndCurrentEdit();
                DataTable items = (DataTable)dgvItem.DataSource;
                using (SqlConnection conn = new SqlConnection(DbObject._ConnectionString))
                {
                    conn.Open();
                    SqlTransaction trans = conn.BeginTransaction();
                    foreach (DataRow row in items.Rows)
                    {
                        // 网格的空白新行不保存
                        if (row.RowState == DataRowState.Unchanged || row.RowState == DataRowState.Added && row["cItemName"].ToString().Trim() == string.Empty) continue;
                        object id = row["id", row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current];
                        if (row.RowState == DataRowState.Added)
                        {
                            DbObject.ExecSql(conn, trans, "insert WA_GZItem(iTblID,cItemName,iItemType,c_accid,c_eid) values(@tbl,@name,@type,@accid,@eid)",
                                new SqlParameter("@tbl", _TblID), new SqlParameter("@name", row["cItemName"]), new SqlParameter("@type", row["iItemType"]),
                                new SqlParameter("@accid", _CurrentAccountID), new SqlParameter("@eid", _CurrentExamID));
                            id = new SqlCommand("select max(id) from WA_GZItem where c_eid=@eid and c_accid=@accid", conn, trans)
                            {
                                Parameters = { new SqlParameter("@eid", _CurrentExamID), new SqlParameter("@accid", _CurrentAccountID) }
                            }.ExecuteScalar();
                        }
                        else if (row.RowState == DataRowState.Modified)
                            DbObject.ExecSql(conn, trans, "update WA_GZItem set cItemName=@name,iItemType=@type where id=@id",
                                new SqlParameter("@name", row["cItemName"]), new SqlParameter("@type", row["iItemType"]), new SqlParameter("@id", id));
                        else
                            DbObject.ExecSql(conn, trans, "delete WA_GZItem where id=@id", new SqlParameter("@id", id));
                        DbObject.ExecSql(conn, trans, "delete WA_formula where iItemID=@id", new SqlParameter("@id", id));
                        if (row.RowState != DataRowState.Deleted && row["cFormula"].ToString().Trim() != string.Empty)
                            DbObject.ExecSql(conn, trans, "insert WA_formula(iItemID,cFormula,c_accid,c_eid) values(@id,@formula,@accid,@eid)",
                                new SqlParameter("@id", id), new SqlParameter("@formula", row["cFormula"].ToString().Trim()),
                                new SqlParameter("@accid", _CurrentAccountID), new SqlParameter("@eid", _CurrentExamID));
                    }
                    trans.Commit();
                }
                LoadItems();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            btnSave = new ToolStripButton();
            label1 = new Label();
            dgvItem = new DataGridView();
            colName = new DataGridViewTextBoxColumn();
            colType = new DataGridViewComboBoxColumn();
            colFormula = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)dgvItem).BeginInit();
            SuspendLayout();

            btnSave.Image = Properties.Resources.正确;
            btnSave.ImageScaling = ToolStripItemImageScaling.None;
            btnSave.Margin = new Padding(0, 1, 8, 2);
            btnSave.Name = "btnSave";
            btnSave.Padding = new Padding(4, 2, 4, 2);
            btnSave.Text = " 保存";
            btnSave.Click += btnSave_Click;
            toolStrip1.Items.Insert(4, btnSave);

            dgv.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dgv.Size = new Size(553, 180);
            dgv.SelectionChanged += dgv_SelectionChanged;

            label1.AutoSize = true;
            label1.Location = new Point(12, 236);
            label1.Name = "label1";
            label1.Text = "工资项目：";

            colName.DataPropertyName = "cItemName";
            colName.HeaderText = "项目名称";
            colName.Name = "colName";
            colType.DataPropertyName = "iItemType";
            colType.DataSource = new[] { new { v = 1, t = "增项" }, new { v = 2, t = "减项" }, new { v = 0, t = "其他" } };
            colType.DisplayMember = "t";
            colType.HeaderText = "类型";
            colType.Name = "colType";
            colType.ValueMember = "v";
            colFormula.DataPropertyName = "cFormula";
            colFormula.HeaderText = "公式";
            colFormula.Name = "colFormula";

            dgvItem.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvItem.AutoGenerateColumns = false;
            dgvItem.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvItem.BackgroundColor = Color.White;
            dgvItem.Columns.AddRange(new DataGridViewColumn[] { colName, colType, colFormula });
            dgvItem.Location = new Point(12, 256);
            dgvItem.Name = "dgvItem";
            dgvItem.RowHeadersWidth = 24;
            dgvItem.Size = new Size(553, 225);

            ClientSize = new Size(577, 493);
            Controls.Add(label1);
            Controls.Add(dgvItem);
            Name = "FrmSalaryList";
            ((System.ComponentModel.ISupportInitialize)dgvItem).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
