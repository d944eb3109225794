/*
 * Shows salary tables in the inherited upper grid and the items of the selected table in a lower
 * grid, where name, type and formula are edited in place. A change of selection stores the table
 * id in _TblID and reloads the lower grid. Saving runs in one transaction: it deletes every
 * formula of the table, deletes items no longer kept, updates or inserts the rest, writes the
 * non-empty formulas again, and then reloads the grid so that new rows get their database ids.
 */
using System;
using System.Collections.Generic;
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

        /// <summary>
        /// 项目类型名称，下标即 iItemType；未选类型为其他
        /// </summary>
        private static readonly string[] _Types = { "其他", "增项", "减项" };

        private ToolStripButton btnSave;
        private Label label1;
        private DataGridView dgvItem;
        private DataGridViewTextBoxColumn colID;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewComboBoxColumn colType;
        private DataGridViewTextBoxColumn colFormula;

        /// <summary>
        /// InitializeComponent runs after the base constructor because it changes the base grid and
        /// toolbar.
        /// </summary>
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
            // The grid is cleared first, so with no table selected it stays empty.
            dgvItem.Rows.Clear();
            if (_TblID == null) return;
            DataTable items = DbObject.GetDataSetEx("select i.id,i.cItemName,i.iItemType,f.cFormula from WA_GZItem i left join WA_formula f on f.iItemID=i.id where i.iTblID=@tbl order by i.id",
                new SqlParameter("@tbl", _TblID)).Tables[0];
            foreach (DataRow row in items.Rows)
                dgvItem.Rows.Add(row["id"], row["cItemName"], _Types[(int)row["iItemType"]], row["cFormula"]);
        }

        /// <summary>
        /// Builds a command bound to the open transaction, for calls that need the command itself,
        /// such as a data adapter or ExecuteScalar.
        /// </summary>
        private static SqlCommand Command(SqlConnection conn, SqlTransaction trans, string sql, params SqlParameter[] parameters)
        {
            SqlCommand cmd = new SqlCommand(sql, conn, trans);
            cmd.Parameters.AddRange(parameters);
            return cmd;
        }

        private void dgv_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Takes the hidden id cell of the selected row; with no selection _TblID becomes
                // null and the item grid is cleared.
                _TblID = dgv.SelectedRows.Count > 0 ? dgv.SelectedRows[0].Cells["id"].Value.ToString() : null;
                LoadItems();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 在一个事务中保存项目：名称为空或已从网格删除的项目删除，其余修改或新增，公式随之重写
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (_TblID == null) return;
                dgvItem.EndEdit();
                List<string> kept = new List<string>();
                // An existing item is kept only when its row has a database id and a name that is
                // not blank; clearing a name therefore deletes that item.
                foreach (DataGridViewRow row in dgvItem.Rows)
                    if (!row.IsNewRow && row.Cells["colID"].Value != null && Convert.ToString(row.Cells["colName"].Value).Trim() != string.Empty)
                        kept.Add(row.Cells["colID"].Value.ToString());
                using (SqlConnection conn = new SqlConnection(DbObject._ConnectionString))
                {
                    conn.Open();
                    SqlTransaction trans = conn.BeginTransaction();
                    // All formulas of the table are removed up front and only the non-empty ones
                    // are written again below, so a cleared formula disappears.
                    DbObject.ExecSql(conn, trans, "delete WA_formula where iItemID in (select id from WA_GZItem where iTblID=@tbl)", new SqlParameter("@tbl", _TblID));
                    DataTable old = new DataTable();
                    new SqlDataAdapter(Command(conn, trans, "select id from WA_GZItem where iTblID=@tbl", new SqlParameter("@tbl", _TblID))).Fill(old);
                    // Any stored item whose id is not in the kept list is deleted, which covers
                    // rows removed from the grid and rows left without a name.
                    foreach (DataRow row in old.Rows)
                        if (!kept.Contains(row["id"].ToString()))
                            DbObject.ExecSql(conn, trans, "delete WA_GZItem where id=@id", new SqlParameter("@id", row["id"]));
                    foreach (DataGridViewRow row in dgvItem.Rows)
                    {
                        string name = Convert.ToString(row.Cells["colName"].Value).Trim();
                        string formula = Convert.ToString(row.Cells["colFormula"].Value).Trim();
                        object id = row.Cells["colID"].Value;
                        if (row.IsNewRow || name == string.Empty) continue;
                        // The type is the index of the chosen text in _Types; a cell with no
                        // choice gives −1, which Math.Max turns into 0 (其他). For example, "减项"
                        // gives 2.
                        SqlParameter[] pars = { new SqlParameter("@name", name), new SqlParameter("@type", Math.Max(Array.IndexOf(_Types, row.Cells["colType"].Value), 0)),
                            new SqlParameter("@tbl", _TblID), new SqlParameter("@accid", _CurrentAccountID), new SqlParameter("@eid", _CurrentExamID) };
                        if (id == null)
                        {
                            DbObject.ExecSql(conn, trans, "insert WA_GZItem(iTblID,cItemName,iItemType,c_accid,c_eid) values(@tbl,@name,@type,@accid,@eid)", pars);
                            // The new item's id is read back as the largest id for this account
                            // and exam, so that its formula can refer to it.
                            id = Command(conn, trans, "select max(id) from WA_GZItem where c_eid=@eid and c_accid=@accid",
                                new SqlParameter("@eid", _CurrentExamID), new SqlParameter("@accid", _CurrentAccountID)).ExecuteScalar();
                        }
                        else
                            DbObject.ExecSql(conn, trans, "update WA_GZItem set cItemName=@name,iItemType=@type where id=@id", pars[0], pars[1], new SqlParameter("@id", id));
                        if (formula != string.Empty)
                            DbObject.ExecSql(conn, trans, "insert WA_formula(iItemID,cFormula,c_accid,c_eid) values(@id,@formula,@accid,@eid)",
                                new SqlParameter("@id", id), new SqlParameter("@formula", formula),
                                new SqlParameter("@accid", _CurrentAccountID), new SqlParameter("@eid", _CurrentExamID));
                    }
                    trans.Commit();
                }
                // Reloading fills colID for newly inserted rows, so a second save updates them
                // instead of inserting them again.
                LoadItems();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Inserts the save button into the inherited toolbar at position 4, shrinks the inherited
        /// grid to the upper area and hooks its SelectionChanged.
        /// </summary>
        private void InitializeComponent()
        {
            btnSave = NewButton("btnSave", " 保存", Properties.Resources.正确, btnSave_Click);
            label1 = new Label();
            dgvItem = new DataGridView();
            colID = new DataGridViewTextBoxColumn();
            colName = new DataGridViewTextBoxColumn();
            colType = new DataGridViewComboBoxColumn();
            colFormula = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)dgvItem).BeginInit();
            SuspendLayout();

            toolStrip1.Items.Insert(4, btnSave);

            dgv.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dgv.Size = new Size(553, 180);
            dgv.SelectionChanged += dgv_SelectionChanged;

            label1.AutoSize = true;
            label1.Location = new Point(12, 236);
            label1.Name = "label1";
            label1.Text = "工资项目：";

            colID.Name = "colID";
            colID.Visible = false;
            colName.HeaderText = "项目名称";
            colName.Name = "colName";
            colType.HeaderText = "类型";
            colType.Items.AddRange(_Types);
            colType.Name = "colType";
            colFormula.HeaderText = "公式";
            colFormula.Name = "colFormula";

            dgvItem.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvItem.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvItem.BackgroundColor = Color.White;
            dgvItem.Columns.AddRange(new DataGridViewColumn[] { colID, colName, colType, colFormula });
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
