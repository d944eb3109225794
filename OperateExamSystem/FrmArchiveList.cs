/*
 * Base list window for archive tables. It shows the current account and exam's active rows in a
 * read-only single-row-select grid, keeps the selected row's key in _CurrentID, and hands adding
 * and modifying to a modal FrmArchiveChange. Subclasses pass the table, caption and column pairs
 * to the constructor, and can change _KeyColumn, the type filter or the virtual query, open and
 * delete methods. Each button or double-click that can change data ends by rebinding the grid,
 * which also clears the selection and _CurrentID.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using OESLibrary;

namespace OperateExamSystem
{
    /// <summary>
    /// 档案列表：列出当前账套与考试中未删除的档案行，新增、修改通过编辑窗口，删除只置 c_status=0
    /// </summary>
    public class FrmArchiveList : FrmMethod
    {
        /// <summary>
        /// 表名、主键列、列（列名与列标题交替）、可选的类型列及其值（筛选并在新增时写入）
        /// </summary>
        protected string _Table;
        /// <summary>
        /// The default query aliases this column as id, and that grid column is what the selection
        /// handlers read.
        /// </summary>
        protected string _KeyColumn = "id";
        protected string[] _Columns;
        protected string _TypeColumn;
        protected int _TypeValue;

        /// <summary>
        /// 保存当前选中ID
        /// </summary>
        protected string _CurrentID;

        protected ToolStrip toolStrip1;
        protected ToolStripButton btnModify;
        protected ToolStripButton btnAdd;
        protected ToolStripButton btnDelete;
        protected ToolStripButton btnRefresh;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton btnClose;
        protected DataGridView dgv;

        public FrmArchiveList(string table, string caption, params string[] columns)
        {
            InitializeComponent();
            _Table = table;
            _Columns = columns;
            Text = caption;
        }

        /// <summary>
        /// 列表的查询，按当前账套与考试筛选
        /// </summary>
        protected virtual DataTable GetList()
        {
            // Example: key i_id with columns ccode and ccode_name builds "i_id as
            // id,ccode,ccode_name".
            string cols = _KeyColumn + " as id";
            for (int i = 0; i < _Columns.Length; i += 2) cols += "," + _Columns[i];
            string sql = string.Format("select {0} from {1} where c_accid=@accid and c_eid=@eid and c_status=1", cols, _Table);
            // Without a type column, all active rows are listed; with one, only rows whose type
            // column equals _TypeValue are listed.
            if (_TypeColumn == null)
                return DbObject.GetDataSetEx(sql + " order by id", new SqlParameter("@accid", _CurrentAccountID), new SqlParameter("@eid", _CurrentExamID)).Tables[0];
            return DbObject.GetDataSetEx(sql + string.Format(" and {0}=@type order by id", _TypeColumn), new SqlParameter("@accid", _CurrentAccountID),
                new SqlParameter("@eid", _CurrentExamID), new SqlParameter("@type", _TypeValue)).Tables[0];
        }

        /// <summary>
        /// 打开编辑窗口；id 为空时新增
        /// </summary>
        protected virtual void OpenChange(string id)
        {
            FrmArchiveChange objFrm = new FrmArchiveChange(_Table, _KeyColumn, Text, id, _TypeColumn, _TypeValue, _Columns);
            // ShowDialog blocks until the editor closes, so the callers can rebind immediately
            // after it returns.
            objFrm.ShowDialog();
        }

        /// <summary>
        /// 双击行时打开；默认同修改
        /// </summary>
        protected virtual void OpenRow(string id)
        {
            OpenChange(id);
        }

        /// <summary>
        /// 删除选中行
        /// </summary>
        protected virtual void DeleteRow(string id)
        {
            // Soft delete: the row stays in the table with c_status=0 and drops out of GetList's
            // c_status=1 filter.
            DbObject.ExecSql(string.Format("update {0} set c_status=0 where {1}=@id", _Table, _KeyColumn), new SqlParameter("@id", id));
        }

        /// <summary>
        /// 绑定GridView数据源
        /// </summary>
        protected void dgvDatabind()
        {
            try
            {
                dgv.DataSource = GetList();
                // Binding can select the first row and fire SelectionChanged. Clearing the
                // selection and then nulling _CurrentID leaves nothing chosen, so Modify and
                // Delete do nothing until the user picks a row.
                dgv.ClearSelection();
                _CurrentID = null;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void FrmArchiveList_Load(object sender, EventArgs e)
        {
            dgvDatabind();
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            try
            {
                // With no row chosen, the button returns silently.
                if (string.IsNullOrEmpty(_CurrentID)) return;
                OpenChange(_CurrentID);
                dgvDatabind();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty id makes the editor insert a new row.
                OpenChange(string.Empty);
                dgvDatabind();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(_CurrentID)) return;
                // The prompt reuses the window caption; for example, 地区 gives "确定要删除该地区吗？".
                if (MessageBox.Show(string.Format("确定要删除该{0}吗？", Text),
                    "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                DeleteRow(_CurrentID);
                dgvDatabind();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            dgvDatabind();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
                // The key comes from the hidden id cell, because the row index does not identify
                // the record after a rebind.
                _CurrentID = dgv["id", e.RowIndex].Value.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dgv_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // 方向键移动选中行时没有单击，保存的ID随选中行更新
                _CurrentID = dgv.SelectedRows.Count > 0 ? string.Format("{0}", dgv.SelectedRows[0].Cells["id"].Value) : null;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
                // Double-click goes through the virtual OpenRow, so a subclass can open something
                // other than the editor, and the grid is rebound afterwards either way.
                OpenRow(dgv["id", e.RowIndex].Value.ToString());
                dgvDatabind();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dgv_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            // 标题取自列定义；未定义的列（如 id）隐藏
            e.Column.Visible = false;
            for (int i = 0; i < _Columns.Length; i += 2)
            {
                // The match ignores case, so a column returned as CCODE still finds the pair
                // ccode/科目编码 and takes its caption.
                if (!string.Equals(_Columns[i], e.Column.Name, StringComparison.OrdinalIgnoreCase)) continue;
                e.Column.HeaderText = _Columns[i + 1];
                e.Column.Visible = true;
            }
        }

        /// <summary>
        /// Builds the toolbar and grid in code. Because the grid is read-only, full-row and
        /// single-select, one _CurrentID can stand for the chosen record.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            toolStrip1 = new ToolStrip();
            btnModify = NewButton("btnModify", " 修改", Properties.Resources.修改, btnModify_Click);
            btnAdd = NewButton("btnAdd", " 新增", Properties.Resources.增加, btnAdd_Click);
            btnDelete = NewButton("btnDelete", " 删除", Properties.Resources.错误, btnDelete_Click);
            btnRefresh = NewButton("btnRefresh", " 刷新", Properties.Resources.刷新, btnRefresh_Click);
            toolStripSeparator1 = new ToolStripSeparator();
            btnClose = NewButton("btnClose", " 关闭", Properties.Resources.关闭, btnClose_Click);
            dgv = new DataGridView();
            toolStrip1.SuspendLayout();
            ((ISupportInitialize)dgv).BeginInit();
            SuspendLayout();

            toolStrip1.BackColor = Color.Linen;
            toolStrip1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip1.Items.AddRange(new ToolStripItem[] { btnModify, btnAdd, btnDelete, btnRefresh, toolStripSeparator1, btnClose });
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Padding = new Padding(8, 4, 4, 4);
            toolStrip1.RenderMode = ToolStripRenderMode.Professional;
            toolStrip1.Size = new Size(577, 38);
            toolStrip1.TabIndex = 24;

            toolStripSeparator1.Margin = new Padding(3, 0, 3, 0);
            toolStripSeparator1.Size = new Size(6, 30);
            btnClose.Margin = new Padding(8, 1, 0, 2);
            btnClose.Padding = Padding.Empty;

            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToResizeRows = false;
            dgv.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.BackgroundColor = Color.White;
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = SystemColors.Window;
            cellStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            cellStyle.ForeColor = SystemColors.ControlText;
            cellStyle.SelectionBackColor = SystemColors.GradientActiveCaption;
            cellStyle.SelectionForeColor = SystemColors.ControlText;
            cellStyle.WrapMode = DataGridViewTriState.False;
            dgv.DefaultCellStyle = cellStyle;
            dgv.Location = new Point(12, 44);
            dgv.MultiSelect = false;
            dgv.Name = "dgv";
            dgv.ReadOnly = true;
            dgv.RowHeadersVisible = false;
            dgv.RowTemplate.Height = 23;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.Size = new Size(553, 337);
            dgv.TabIndex = 25;
            dgv.CellClick += dgv_CellClick;
            dgv.SelectionChanged += dgv_SelectionChanged;
            dgv.CellDoubleClick += dgv_CellDoubleClick;
            dgv.ColumnAdded += dgv_ColumnAdded;

            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(577, 393);
            Controls.Add(toolStrip1);
            Controls.Add(dgv);
            Name = "FrmArchiveList";
            StartPosition = FormStartPosition.CenterScreen;
            Load += FrmArchiveList_Load;
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ((ISupportInitialize)dgv).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
