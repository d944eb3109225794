/*
 * Posts one salary voucher: the user picks a salary table, a debit account and a credit account,
 * and the form shows the sum of the stored pay totals for that table. Creating the voucher passes
 * two lines with that sum, one on each side, to AccVoucher.Create inside a transaction that is
 * committed only if the call returns. The amount comes from saved salary heads, not from unsaved
 * grid edits.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using OESLibrary;

namespace OperateExamSystem
{
    /// <summary>
    /// 工资凭证：按工资表的应发合计生成一张借贷凭证
    /// </summary>
    public class FrmSalaryVoucher : FrmMethod
    {
        private ToolStrip toolStrip1;
        private ToolStripButton btnCreate;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton btnClose;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private ComboBox cboTable;
        private ComboBox cboDebit;
        private ComboBox cboCredit;
        private TextBox txtTotal;

        public FrmSalaryVoucher()
        {
            InitializeComponent();
        }

        private void FrmSalaryVoucher_Load(object sender, EventArgs e)
        {
            try
            {
                // Only active salary tables of the current account and exam are offered.
                cboTable.DataSource = DbObject.GetDataSetEx("select id,cTblName from WA_GZtblset where c_accid=@accid and c_eid=@eid and c_status=1 order by cTblCode",
                    new SqlParameter("@accid", _CurrentAccountID), new SqlParameter("@eid", _CurrentExamID)).Tables[0];
                // Each account is shown as its code and name joined by a space, under the alias
                // ccode that the combo displays.
                cboDebit.DataSource = DbObject.GetDataSetEx("select i_id,ccode+' '+ccode_name as ccode from code where c_accid=@accid and c_eid=@eid order by ccode",
                    new SqlParameter("@accid", _CurrentAccountID), new SqlParameter("@eid", _CurrentExamID)).Tables[0];
                // The credit combo gets a copy of the table; two combos bound to one DataTable
                // share a position and would change together.
                cboCredit.DataSource = ((System.Data.DataTable)cboDebit.DataSource).Copy();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cboTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cboTable.SelectedValue == null) return;
                // Adds up the pay total of every head of the table; with no heads the sum is
                // DBNull, which is shown as 0.00.
                object total = DbObject.ExecScalar("select sum(dblPay) from WA_GZDataHead where iTblID=@tbl", new SqlParameter("@tbl", cboTable.SelectedValue));
                txtTotal.Text = (total == DBNull.Value ? 0m : Convert.ToDecimal(total)).ToString("0.00");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            try
            {
                // No voucher is created until a table, a debit account and a credit account are
                // all selected.
                if (cboTable.SelectedValue == null || cboDebit.SelectedValue == null || cboCredit.SelectedValue == null) return;
                // The amount is read back from the read-only text, which shows two decimals.
                decimal total = Convert.ToDecimal(txtTotal.Text);
                using (SqlConnection conn = new SqlConnection(DbObject._ConnectionString))
                {
                    conn.Open();
                    SqlTransaction trans = conn.BeginTransaction();
                    // Each line holds an account id, the table name as text, then two amounts. The
                    // debit line has the total first and the credit line has it second, so both
                    // sides carry the same amount.
                    AccVoucher.Create(conn, trans, _OperDate, "工资",
                        new object[] { cboDebit.SelectedValue, cboTable.Text, total, 0m },
                        new object[] { cboCredit.SelectedValue, cboTable.Text, 0m, total });
                    trans.Commit();
                }
                MessageBox.Show("凭证已生成。", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
        /// Places a drop-down-only combo at x 100 and the given height, and adds it to the form's
        /// controls.
        /// </summary>
        private ComboBox NewCombo(string name, int top, string display, string value)
        {
            ComboBox cbo = new ComboBox();
            cbo.DisplayMember = display;
            cbo.DropDownStyle = ComboBoxStyle.DropDownList;
            cbo.Location = new Point(100, top);
            cbo.Name = name;
            cbo.Size = new Size(220, 20);
            cbo.ValueMember = value;
            Controls.Add(cbo);
            return cbo;
        }

        /// <summary>
        /// The label is drawn 4 pixels below the given height, so it lines up with the combo placed
        /// at the same height.
        /// </summary>
        private Label NewLabel(string name, int top, string text)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(24, top + 4);
            label.Name = name;
            label.Text = text;
            Controls.Add(label);
            return label;
        }

        /// <summary>
        /// The labels and combos built by the helpers are already on the form, so only the toolbar
        /// and the total box are added here.
        /// </summary>
        private void InitializeComponent()
        {
            toolStrip1 = new ToolStrip();
            btnCreate = NewButton("btnCreate", " 生成凭证", Properties.Resources.正确, btnCreate_Click);
            toolStripSeparator1 = new ToolStripSeparator();
            btnClose = NewButton("btnClose", " 关闭", Properties.Resources.关闭, btnClose_Click);
            txtTotal = new TextBox();
            toolStrip1.SuspendLayout();
            SuspendLayout();

            toolStrip1.BackColor = Color.Linen;
            toolStrip1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip1.Items.AddRange(new ToolStripItem[] { btnCreate, toolStripSeparator1, btnClose });
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Padding = new Padding(8, 4, 4, 4);
            toolStrip1.RenderMode = ToolStripRenderMode.Professional;

            toolStripSeparator1.Size = new Size(6, 30);
            btnClose.Margin = new Padding(8, 1, 0, 2);
            btnClose.Padding = Padding.Empty;

            label1 = NewLabel("label1", 52, "工资表：");
            label2 = NewLabel("label2", 84, "借方科目：");
            label3 = NewLabel("label3", 116, "贷方科目：");
            label4 = NewLabel("label4", 148, "应发合计：");
            cboTable = NewCombo("cboTable", 52, "cTblName", "id");
            cboTable.SelectedIndexChanged += cboTable_SelectedIndexChanged;
            cboDebit = NewCombo("cboDebit", 84, "ccode", "i_id");
            cboCredit = NewCombo("cboCredit", 116, "ccode", "i_id");

            txtTotal.Location = new Point(100, 148);
            txtTotal.Name = "txtTotal";
            txtTotal.ReadOnly = true;
            txtTotal.Size = new Size(220, 21);
            txtTotal.TextAlign = HorizontalAlignment.Right;

            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(360, 196);
            Controls.Add(toolStrip1);
            Controls.Add(txtTotal);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmSalaryVoucher";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "工资凭证";
            Load += FrmSalaryVoucher_Load;
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
