/*
 * Shows a dialog that creates or edits one vouchertype row, with a code, a name, a format and
 * eight chart-of-accounts picks. Each constructor builds the controls, then InitializeForm binds
 * every account combo to the code rows of the current account and exam. In edit mode the
 * constructor then reads the row and selects the stored values, so the binding has to come first.
 * On 确定, btnSave_Click reads each control through SqlText and runs one insert or one update inside
 * a transaction. Whether it inserts or updates depends only on _CurrentTypeID.
 */
using System;
using OESLibrary;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace OperateExamSystem
{
    /// <summary>
    /// Dialog for creating or editing one vouchertype row; _CurrentTypeID decides which, and the
    /// eight account combos share one chart-of-accounts query.
    /// </summary>
    public class FrmVoucherTypeChange : FrmMethod
    {
        /// <summary>
        /// Stays null when created by the parameterless constructor, which makes the save insert
        /// instead of update.
        /// </summary>
        private string _CurrentTypeID;
        private Panel panel1;
        private ComboBox cboForm;
        private Label label3;
        private Label label1;
        private TextBox txtCode;
        private Label label2;
        private TextBox txtName;
        private Panel panel2;
        private ComboBox cboCode2;
        private Label label5;
        private ComboBox cboCode1;
        private Label label4;
        private Label label6;
        private Label label7;
        private Panel panel3;
        private ComboBox cboCode4;
        private Label label8;
        private ComboBox cboCode3;
        private Label label9;
        private Label label10;
        private Panel panel4;
        private ComboBox cboCode6;
        private Label label11;
        private ComboBox cboCode5;
        private Label label12;
        private Label label13;
        private Panel panel5;
        private ComboBox cboCode8;
        private Label label14;
        private ComboBox cboCode7;
        private Label label15;
        private Button btnCancel;
        private Button btnSave;
        
        private System.ComponentModel.IContainer components = null;

        public FrmVoucherTypeChange()
        {
            // InitializeComponent must run before InitializeForm, because the latter binds combos
            // that only exist once the former has created them.
            InitializeComponent();
            // Once bound, each account combo sits on row 0, which is the inserted "无" placeholder,
            // so a new type starts with every account unset.
            InitializeForm();

            // A new type starts with the first format entry selected.
            this.cboForm.SelectedIndex = 0;
        }

        /// <summary>
        /// Edit mode. If no row matches tid, Rows[0] throws and the message is shown; the form
        /// still opens with empty fields, but 确定 is disabled so they cannot overwrite the row.
        /// </summary>
        public FrmVoucherTypeChange(string tid)
        {
            try
            {
                InitializeComponent();
                InitializeForm();

                // The id is stored before the query so that btnSave_Click later takes the update
                // branch. Passing an empty tid would still lead to an insert, because the check
                // there is IsNullOrEmpty.
                this._CurrentTypeID = tid;
                DataTable ds = GetTable("select * from vouchertype where id=@ID",
                    new SqlParameter("@ID", SqlText(this._CurrentTypeID)));
                DataRow first = ds.Rows[0];
                this.txtCode.Text = first["cDCCode"].ToString();
                this.txtName.Text = first["cDCName"].ToString();
                // cboForm is a DropDownList, so this selects an item only when the stored text
                // matches one of its three entries exactly.
                this.cboForm.Text = first["cDCForm"].ToString();
                // Each SelectedValue is looked up among the bound i_id values, which only works
                // because InitializeForm has already set DataSource and ValueMember. Columns map
                // in order: Debit 1-2 to combos 1-2, Credit 1-2 to 3-4, VoucherNeed 1-2 to 5-6 and
                // VoucherNo 1-2 to 7-8.
                this.cboCode1.SelectedValue = first["DebitAccount1"];
                this.cboCode2.SelectedValue = first["DebitAccount2"];
                this.cboCode3.SelectedValue = first["CreditAccount1"];
                this.cboCode4.SelectedValue = first["CreditAccount2"];
                this.cboCode5.SelectedValue = first["VoucherNeedAccount1"];
                this.cboCode6.SelectedValue = first["VoucherNeedAccount2"];
                this.cboCode7.SelectedValue = first["VoucherNoAccount1"];
                this.cboCode8.SelectedValue = first["VoucherNoAccount2"];
            }
            catch (Exception ex)
            {
                this.btnSave.Enabled = false;
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeForm()
        {
            // i_id is cast to varchar so the column is string-typed and the empty-string
            // placeholder row below can be stored in it; an int column would reject it.
            DataTable dt = GetTable(@"select cast(i_id as varchar) as i_id,ccode+' '+ccode_name as Name from code 
                where c_accid=@AccountID and c_eid=@ExamID and c_status=1 order by ccode",
                new SqlParameter("@AccountID", SqlText(_CurrentAccountID)),
                new SqlParameter("@ExamID", SqlText(_CurrentExamID)));
            // Leading placeholder row with an empty i_id lets each account combo be left unset;
            // saving it writes an empty string.
            DataRow row = dt.NewRow();
            row["i_id"] = string.Empty;
            row["Name"] = "无";
            dt.Rows.InsertAt(row, 0);
            // DisplayMember and ValueMember are set before DataSource, so the list shows "code
            // name" text while SelectedValue yields the i_id string. For example, a row with i_id
            // 12 gives SelectedValue "12".
            this.cboCode1.DisplayMember = "Name";
            this.cboCode1.ValueMember = "i_id";
            this.cboCode1.DataSource = dt;
            this.cboCode2.DisplayMember = "Name";
            this.cboCode2.ValueMember = "i_id";
            // Each combo gets its own copy because combos bound to the same DataTable share one
            // currency manager, so picking in one would move all of them.
            this.cboCode2.DataSource = dt.Copy();
            this.cboCode3.DisplayMember = "Name";
            this.cboCode3.ValueMember = "i_id";
            this.cboCode3.DataSource = dt.Copy();
            this.cboCode4.DisplayMember = "Name";
            this.cboCode4.ValueMember = "i_id";
            this.cboCode4.DataSource = dt.Copy();
            this.cboCode5.DisplayMember = "Name";
            this.cboCode5.ValueMember = "i_id";
            this.cboCode5.DataSource = dt.Copy();
            this.cboCode6.DisplayMember = "Name";
            this.cboCode6.ValueMember = "i_id";
            this.cboCode6.DataSource = dt.Copy();
            this.cboCode7.DisplayMember = "Name";
            this.cboCode7.ValueMember = "i_id";
            this.cboCode7.DataSource = dt.Copy();
            this.cboCode8.DisplayMember = "Name";
            this.cboCode8.ValueMember = "i_id";
            this.cboCode8.DataSource = dt.Copy();
        }

        /// <summary>
        /// Convert.ToString turns a null object into an empty string, so an unset SelectedValue is
        /// sent as "" rather than DBNull.
        /// </summary>
        private static string SqlText(object value)
        {
            // String inputs pass through unchanged: "12" stays "12", and a null value becomes "".
            return Convert.ToString(value);
        }

        /// <summary>
        /// Fill opens and closes the connection itself. Callers pass new SqlParameter objects each
        /// time, since one parameter cannot belong to two commands.
        /// </summary>
        private static DataTable GetTable(string sql, params SqlParameter[] parameters)
        {
            // Each call uses its own connection built from the shared connection string, and the
            // using blocks dispose it and the adapter even if Fill throws.
            using (SqlConnection conn = new SqlConnection(DbObject._ConnectionString))
            using (SqlDataAdapter da = new SqlDataAdapter(sql, conn))
            {
                // After AddRange the parameters are owned by this command, so they cannot be
                // reused in another call.
                da.SelectCommand.Parameters.AddRange(parameters);
                DataTable dt = new DataTable();
                // A query with no matches still fills the column schema and returns zero rows
                // rather than throwing. The edit constructor only fails later, when it reads
                // Rows[0].
                da.Fill(dt);
                return dt;
            }
        }

        /// <summary>
        /// Builds one statement with the same eleven value parameters for both modes, plus two
        /// extra for insert or one for update, then commits and closes the form.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The connection is opened by hand because BeginTransaction needs an open
                // connection. The finally block below closes it on every path.
                SqlConnection conn = new SqlConnection(DbObject._ConnectionString);
                conn.Open();
                SqlTransaction trans = conn.BeginTransaction();
                try
                {
                    string sql;
                    if (string.IsNullOrEmpty(this._CurrentTypeID))
                    {
                        sql = @"insert vouchertype(cDCCode,cDCName,cDCForm,DebitAccount1,DebitAccount2,CreditAccount1,CreditAccount2,
                            VoucherNeedAccount1,VoucherNeedAccount2,VoucherNoAccount1,VoucherNoAccount2,c_accid,c_eid) 
                            values(@Code,@Name,@Form,@Account1,@Account2,@Account3,@Account4,@Account5,@Account6,@Account7,@Account8,@AccountID,@ExamID)";
                    }
                    else
                    {
                        sql = @"update vouchertype set cDCCode=@Code,cDCName=@Name,cDCForm=@Form,
                            DebitAccount1=@Account1,DebitAccount2=@Account2,CreditAccount1=@Account3,CreditAccount2=@Account4,
                            VoucherNeedAccount1=@Account5,VoucherNeedAccount2=@Account6,VoucherNoAccount1=@Account7,VoucherNoAccount2=@Account8 
                            where id=@ID";
                    }
                    // The command must carry trans; a SqlCommand on a connection with a pending
                    // local transaction throws if its Transaction is not set.
                    SqlCommand cmd = new SqlCommand(sql, conn, trans);
                    // Every value is a string from SqlText, so AddWithValue infers a string
                    // parameter type for all of them. Account ids therefore reach the database as
                    // text, and the placeholder pick arrives as "".
                    cmd.Parameters.AddWithValue("@Code", SqlText(this.txtCode.Text));
                    cmd.Parameters.AddWithValue("@Name", SqlText(this.txtName.Text));
                    // cboForm is a DropDownList, so Text is one of its three entries, or "" when
                    // nothing is selected. That happens in edit mode if the stored format matched
                    // no entry.
                    cmd.Parameters.AddWithValue("@Form", SqlText(this.cboForm.Text));
                    // @Account1 to @Account8 follow the same column order in both statements:
                    // debit 1-2, credit 1-2, need 1-2, then no 1-2.
                    cmd.Parameters.AddWithValue("@Account1", SqlText(this.cboCode1.SelectedValue));
                    cmd.Parameters.AddWithValue("@Account2", SqlText(this.cboCode2.SelectedValue));
                    cmd.Parameters.AddWithValue("@Account3", SqlText(this.cboCode3.SelectedValue));
                    cmd.Parameters.AddWithValue("@Account4", SqlText(this.cboCode4.SelectedValue));
                    cmd.Parameters.AddWithValue("@Account5", SqlText(this.cboCode5.SelectedValue));
                    cmd.Parameters.AddWithValue("@Account6", SqlText(this.cboCode6.SelectedValue));
                    cmd.Parameters.AddWithValue("@Account7", SqlText(this.cboCode7.SelectedValue));
                    cmd.Parameters.AddWithValue("@Account8", SqlText(this.cboCode8.SelectedValue));
                    // Only an insert sets c_accid and c_eid; an update leaves the row's account
                    // and exam unchanged.
                    if (string.IsNullOrEmpty(this._CurrentTypeID))
                    {
                        cmd.Parameters.AddWithValue("@AccountID", SqlText(_CurrentAccountID));
                        cmd.Parameters.AddWithValue("@ExamID", SqlText(_CurrentExamID));
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@ID", SqlText(this._CurrentTypeID));
                    }
                    cmd.ExecuteNonQuery();
                    trans.Commit();
                    // The form closes only after the commit. On failure the catch rolls back and
                    // rethrows, so the outer handler shows the error and the dialog stays open
                    // with its input.
                    this.Close();
                }
                catch
                {
                    // Undoes the statement if ExecuteNonQuery or Commit fails, then rethrows to
                    // the outer handler so the message is shown.
                    trans.Rollback();
                    throw;
                }
                finally
                {
                    // Runs on success as well, after the commit and after the form's Close call.
                    conn.Close();
                    conn.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Also catches failures that happen before a transaction exists, such as
                // conn.Open, so no rollback is attempted for them.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without touching the database; nothing is written until 确定 runs its
            // statement.
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // components holds designer-created non-control resources, and it is disposed only
                // on an explicit Dispose and not during finalization.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a header panel with code, name and format, then four panels of two account
        /// combos each: debit, credit, voucher-required and voucher-forbidden. It also wires 确定 and
        /// 放弃 to their click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.cboForm = new ComboBox();
            this.label3 = new Label();
            this.label1 = new Label();
            this.txtCode = new TextBox();
            this.label2 = new Label();
            this.txtName = new TextBox();
            this.panel2 = new Panel();
            this.cboCode2 = new ComboBox();
            this.label5 = new Label();
            this.cboCode1 = new ComboBox();
            this.label4 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.panel3 = new Panel();
            this.cboCode4 = new ComboBox();
            this.label8 = new Label();
            this.cboCode3 = new ComboBox();
            this.label9 = new Label();
            this.label10 = new Label();
            this.panel4 = new Panel();
            this.cboCode6 = new ComboBox();
            this.label11 = new Label();
            this.cboCode5 = new ComboBox();
            this.label12 = new Label();
            this.label13 = new Label();
            this.panel5 = new Panel();
            this.cboCode8 = new ComboBox();
            this.label14 = new Label();
            this.cboCode7 = new ComboBox();
            this.label15 = new Label();
            this.btnCancel = new Button();
            this.btnSave = new Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.Linen;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.cboForm);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtCode);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtName);
            this.panel1.Location = new Point(14, 13);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(560, 57);
            this.panel1.TabIndex = 30;
            // 
            // cboForm
            // 
            this.cboForm.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboForm.FormattingEnabled = true;
            this.cboForm.Items.AddRange(new object[] {
            "记账凭证",
            "收款凭证",
            "付款凭证"});
            this.cboForm.Location = new Point(449, 17);
            this.cboForm.Name = "cboForm";
            this.cboForm.Size = new Size(83, 20);
            this.cboForm.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(402, 20);
            this.label3.Name = "label3";
            this.label3.Size = new Size(41, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "格式：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(26, 21);
            this.label1.Name = "label1";
            this.label1.Size = new Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "编码：";
            // 
            // txtCode
            // 
            this.txtCode.BorderStyle = BorderStyle.FixedSingle;
            this.txtCode.Location = new Point(73, 17);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new Size(98, 21);
            this.txtCode.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(217, 21);
            this.label2.Name = "label2";
            this.label2.Size = new Size(41, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "名称：";
            // 
            // txtName
            // 
            this.txtName.BorderStyle = BorderStyle.FixedSingle;
            this.txtName.Location = new Point(264, 17);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(98, 21);
            this.txtName.TabIndex = 3;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.Linen;
            this.panel2.BorderStyle = BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.cboCode2);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.cboCode1);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Location = new Point(14, 96);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(268, 84);
            this.panel2.TabIndex = 31;
            // 
            // cboCode2
            // 
            this.cboCode2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboCode2.FormattingEnabled = true;
            this.cboCode2.Items.AddRange(new object[] {
            "记账凭证",
            "收款凭证",
            "付款凭证"});
            this.cboCode2.Location = new Point(73, 47);
            this.cboCode2.Name = "cboCode2";
            this.cboCode2.Size = new Size(157, 20);
            this.cboCode2.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(26, 51);
            this.label5.Name = "label5";
            this.label5.Size = new Size(47, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "科目2：";
            // 
            // cboCode1
            // 
            this.cboCode1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboCode1.FormattingEnabled = true;
            this.cboCode1.Items.AddRange(new object[] {
            "记账凭证",
            "收款凭证",
            "付款凭证"});
            this.cboCode1.Location = new Point(73, 15);
            this.cboCode1.Name = "cboCode1";
            this.cboCode1.Size = new Size(157, 20);
            this.cboCode1.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(26, 19);
            this.label4.Name = "label4";
            this.label4.Size = new Size(47, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "科目1：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(25, 81);
            this.label6.Name = "label6";
            this.label6.Size = new Size(77, 12);
            this.label6.TabIndex = 32;
            this.label6.Text = "借方必有科目";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(332, 81);
            this.label7.Name = "label7";
            this.label7.Size = new Size(77, 12);
            this.label7.TabIndex = 34;
            this.label7.Text = "贷方必有科目";
            // 
            // panel3
            // 
            this.panel3.BackColor = Color.Linen;
            this.panel3.BorderStyle = BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.cboCode4);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Controls.Add(this.cboCode3);
            this.panel3.Controls.Add(this.label9);
            this.panel3.Location = new Point(306, 96);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(268, 84);
            this.panel3.TabIndex = 33;
            // 
            // cboCode4
            // 
            this.cboCode4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboCode4.FormattingEnabled = true;
            this.cboCode4.Items.AddRange(new object[] {
            "记账凭证",
            "收款凭证",
            "付款凭证"});
            this.cboCode4.Location = new Point(73, 47);
            this.cboCode4.Name = "cboCode4";
            this.cboCode4.Size = new Size(157, 20);
            this.cboCode4.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(26, 51);
            this.label8.Name = "label8";
            this.label8.Size = new Size(47, 12);
            this.label8.TabIndex = 6;
            this.label8.Text = "科目2：";
            // 
            // cboCode3
            // 
            this.cboCode3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboCode3.FormattingEnabled = true;
            this.cboCode3.Items.AddRange(new object[] {
            "记账凭证",
            "收款凭证",
            "付款凭证"});
            this.cboCode3.Location = new Point(73, 15);
            this.cboCode3.Name = "cboCode3";
            this.cboCode3.Size = new Size(157, 20);
            this.cboCode3.TabIndex = 5;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(26, 19);
            this.label9.Name = "label9";
            this.label9.Size = new Size(47, 12);
            this.label9.TabIndex = 4;
            this.label9.Text = "科目1：";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(25, 189);
            this.label10.Name = "label10";
            this.label10.Size = new Size(77, 12);
            this.label10.TabIndex = 36;
            this.label10.Text = "凭证必有科目";
            // 
            // panel4
            // 
            this.panel4.BackColor = Color.Linen;
            this.panel4.BorderStyle = BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.cboCode6);
            this.panel4.Controls.Add(this.label11);
            this.panel4.Controls.Add(this.cboCode5);
            this.panel4.Controls.Add(this.label12);
            this.panel4.Location = new Point(14, 204);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(268, 84);
            this.panel4.TabIndex = 35;
            // 
            // cboCode6
            // 
            this.cboCode6.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboCode6.FormattingEnabled = true;
            this.cboCode6.Items.AddRange(new object[] {
            "记账凭证",
            "收款凭证",
            "付款凭证"});
            this.cboCode6.Location = new Point(73, 47);
            this.cboCode6.Name = "cboCode6";
            this.cboCode6.Size = new Size(157, 20);
            this.cboCode6.TabIndex = 7;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(26, 51);
            this.label11.Name = "label11";
            this.label11.Size = new Size(47, 12);
            this.label11.TabIndex = 6;
            this.label11.Text = "科目2：";
            // 
            // cboCode5
            // 
            this.cboCode5.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboCode5.FormattingEnabled = true;
            this.cboCode5.Items.AddRange(new object[] {
            "记账凭证",
            "收款凭证",
            "付款凭证"});
            this.cboCode5.Location = new Point(73, 15);
            this.cboCode5.Name = "cboCode5";
            this.cboCode5.Size = new Size(157, 20);
            this.cboCode5.TabIndex = 5;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(26, 19);
            this.label12.Name = "label12";
            this.label12.Size = new Size(47, 12);
            this.label12.TabIndex = 4;
            this.label12.Text = "科目1：";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(332, 189);
            this.label13.Name = "label13";
            this.label13.Size = new Size(77, 12);
            this.label13.TabIndex = 38;
            this.label13.Text = "凭证必无科目";
            // 
            // panel5
            // 
            this.panel5.BackColor = Color.Linen;
            this.panel5.BorderStyle = BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.cboCode8);
            this.panel5.Controls.Add(this.label14);
            this.panel5.Controls.Add(this.cboCode7);
            this.panel5.Controls.Add(this.label15);
            this.panel5.Location = new Point(306, 204);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(268, 84);
            this.panel5.TabIndex = 37;
            // 
            // cboCode8
            // 
            this.cboCode8.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboCode8.FormattingEnabled = true;
            this.cboCode8.Items.AddRange(new object[] {
            "记账凭证",
            "收款凭证",
            "付款凭证"});
            this.cboCode8.Location = new Point(73, 47);
            this.cboCode8.Name = "cboCode8";
            this.cboCode8.Size = new Size(157, 20);
            this.cboCode8.TabIndex = 7;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new Point(26, 51);
            this.label14.Name = "label14";
            this.label14.Size = new Size(47, 12);
            this.label14.TabIndex = 6;
            this.label14.Text = "科目2：";
            // 
            // cboCode7
            // 
            this.cboCode7.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboCode7.FormattingEnabled = true;
            this.cboCode7.Items.AddRange(new object[] {
            "记账凭证",
            "收款凭证",
            "付款凭证"});
            this.cboCode7.Location = new Point(73, 15);
            this.cboCode7.Name = "cboCode7";
            this.cboCode7.Size = new Size(157, 20);
            this.cboCode7.TabIndex = 5;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new Point(26, 19);
            this.label15.Name = "label15";
            this.label15.Size = new Size(47, 12);
            this.label15.TabIndex = 4;
            this.label15.Text = "科目1：";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.White;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Image = OperateExamSystem.Properties.Resources.错误;
            this.btnCancel.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new Point(596, 50);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new Padding(0, 0, 3, 0);
            this.btnCancel.Size = new Size(92, 29);
            this.btnCancel.TabIndex = 40;
            this.btnCancel.Text = " 放弃";
            this.btnCancel.TextAlign = ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = Color.White;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.Image = OperateExamSystem.Properties.Resources.正确;
            this.btnSave.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSave.Location = new Point(596, 13);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new Padding(0, 0, 3, 0);
            this.btnSave.Size = new Size(92, 29);
            this.btnSave.TabIndex = 39;
            this.btnSave.Text = " 确定";
            this.btnSave.TextAlign = ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // FrmVoucherTypeChange
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(707, 302);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "FrmVoucherTypeChange";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "凭证类型";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
