/*
 * Edits one receivable or payable document: a header row in AP_Vouch and its lines in Ap_Vouchs,
 * linked by Auto_ID. Load fills the header combos from active archive rows of the current account
 * and exam, turns each stored line's subject id into display text for the grid, and locks the form
 * when the header has a non-null iPZID. Save requires a unit, a subject and a non-zero total. In
 * one transaction it then inserts or updates the header and replaces all of the lines, so any
 * failure rolls back the whole document. The header amount is recomputed from the lines, not
 * typed.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using OESLibrary;

namespace OperateExamSystem
{
    /// <summary>
    /// 应收、应付单据：表头与明细（科目、摘要、金额），表头金额为明细之和；已生成凭证的单据只读
    /// </summary>
    public class FrmBill : FrmMethod
    {
        private BillType _Type;
        /// <summary>
        /// Auto_ID of the document being edited. Null or empty opens a new document, which is
        /// inserted on save.
        /// </summary>
        private string _CurrentID;

        /// <summary>
        /// 科目：i_id 与显示文本 cName
        /// </summary>
        private DataTable _Codes;

        private ToolStrip toolStrip1;
        private ToolStripButton btnSave;
        private ToolStripButton btnCancel;
        private Panel pnlHead;
        private TextBox txtVouchID;
        private DateTimePicker dtpDate;
        private ComboBox cboUnit;
        private ComboBox cboDept;
        private ComboBox cboPerson;
        private ComboBox cboCode;
        private TextBox txtDigest;
        private TextBox txtAmount;
        private DataGridView dgv;
        private DataGridViewComboBoxColumn colCode;
        private DataGridViewTextBoxColumn colDigest;
        private DataGridViewTextBoxColumn colAmount;

        public FrmBill(BillType type, string id)
        {
            InitializeComponent();
            _Type = type;
            _CurrentID = id;
            Text = type.ToString();
        }

        private static DataTable GetTable(string sql, params SqlParameter[] parameters)
        {
            return DbObject.GetDataSetEx(sql, parameters).Tables[0];
        }

        /// <summary>
        /// 档案表中当前账套与考试的未删除行
        /// </summary>
        private static DataTable Archive(string columns, string table, string filter, params SqlParameter[] parameters)
        {
            List<SqlParameter> pars = new List<SqlParameter>(parameters);
            pars.Add(new SqlParameter("@accid", _CurrentAccountID));
            pars.Add(new SqlParameter("@eid", _CurrentExamID));
            // The filter is appended after the status condition, so it must start with " and" or "
            // order by", for example " and iType=@type order by cVenCode".
            return GetTable(string.Format("select {0} from {1} where c_accid=@accid and c_eid=@eid and c_status=1{2}", columns, table, filter), pars.ToArray());
        }

        private static void Bind(ComboBox cbo, DataTable source, object value)
        {
            // Column 0 must be the id and column 1 the display text, matching the select-list
            // order in each Archive call.
            cbo.DisplayMember = source.Columns[1].ColumnName;
            cbo.ValueMember = source.Columns[0].ColumnName;
            cbo.DataSource = source;
            // Clears the first-item selection that binding makes, so a new document starts with
            // every combo empty.
            cbo.SelectedIndex = -1;
            // If the stored id is not among the active rows, no item matches and the combo stays
            // empty.
            if (value != DBNull.Value) cbo.SelectedValue = value;
        }

        private static object Value(ComboBox cbo)
        {
            // An empty combo is saved as DBNull, so an unchosen department or person becomes SQL
            // NULL.
            return cbo.SelectedValue ?? DBNull.Value;
        }

        /// <summary>
        /// 明细行（不含新行）；有科目的才是单据的行
        /// </summary>
        private IEnumerable<DataGridViewRow> Lines()
        {
            foreach (DataGridViewRow row in dgv.Rows)
                if (!row.IsNewRow && row.Cells[0].Value != null) yield return row;
        }

        /// <summary>
        /// 科目 i_id 与显示文本互查；表格的科目列以显示文本为值，因 Mono 的下拉单元格不按 ValueMember 转换
        /// </summary>
        private object Code(object value, string from, string to)
        {
            // Compares both sides as text, so an int i_id matches its string form. Returns null
            // when nothing matches, for example for a soft-deleted subject, because _Codes holds
            // only active rows.
            foreach (DataRow code in _Codes.Rows)
                if (Convert.ToString(code[from]) == Convert.ToString(value)) return code[to];
            return null;
        }

        /// <summary>
        /// 行的金额；Mono 下输入的金额是文本
        /// </summary>
        private static decimal Amount(DataGridViewRow row)
        {
            string value = Convert.ToString(row.Cells[2].Value);
            // A null or blank cell counts as 0. Non-numeric text throws, and ShowSum or the save
            // handler reports the error.
            return value.Trim().Length == 0 ? 0m : Convert.ToDecimal(value);
        }

        private decimal Sum()
        {
            decimal sum = 0m;
            foreach (DataGridViewRow row in Lines()) sum += Amount(row);
            return sum;
        }

        private void ShowSum(object sender, EventArgs e)
        {
            try
            {
                // Runs on each cell change and row removal; for example, lines of 100 and 250.5
                // show "350.50".
                txtAmount.Text = string.Format("{0:N2}", Sum());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void FrmBill_Load(object sender, EventArgs e)
        {
            try
            {
                SqlParameter id = new SqlParameter("@id", string.IsNullOrEmpty(_CurrentID) ? "0" : _CurrentID);
                DataTable head = GetTable("select * from AP_Vouch where Auto_ID=@id", id);
                // A new document queries with "0", so it follows the same path. NewRow then
                // supplies a detached all-DBNull row, so each Bind below selects nothing.
                DataRow row = head.Rows.Count > 0 ? head.Rows[0] : head.NewRow();
                // 应收单据的单位为客户，应付单据的单位为供应商
                UnitFormType unit = _Type <= BillType.应收贷项 ? UnitFormType.客户 : UnitFormType.供应商;
                _Codes = Archive("i_id,ccode+' '+ccode_name as cName", "code", " order by ccode");
                Bind(cboUnit, Archive("id,cVenName", "Vendor", " and iType=@type order by cVenCode", new SqlParameter("@type", (int)unit)), row["iDwID"]);
                Bind(cboDept, Archive("id,cDepName", "Department", " order by cDepCode"), row["iDepID"]);
                Bind(cboPerson, Archive("id,cPersonName", "Person", " order by cPersonCode"), row["iPersonID"]);
                // The header combo binds a copy of _Codes by i_id, while the grid column below
                // binds the original by display text.
                Bind(cboCode, _Codes.Copy(), row["iCodeID"]);
                colCode.DataSource = _Codes;
                colCode.ValueMember = "cName";
                colCode.DisplayMember = "cName";
                if (head.Rows.Count > 0)
                {
                    txtVouchID.Text = Convert.ToString(row["cVouchID"]);
                    dtpDate.Value = Convert.ToDateTime(row["dVouchDate"]);
                    txtDigest.Text = Convert.ToString(row["cDigest"]);
                }
                // ADO.NET does not let one SqlParameter sit in two commands' collections at once,
                // so a new parameter is built from id.Value.
                foreach (DataRow line in GetTable("select iCodeID,cDigest,iAmount from Ap_Vouchs where Auto_ID=@id order by id", new SqlParameter("@id", id.Value)).Rows)
                    dgv.Rows.Add(Code(line["iCodeID"], "i_id", "cName"), line["cDigest"], line["iAmount"]);
                ShowSum(null, null);
                // 已生成凭证的单据只读；新行在科目列有数据源后才加（Mono 不把列的数据源给已有的新行）
                bool locked = row["iPZID"] != DBNull.Value;
                dgv.AllowUserToAddRows = !locked;
                if (locked)
                {
                    pnlHead.Enabled = false;
                    dgv.ReadOnly = true;
                    dgv.AllowUserToDeleteRows = false;
                    btnSave.Enabled = false;
                }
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
                // Commits the cell still being edited; otherwise its value would not yet be in the
                // grid when Sum and Lines read it.
                dgv.EndEdit();
                // Department and person may be left empty and are saved as NULL.
                if (cboUnit.SelectedValue == null || cboCode.SelectedValue == null) throw new ApplicationException("请选择单位和科目。");
                // A zero total is rejected, including lines that cancel out, such as 100 and -100.
                if (Sum() == 0m) throw new ApplicationException("没有有效条目可以保存。");
                using (SqlConnection conn = new SqlConnection(DbObject._ConnectionString))
                {
                    conn.Open();
                    // The inner catch rolls back and rethrows, so the outer catch shows the
                    // message and Close is skipped.
                    SqlTransaction trans = conn.BeginTransaction();
                    try
                    {
                        string id = _CurrentID;
                        List<SqlParameter> pars = new List<SqlParameter>();
                        pars.Add(new SqlParameter("@no", txtVouchID.Text.Trim()));
                        pars.Add(new SqlParameter("@date", dtpDate.Value.Date));
                        pars.Add(new SqlParameter("@unit", Value(cboUnit)));
                        pars.Add(new SqlParameter("@dept", Value(cboDept)));
                        pars.Add(new SqlParameter("@person", Value(cboPerson)));
                        pars.Add(new SqlParameter("@code", Value(cboCode)));
                        pars.Add(new SqlParameter("@digest", txtDigest.Text.Trim()));
                        pars.Add(new SqlParameter("@amount", Sum()));
                        if (string.IsNullOrEmpty(id))
                        {
                            pars.Add(new SqlParameter("@type", (int)_Type));
                            pars.Add(new SqlParameter("@accid", _CurrentAccountID));
                            pars.Add(new SqlParameter("@eid", _CurrentExamID));
                            DbObject.ExecSql(conn, trans, @"insert AP_Vouch(iType,cVouchID,dVouchDate,iDwID,iDepID,iPersonID,iCodeID,cDigest,iAmount,c_accid,c_eid)
                                values(@type,@no,@date,@unit,@dept,@person,@code,@digest,@amount,@accid,@eid)", pars.ToArray());
                            // The new header's Auto_ID is read back as the largest for this exam
                            // and account within the same transaction, and it keys the lines
                            // inserted below.
                            SqlCommand cmd = new SqlCommand("select max(Auto_ID) from AP_Vouch where c_eid=@eid and c_accid=@accid", conn, trans);
                            cmd.Parameters.AddWithValue("@eid", _CurrentExamID);
                            cmd.Parameters.AddWithValue("@accid", _CurrentAccountID);
                            id = Convert.ToString(cmd.ExecuteScalar());
                        }
                        else
                        {
                            pars.Add(new SqlParameter("@id", id));
                            DbObject.ExecSql(conn, trans, @"update AP_Vouch set cVouchID=@no,dVouchDate=@date,iDwID=@unit,iDepID=@dept,iPersonID=@person,
                                iCodeID=@code,cDigest=@digest,iAmount=@amount where Auto_ID=@id", pars.ToArray());
                            // Editing replaces the lines: every old row is deleted and each
                            // current grid line is inserted again below.
                            DbObject.ExecSql(conn, trans, "delete Ap_Vouchs where Auto_ID=@id", new SqlParameter("@id", id));
                        }
                        foreach (DataGridViewRow line in Lines())
                        {
                            DbObject.ExecSql(conn, trans, "insert Ap_Vouchs(Auto_ID,iCodeID,cDigest,iAmount,c_accid,c_eid) values(@id,@code,@digest,@amount,@accid,@eid)",
                                new SqlParameter("@id", id),
                                new SqlParameter("@code", Code(line.Cells[0].Value, "cName", "i_id")),
                                new SqlParameter("@digest", line.Cells[1].Value ?? string.Empty),
                                new SqlParameter("@amount", Amount(line)),
                                new SqlParameter("@accid", _CurrentAccountID),
                                new SqlParameter("@eid", _CurrentExamID));
                        }
                        trans.Commit();
                    }
                    catch
                    {
                        trans.Rollback();
                        throw;
                    }
                }
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 表头的一项：标签与输入控件，两列排布
        /// </summary>
        private void AddField(int index, string caption, Control input)
        {
            // Even indexes go in the left column at x 0 and odd indexes in the right column at x
            // 280, two per row and 30 px apart; for example, index 5 sits at x 280, y 72.
            int x = index % 2 * 280, y = 12 + index / 2 * 30;
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(x + 16, y + 4);
            label.Text = caption + "：";
            input.Location = new Point(x + 84, y);
            input.Size = new Size(180, 21);
            input.TabIndex = index;
            pnlHead.Controls.Add(label);
            pnlHead.Controls.Add(input);
        }

        /// <summary>
        /// The grid column order fixes the cell indexes used elsewhere: 0 is the subject, 1 the
        /// digest and 2 the amount, as read by Lines, Amount and the save loop.
        /// </summary>
        private void InitializeComponent()
        {
            toolStrip1 = new ToolStrip();
            btnSave = NewButton("btnSave", " 保存", Properties.Resources.正确, btnSave_Click);
            btnCancel = NewButton("btnCancel", " 放弃", Properties.Resources.错误, btnCancel_Click);
            pnlHead = new Panel();
            txtVouchID = new TextBox();
            dtpDate = new DateTimePicker();
            cboUnit = new ComboBox();
            cboDept = new ComboBox();
            cboPerson = new ComboBox();
            cboCode = new ComboBox();
            txtDigest = new TextBox();
            txtAmount = new TextBox();
            dgv = new DataGridView();
            colCode = new DataGridViewComboBoxColumn();
            colDigest = new DataGridViewTextBoxColumn();
            colAmount = new DataGridViewTextBoxColumn();
            toolStrip1.SuspendLayout();
            pnlHead.SuspendLayout();
            ((ISupportInitialize)dgv).BeginInit();
            SuspendLayout();

            toolStrip1.BackColor = Color.Linen;
            toolStrip1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip1.Items.AddRange(new ToolStripItem[] { btnSave, btnCancel });
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Padding = new Padding(8, 4, 4, 4);
            toolStrip1.RenderMode = ToolStripRenderMode.Professional;
            toolStrip1.Size = new Size(577, 38);
            toolStrip1.TabIndex = 0;

            pnlHead.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            pnlHead.BackColor = Color.WhiteSmoke;
            pnlHead.BorderStyle = BorderStyle.FixedSingle;
            pnlHead.Location = new Point(-1, 38);
            pnlHead.Name = "pnlHead";
            pnlHead.Size = new Size(579, 132);
            pnlHead.TabIndex = 1;
            dtpDate.Format = DateTimePickerFormat.Short;
            cboUnit.DropDownStyle = cboDept.DropDownStyle = cboPerson.DropDownStyle = cboCode.DropDownStyle = ComboBoxStyle.DropDownList;
            txtAmount.ReadOnly = true;
            txtAmount.TextAlign = HorizontalAlignment.Right;
            AddField(0, "单据编号", txtVouchID);
            AddField(1, "日期", dtpDate);
            AddField(2, "单位", cboUnit);
            AddField(3, "部门", cboDept);
            AddField(4, "业务员", cboPerson);
            AddField(5, "科目", cboCode);
            AddField(6, "摘要", txtDigest);
            AddField(7, "金额", txtAmount);

            colCode.HeaderText = "科目";
            colCode.Name = "colCode";
            colCode.FillWeight = 40;
            colDigest.HeaderText = "摘要";
            colDigest.Name = "colDigest";
            colDigest.FillWeight = 40;
            colAmount.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            colAmount.DefaultCellStyle.Format = "N2";
            colAmount.HeaderText = "金额";
            colAmount.Name = "colAmount";
            colAmount.FillWeight = 20;

            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToResizeRows = false;
            dgv.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.BackgroundColor = Color.White;
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv.Columns.AddRange(new DataGridViewColumn[] { colCode, colDigest, colAmount });
            dgv.Location = new Point(12, 180);
            dgv.Name = "dgv";
            dgv.RowTemplate.Height = 23;
            dgv.Size = new Size(553, 201);
            dgv.TabIndex = 2;
            dgv.CellValueChanged += ShowSum;
            dgv.RowsRemoved += ShowSum;

            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(577, 393);
            Controls.Add(toolStrip1);
            Controls.Add(pnlHead);
            Controls.Add(dgv);
            Name = "FrmBill";
            StartPosition = FormStartPosition.CenterScreen;
            Load += FrmBill_Load;
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            pnlHead.ResumeLayout(false);
            pnlHead.PerformLayout();
            ((ISupportInitialize)dgv).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
