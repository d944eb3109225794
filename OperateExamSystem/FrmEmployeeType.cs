/*
 * Lists the employee types (persontype rows) of the current account and exam in a grid, narrowed
 * by the text in the 查询 box, and lets the user add, edit or soft-delete one. dgvDatabind reloads
 * the grid from the database on load, on each filter keystroke, on refresh and after each add,
 * edit or delete, and every reload clears the selection. The chosen row's id is kept in
 * _CurrentTypeID, which cell clicks and selection changes set and Modify and Delete read. Adding
 * and editing both open the modal FrmEmployeeTypeChange, with or without an id.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using OESLibrary;

namespace OperateExamSystem
{
    public class FrmEmployeeType : FrmMethod
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmEmployeeType()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 保存当前选中ID
        /// </summary>
        private string _CurrentTypeID;

        private Panel panel2;
        private TextBox txtFilter;
        private Label label2;
        private Button btnFilter;
        private ToolStrip toolStrip1;
        private ToolStripButton btnModify;
        private ToolStripButton btnAdd;
        private ToolStripButton btnDelete;
        private ToolStripButton btnRefresh;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton btnClose;
        private DataGridView dgv;
        private IContainer components = null;

        private void FrmEmployeeType_Load(object sender, EventArgs e)
        {
            // The first query runs once the form and its controls exist, so the grid is filled
            // before it is shown.
            dgvDatabind();
        }

        /// <summary>
        /// Doubles single quotes so the value stays inside its SQL string literal, e.g. a'b becomes
        /// a''b.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// 绑定GridView数据源
        /// </summary>
        private void dgvDatabind()
        {
            try
            {
                // Only rows with c_status=1 are listed, so rows soft-deleted by btnDelete_Click
                // drop out on the next reload.
                string strSQL = string.Format(@"select id,cPersonTypeCode,cPersonTypeName from persontype 
                    where c_accid='{0}' and c_eid='{1}' and c_status=1", EscapeSql(_CurrentAccountID), EscapeSql(_CurrentExamID));
                DataTable objDT = DbObject.GetDataSource(strSQL);
                // Only rows whose code or name contains the 查询 box's text are shown; an empty box
                // shows them all.
                foreach (DataRow dr in objDT.Select())
                    if (!dr["cPersonTypeCode"].ToString().Contains(txtFilter.Text) && !dr["cPersonTypeName"].ToString().Contains(txtFilter.Text)) dr.Delete();
                // Delete only marks rows, and AcceptChanges then removes them. The loop runs over
                // the array returned by Select(), not over Rows, so removing rows does not disturb
                // it. Example: with the filter "0", a row with code 01 stays and a row with code
                // A2 and name 工人 is dropped.
                objDT.AcceptChanges();
                // Setting DataSource raises ColumnAdded for each column, which sets the headers
                // and hides id.
                dgv.DataSource = objDT;
                // Binding can select the first row, so selection and the remembered row are
                // cleared; Modify and Delete then do nothing until the user selects a row.
                dgv.ClearSelection();
                _CurrentTypeID = null;
            }
            catch (Exception ex)
            {
                // A failed query leaves the grid as it was and the form open.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            try
            {
                // _CurrentTypeID is set by a click or a selection change and is cleared on every
                // reload, so this does nothing until a row has been selected.
                if (string.IsNullOrEmpty(_CurrentTypeID)) return;
                // Passing the id opens the edit form on that row.
                FrmEmployeeTypeChange objFrm = new FrmEmployeeTypeChange(_CurrentTypeID);
                objFrm.ShowDialog();
                // ShowDialog blocks until the edit form closes, so the reload always sees its
                // changes, whatever the dialog result.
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
                // The constructor with no id is the one used for adding a new type.
                FrmEmployeeTypeChange objFrm = new FrmEmployeeTypeChange();
                objFrm.ShowDialog();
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
                // The grid uses full-row selection and MultiSelect is off, so at most one row can
                // be selected here.
                if (dgv.SelectedRows.Count < 1) return;
                if (MessageBox.Show("确定要删除该职员类型吗？",
                    "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                long id;
                // Only a value that parses as a long is put into the SQL; otherwise the delete is
                // silently skipped.
                if (!long.TryParse(_CurrentTypeID, out id)) return;
                // Soft delete: the row is kept and only flagged with c_status=0.
                string strSQL = string.Format(@"update persontype set c_status=0 where id={0}", id);
                // After this update the row fails the c_status=1 test, so the reload below drops
                // it from the grid.
                DbObject.ExecSql(strSQL);
                dgvDatabind();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                dgvDatabind();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Only the grid's data changes here; closing is the sole way this form ends.
            Close();
        }

        private void dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks arrive with index -1 and have no row to read.
                if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
                // The "id" column is hidden but still bound, so its value can be read here.
                _CurrentTypeID = dgv["id", e.RowIndex].Value.ToString();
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
                // Arrow keys move the selection without a click, so the remembered row follows
                // the selected one.
                _CurrentTypeID = dgv.SelectedRows.Count > 0 ? string.Format("{0}", dgv.SelectedRows[0].Cells["id"].Value) : null;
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
                // As in dgv_CellClick, header double-clicks carry a negative index and are
                // ignored.
                if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
                // Opens the double-clicked row itself rather than the stored _CurrentTypeID.
                FrmEmployeeTypeChange objFrm = new FrmEmployeeTypeChange(dgv["id", e.RowIndex].Value.ToString());
                objFrm.ShowDialog();
                dgvDatabind();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dgv_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            // Runs once per bound column. Code gets a fixed width of 120 and name fills the rest
            // of the grid. Every other column, id included, is hidden.
            switch (e.Column.Name)
            {
                case "cPersonTypeCode":
                    e.Column.HeaderText = "职员类型编码";
                    e.Column.Width = 120;
                    break;
                case "cPersonTypeName":
                    e.Column.HeaderText = "职员类型名称";
                    e.Column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    break;
                default:
                    e.Column.Visible = false;
                    break;
            }
        }

        private void txtFilter_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Each keystroke runs the database query again before filtering, so typing "ab"
                // queries twice.
                dgvDatabind();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is null unless a designer adds container-owned components, so this
            // dispose step is skipped here.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base form then releases its own resources and child controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires every event handler, so it must run in the constructor
        /// before Load fires. The small btnFilter button beside the filter box is wired to
        /// btnRefresh_Click, so it reloads just like 刷新.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            panel2 = new Panel();
            txtFilter = new TextBox();
            label2 = new Label();
            btnFilter = new Button();
            toolStrip1 = new ToolStrip();
            btnModify = new ToolStripButton();
            btnAdd = new ToolStripButton();
            btnDelete = new ToolStripButton();
            btnRefresh = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            btnClose = new ToolStripButton();
            dgv = new DataGridView();
            panel2.SuspendLayout();
            toolStrip1.SuspendLayout();
            ((ISupportInitialize)dgv).BeginInit();
            SuspendLayout();

            panel2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panel2.BackColor = Color.WhiteSmoke;
            panel2.BorderStyle = BorderStyle.FixedSingle;
            panel2.Controls.Add(txtFilter);
            panel2.Controls.Add(label2);
            panel2.Controls.Add(btnFilter);
            panel2.Location = new Point(-1, 35);
            panel2.Name = "panel2";
            panel2.Size = new Size(579, 47);
            panel2.TabIndex = 26;

            txtFilter.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtFilter.BorderStyle = BorderStyle.FixedSingle;
            txtFilter.Location = new Point(78, 13);
            txtFilter.Name = "txtFilter";
            txtFilter.Size = new Size(450, 21);
            txtFilter.TabIndex = 1;
            txtFilter.TextChanged += txtFilter_TextChanged;

            label2.AutoSize = true;
            label2.Location = new Point(31, 17);
            label2.Name = "label2";
            label2.Size = new Size(41, 12);
            label2.TabIndex = 0;
            label2.Text = "查询：";

            btnFilter.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnFilter.BackColor = Color.Transparent;
            btnFilter.FlatAppearance.BorderSize = 0;
            btnFilter.FlatAppearance.MouseDownBackColor = Color.Tan;
            btnFilter.FlatAppearance.MouseOverBackColor = Color.NavajoWhite;
            btnFilter.FlatStyle = FlatStyle.Flat;
            btnFilter.Image = Properties.Resources.刷新;
            btnFilter.ImageAlign = ContentAlignment.BottomCenter;
            btnFilter.Location = new Point(527, 10);
            btnFilter.Name = "btnFilter";
            btnFilter.Size = new Size(39, 26);
            btnFilter.TabIndex = 4;
            btnFilter.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnFilter.UseVisualStyleBackColor = false;
            btnFilter.Click += btnRefresh_Click;

            toolStrip1.BackColor = Color.Linen;
            toolStrip1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip1.Items.AddRange(new ToolStripItem[] {
                btnModify,
                btnAdd,
                btnDelete,
                btnRefresh,
                toolStripSeparator1,
                btnClose});
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Padding = new Padding(8, 4, 4, 4);
            toolStrip1.RenderMode = ToolStripRenderMode.Professional;
            toolStrip1.Size = new Size(577, 38);
            toolStrip1.TabIndex = 24;
            toolStrip1.Text = "toolStrip1";

            btnModify.BackColor = Color.Transparent;
            btnModify.Image = Properties.Resources.修改;
            btnModify.ImageScaling = ToolStripItemImageScaling.None;
            btnModify.ImageTransparentColor = Color.Magenta;
            btnModify.Margin = new Padding(0, 1, 8, 2);
            btnModify.Name = "btnModify";
            btnModify.Padding = new Padding(4, 2, 4, 2);
            btnModify.Size = new Size(66, 27);
            btnModify.Text = " 修改";
            btnModify.Click += btnModify_Click;

            btnAdd.BackColor = Color.Transparent;
            btnAdd.Image = Properties.Resources.增加;
            btnAdd.ImageScaling = ToolStripItemImageScaling.None;
            btnAdd.ImageTransparentColor = Color.Magenta;
            btnAdd.Margin = new Padding(0, 1, 8, 2);
            btnAdd.Name = "btnAdd";
            btnAdd.Padding = new Padding(4, 2, 4, 2);
            btnAdd.Size = new Size(66, 27);
            btnAdd.Text = " 新增";
            btnAdd.Click += btnAdd_Click;

            btnDelete.BackColor = Color.Transparent;
            btnDelete.Image = Properties.Resources.错误;
            btnDelete.ImageScaling = ToolStripItemImageScaling.None;
            btnDelete.ImageTransparentColor = Color.Magenta;
            btnDelete.Margin = new Padding(0, 1, 8, 2);
            btnDelete.Name = "btnDelete";
            btnDelete.Padding = new Padding(4, 2, 4, 2);
            btnDelete.Size = new Size(66, 27);
            btnDelete.Text = " 删除";
            btnDelete.Click += btnDelete_Click;

            btnRefresh.BackColor = Color.Transparent;
            btnRefresh.Image = Properties.Resources.刷新;
            btnRefresh.ImageScaling = ToolStripItemImageScaling.None;
            btnRefresh.ImageTransparentColor = Color.Magenta;
            btnRefresh.Margin = new Padding(0, 1, 8, 2);
            btnRefresh.Name = "btnRefresh";
            btnRefresh.Padding = new Padding(4, 2, 4, 2);
            btnRefresh.Size = new Size(66, 27);
            btnRefresh.Text = " 刷新";
            btnRefresh.Click += btnRefresh_Click;

            toolStripSeparator1.Margin = new Padding(3, 0, 3, 0);
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 30);

            btnClose.BackColor = Color.Transparent;
            btnClose.Image = Properties.Resources.关闭;
            btnClose.ImageScaling = ToolStripItemImageScaling.None;
            btnClose.ImageTransparentColor = Color.Magenta;
            btnClose.Margin = new Padding(8, 1, 0, 2);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(58, 27);
            btnClose.Text = " 关闭";
            btnClose.Click += btnClose_Click;

            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToResizeRows = false;
            dgv.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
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
            dgv.Location = new Point(12, 81);
            dgv.MultiSelect = false;
            dgv.Name = "dgv";
            dgv.ReadOnly = true;
            dgv.RowHeadersVisible = false;
            dgv.RowTemplate.Height = 23;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.Size = new Size(553, 300);
            dgv.TabIndex = 25;
            dgv.CellClick += dgv_CellClick;
            dgv.SelectionChanged += dgv_SelectionChanged;
            dgv.CellDoubleClick += dgv_CellDoubleClick;
            dgv.ColumnAdded += dgv_ColumnAdded;

            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(577, 393);
            Controls.Add(panel2);
            Controls.Add(toolStrip1);
            Controls.Add(dgv);
            Name = "FrmEmployeeType";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "职员类型";
            Load += FrmEmployeeType_Load;
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ((ISupportInitialize)dgv).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
