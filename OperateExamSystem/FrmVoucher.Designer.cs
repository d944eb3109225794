namespace OperateExamSystem
{
    public partial class FrmVoucher
    {
        #region  变量

        private System.Windows.Forms.Panel pnlVoucher;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblDescribe;
        private System.Windows.Forms.Label lblBill;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label lblChecker;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lblBook;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblVoucherNo;
        private System.Windows.Forms.DataGridView dgvVcInfo;
        private System.Windows.Forms.Label lblTitleText;
        private System.Windows.Forms.Label lblCasher;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtp;
        private System.Windows.Forms.TextBox txtDebitCount;
        private System.Windows.Forms.TextBox txtCreditCount;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txtAddition;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtEnterType;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewCurrencyColumn dataGridViewCurrencyColumn1;
        private DataGridViewCurrencyColumn dataGridViewCurrencyColumn2;

        private System.Windows.Forms.Button btnNxt;
        private System.Windows.Forms.Button btnPre;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnBook;
        private System.Windows.Forms.Button btnCasher;
        private System.Windows.Forms.Button btnCheck;

        private System.Windows.Forms.Panel pnlSpt;
        private System.Windows.Forms.TextBox txtBillNo;
        private System.Windows.Forms.Label lblBillNo;
        private System.Windows.Forms.ComboBox cboPayWay;
        private System.Windows.Forms.Label lblPayWay;
        private System.Windows.Forms.ComboBox cboUnit;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.ComboBox cboPerson;
        private System.Windows.Forms.Label lblPerson;
        private System.Windows.Forms.ComboBox cboDept;
        private System.Windows.Forms.Label lblDept;

        private System.Windows.Forms.DataGridViewTextBoxColumn c_title;
        private System.Windows.Forms.DataGridViewTextBoxColumn c_codeid;
        private System.Windows.Forms.DataGridViewComboBoxColumn c_code;
        private DataGridViewCurrencyColumn c_debit;
        private DataGridViewCurrencyColumn c_credit;

        private System.Windows.Forms.DataGridViewTextBoxColumn c_dept;
        private System.Windows.Forms.DataGridViewTextBoxColumn c_person;
        private System.Windows.Forms.DataGridViewTextBoxColumn c_unit;
        private System.Windows.Forms.DataGridViewTextBoxColumn c_payway;
        private System.Windows.Forms.DataGridViewTextBoxColumn c_billno;

        private System.Windows.Forms.Panel pnlDel;
        private System.Windows.Forms.Label label1;

        private System.Windows.Forms.Panel pnlProcess;
        private System.Windows.Forms.Button btnProcess;
        private System.Windows.Forms.NumericUpDown txtNumbers;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtUnitPrice;
        private System.Windows.Forms.Label label9;

        #endregion

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmVoucher));
            this.pnlVoucher = new System.Windows.Forms.Panel();
            this.pnlProcess = new System.Windows.Forms.Panel();
            this.btnProcess = new System.Windows.Forms.Button();
            this.txtNumbers = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.txtUnitPrice = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.pnlSpt = new System.Windows.Forms.Panel();
            this.txtBillNo = new System.Windows.Forms.TextBox();
            this.lblBillNo = new System.Windows.Forms.Label();
            this.cboPayWay = new System.Windows.Forms.ComboBox();
            this.lblPayWay = new System.Windows.Forms.Label();
            this.cboUnit = new System.Windows.Forms.ComboBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.cboPerson = new System.Windows.Forms.ComboBox();
            this.lblPerson = new System.Windows.Forms.Label();
            this.cboDept = new System.Windows.Forms.ComboBox();
            this.lblDept = new System.Windows.Forms.Label();
            this.txtAddition = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.dtp = new System.Windows.Forms.DateTimePicker();
            this.lblCasher = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.txtDebitCount = new System.Windows.Forms.TextBox();
            this.txtCreditCount = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.lblDescribe = new System.Windows.Forms.Label();
            this.lblBill = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lblChecker = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lblBook = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lblVoucherNo = new System.Windows.Forms.Label();
            this.lblTitleText = new System.Windows.Forms.Label();
            this.dgvVcInfo = new System.Windows.Forms.DataGridView();
            this.c_title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c_codeid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c_code = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.c_debit = new DataGridViewCurrencyColumn();
            this.c_credit = new DataGridViewCurrencyColumn();
            this.c_dept = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c_person = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c_unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c_payway = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c_billno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlDel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtEnterType = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCurrencyColumn1 = new DataGridViewCurrencyColumn();
            this.dataGridViewCurrencyColumn2 = new DataGridViewCurrencyColumn();
            this.btnNxt = new System.Windows.Forms.Button();
            this.btnPre = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnBook = new System.Windows.Forms.Button();
            this.btnCasher = new System.Windows.Forms.Button();
            this.btnCheck = new System.Windows.Forms.Button();
            this.pnlVoucher.SuspendLayout();
            this.pnlProcess.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumbers)).BeginInit();
            this.pnlSpt.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVcInfo)).BeginInit();
            this.pnlDel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlVoucher
            // 
            this.pnlVoucher.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.pnlVoucher.BackColor = System.Drawing.Color.LightYellow;
            this.pnlVoucher.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlVoucher.Controls.Add(this.pnlProcess);
            this.pnlVoucher.Controls.Add(this.pnlSpt);
            this.pnlVoucher.Controls.Add(this.txtAddition);
            this.pnlVoucher.Controls.Add(this.label7);
            this.pnlVoucher.Controls.Add(this.label6);
            this.pnlVoucher.Controls.Add(this.dtp);
            this.pnlVoucher.Controls.Add(this.lblCasher);
            this.pnlVoucher.Controls.Add(this.label2);
            this.pnlVoucher.Controls.Add(this.label3);
            this.pnlVoucher.Controls.Add(this.label4);
            this.pnlVoucher.Controls.Add(this.panel1);
            this.pnlVoucher.Controls.Add(this.lblBill);
            this.pnlVoucher.Controls.Add(this.label19);
            this.pnlVoucher.Controls.Add(this.lblChecker);
            this.pnlVoucher.Controls.Add(this.label17);
            this.pnlVoucher.Controls.Add(this.lblBook);
            this.pnlVoucher.Controls.Add(this.label15);
            this.pnlVoucher.Controls.Add(this.label14);
            this.pnlVoucher.Controls.Add(this.lblVoucherNo);
            this.pnlVoucher.Controls.Add(this.lblTitleText);
            this.pnlVoucher.Controls.Add(this.dgvVcInfo);
            this.pnlVoucher.Location = new System.Drawing.Point(1, 37);
            this.pnlVoucher.Name = "pnlVoucher";
            this.pnlVoucher.Size = new System.Drawing.Size(689, 515);
            this.pnlVoucher.TabIndex = 9;
            // 
            // pnlProcess
            // 
            this.pnlProcess.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlProcess.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.pnlProcess.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlProcess.Controls.Add(this.btnProcess);
            this.pnlProcess.Controls.Add(this.txtNumbers);
            this.pnlProcess.Controls.Add(this.label10);
            this.pnlProcess.Controls.Add(this.txtUnitPrice);
            this.pnlProcess.Controls.Add(this.label9);
            this.pnlProcess.Location = new System.Drawing.Point(302, 147);
            this.pnlProcess.Name = "pnlProcess";
            this.pnlProcess.Size = new System.Drawing.Size(186, 103);
            this.pnlProcess.TabIndex = 30;
            this.pnlProcess.Visible = false;
            // 
            // btnProcess
            // 
            this.btnProcess.Location = new System.Drawing.Point(63, 69);
            this.btnProcess.Name = "btnProcess";
            this.btnProcess.Size = new System.Drawing.Size(75, 23);
            this.btnProcess.TabIndex = 19;
            this.btnProcess.Text = "确定";
            this.btnProcess.UseVisualStyleBackColor = true;
            this.btnProcess.Click += new System.EventHandler(this.btnProcess_Click);
            // 
            // txtNumbers
            // 
            this.txtNumbers.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNumbers.Enabled = false;
            this.txtNumbers.Location = new System.Drawing.Point(63, 40);
            this.txtNumbers.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.txtNumbers.Name = "txtNumbers";
            this.txtNumbers.Size = new System.Drawing.Size(98, 21);
            this.txtNumbers.TabIndex = 18;
            this.txtNumbers.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(23, 44);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 12);
            this.label10.TabIndex = 17;
            this.label10.Text = "数量：";
            // 
            // txtUnitPrice
            // 
            this.txtUnitPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUnitPrice.Enabled = false;
            this.txtUnitPrice.Location = new System.Drawing.Point(63, 13);
            this.txtUnitPrice.Name = "txtUnitPrice";
            this.txtUnitPrice.Size = new System.Drawing.Size(98, 21);
            this.txtUnitPrice.TabIndex = 16;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(23, 16);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 12);
            this.label9.TabIndex = 15;
            this.label9.Text = "单价：";
            // 
            // pnlSpt
            // 
            this.pnlSpt.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlSpt.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.pnlSpt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSpt.Controls.Add(this.txtBillNo);
            this.pnlSpt.Controls.Add(this.lblBillNo);
            this.pnlSpt.Controls.Add(this.cboPayWay);
            this.pnlSpt.Controls.Add(this.lblPayWay);
            this.pnlSpt.Controls.Add(this.cboUnit);
            this.pnlSpt.Controls.Add(this.lblUnit);
            this.pnlSpt.Controls.Add(this.cboPerson);
            this.pnlSpt.Controls.Add(this.lblPerson);
            this.pnlSpt.Controls.Add(this.cboDept);
            this.pnlSpt.Controls.Add(this.lblDept);
            this.pnlSpt.Location = new System.Drawing.Point(133, 156);
            this.pnlSpt.Name = "pnlSpt";
            this.pnlSpt.Size = new System.Drawing.Size(181, 164);
            this.pnlSpt.TabIndex = 29;
            this.pnlSpt.Visible = false;
            // 
            // txtBillNo
            // 
            this.txtBillNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBillNo.Enabled = false;
            this.txtBillNo.Location = new System.Drawing.Point(72, 128);
            this.txtBillNo.Name = "txtBillNo";
            this.txtBillNo.Size = new System.Drawing.Size(91, 21);
            this.txtBillNo.TabIndex = 9;
            this.txtBillNo.TextChanged += new System.EventHandler(this.txtBillNo_TextChanged);
            // 
            // lblBillNo
            // 
            this.lblBillNo.AutoSize = true;
            this.lblBillNo.Location = new System.Drawing.Point(20, 132);
            this.lblBillNo.Name = "lblBillNo";
            this.lblBillNo.Size = new System.Drawing.Size(53, 12);
            this.lblBillNo.TabIndex = 8;
            this.lblBillNo.Text = "票据号：";
            // 
            // cboPayWay
            // 
            this.cboPayWay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPayWay.Enabled = false;
            this.cboPayWay.FormattingEnabled = true;
            this.cboPayWay.Location = new System.Drawing.Point(72, 99);
            this.cboPayWay.Name = "cboPayWay";
            this.cboPayWay.Size = new System.Drawing.Size(91, 20);
            this.cboPayWay.TabIndex = 7;
            this.cboPayWay.SelectedValueChanged += new System.EventHandler(this.cboSpt_SelectedValueChanged);
            // 
            // lblPayWay
            // 
            this.lblPayWay.AutoSize = true;
            this.lblPayWay.Location = new System.Drawing.Point(8, 103);
            this.lblPayWay.Name = "lblPayWay";
            this.lblPayWay.Size = new System.Drawing.Size(65, 12);
            this.lblPayWay.TabIndex = 6;
            this.lblPayWay.Text = "付款方式：";
            // 
            // cboUnit
            // 
            this.cboUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUnit.Enabled = false;
            this.cboUnit.FormattingEnabled = true;
            this.cboUnit.Location = new System.Drawing.Point(72, 70);
            this.cboUnit.Name = "cboUnit";
            this.cboUnit.Size = new System.Drawing.Size(91, 20);
            this.cboUnit.TabIndex = 5;
            this.cboUnit.SelectedValueChanged += new System.EventHandler(this.cboSpt_SelectedValueChanged);
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(32, 74);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(41, 12);
            this.lblUnit.TabIndex = 4;
            this.lblUnit.Text = "单位：";
            // 
            // cboPerson
            // 
            this.cboPerson.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPerson.Enabled = false;
            this.cboPerson.FormattingEnabled = true;
            this.cboPerson.Location = new System.Drawing.Point(72, 41);
            this.cboPerson.Name = "cboPerson";
            this.cboPerson.Size = new System.Drawing.Size(91, 20);
            this.cboPerson.TabIndex = 3;
            this.cboPerson.SelectedValueChanged += new System.EventHandler(this.cboSpt_SelectedValueChanged);
            // 
            // lblPerson
            // 
            this.lblPerson.AutoSize = true;
            this.lblPerson.Location = new System.Drawing.Point(32, 45);
            this.lblPerson.Name = "lblPerson";
            this.lblPerson.Size = new System.Drawing.Size(41, 12);
            this.lblPerson.TabIndex = 2;
            this.lblPerson.Text = "职员：";
            // 
            // cboDept
            // 
            this.cboDept.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDept.Enabled = false;
            this.cboDept.FormattingEnabled = true;
            this.cboDept.Location = new System.Drawing.Point(72, 12);
            this.cboDept.Name = "cboDept";
            this.cboDept.Size = new System.Drawing.Size(91, 20);
            this.cboDept.TabIndex = 1;
            this.cboDept.SelectedValueChanged += new System.EventHandler(this.cboSpt_SelectedValueChanged);
            // 
            // lblDept
            // 
            this.lblDept.AutoSize = true;
            this.lblDept.Location = new System.Drawing.Point(32, 16);
            this.lblDept.Name = "lblDept";
            this.lblDept.Size = new System.Drawing.Size(41, 12);
            this.lblDept.TabIndex = 0;
            this.lblDept.Text = "部门：";
            // 
            // txtAddition
            // 
            this.txtAddition.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAddition.Location = new System.Drawing.Point(603, 88);
            this.txtAddition.Name = "txtAddition";
            this.txtAddition.Size = new System.Drawing.Size(37, 21);
            this.txtAddition.TabIndex = 28;
            this.txtAddition.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(646, 92);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.TabIndex = 27;
            this.label7.Text = "张";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(556, 92);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 26;
            this.label6.Text = "附单据";
            // 
            // dtp
            // 
            this.dtp.Location = new System.Drawing.Point(298, 88);
            this.dtp.Name = "dtp";
            this.dtp.Size = new System.Drawing.Size(106, 21);
            this.dtp.TabIndex = 25;
            // 
            // lblCasher
            // 
            this.lblCasher.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblCasher.AutoSize = true;
            this.lblCasher.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCasher.Location = new System.Drawing.Point(479, 478);
            this.lblCasher.Name = "lblCasher";
            this.lblCasher.Size = new System.Drawing.Size(0, 12);
            this.lblCasher.TabIndex = 24;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(441, 478);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 23;
            this.label2.Text = "出纳：";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(67, 478);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0, 12);
            this.label3.TabIndex = 22;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(29, 478);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 21;
            this.label4.Text = "主管：";
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.txtDebitCount);
            this.panel1.Controls.Add(this.txtCreditCount);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.lblDescribe);
            this.panel1.Location = new System.Drawing.Point(12, 380);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(661, 74);
            this.panel1.TabIndex = 20;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Location = new System.Drawing.Point(129, -1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(161, 23);
            this.panel3.TabIndex = 20;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.label5);
            this.panel2.Location = new System.Drawing.Point(-1, -1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(139, 23);
            this.panel2.TabIndex = 19;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 16;
            this.label5.Text = "合计：";
            // 
            // txtDebitCount
            // 
            this.txtDebitCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDebitCount.Enabled = false;
            this.txtDebitCount.Font = new System.Drawing.Font("宋体", 10F);
            this.txtDebitCount.Location = new System.Drawing.Point(289, -1);
            this.txtDebitCount.Name = "txtDebitCount";
            this.txtDebitCount.Size = new System.Drawing.Size(186, 23);
            this.txtDebitCount.TabIndex = 18;
            this.txtDebitCount.Text = "￥0.00";
            this.txtDebitCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtCreditCount
            // 
            this.txtCreditCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCreditCount.Enabled = false;
            this.txtCreditCount.Font = new System.Drawing.Font("宋体", 10F);
            this.txtCreditCount.Location = new System.Drawing.Point(474, -1);
            this.txtCreditCount.Name = "txtCreditCount";
            this.txtCreditCount.Size = new System.Drawing.Size(186, 23);
            this.txtCreditCount.TabIndex = 17;
            this.txtCreditCount.Text = "￥0.00";
            this.txtCreditCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(38, 47);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 12);
            this.label11.TabIndex = 14;
            this.label11.Text = "说明：";
            // 
            // lblDescribe
            // 
            this.lblDescribe.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblDescribe.AutoSize = true;
            this.lblDescribe.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDescribe.Location = new System.Drawing.Point(85, 47);
            this.lblDescribe.Name = "lblDescribe";
            this.lblDescribe.Size = new System.Drawing.Size(0, 12);
            this.lblDescribe.TabIndex = 15;
            // 
            // lblBill
            // 
            this.lblBill.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblBill.AutoSize = true;
            this.lblBill.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBill.ForeColor = System.Drawing.Color.Maroon;
            this.lblBill.Location = new System.Drawing.Point(621, 478);
            this.lblBill.Name = "lblBill";
            this.lblBill.Size = new System.Drawing.Size(29, 12);
            this.lblBill.TabIndex = 11;
            this.lblBill.Text = "姓名";
            // 
            // label19
            // 
            this.label19.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(583, 478);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(41, 12);
            this.label19.TabIndex = 10;
            this.label19.Text = "制单：";
            // 
            // lblChecker
            // 
            this.lblChecker.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblChecker.AutoSize = true;
            this.lblChecker.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblChecker.Location = new System.Drawing.Point(336, 478);
            this.lblChecker.Name = "lblChecker";
            this.lblChecker.Size = new System.Drawing.Size(0, 12);
            this.lblChecker.TabIndex = 9;
            // 
            // label17
            // 
            this.label17.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(298, 478);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(41, 12);
            this.label17.TabIndex = 8;
            this.label17.Text = "审核：";
            // 
            // lblBook
            // 
            this.lblBook.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblBook.AutoSize = true;
            this.lblBook.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBook.Location = new System.Drawing.Point(199, 478);
            this.lblBook.Name = "lblBook";
            this.lblBook.Size = new System.Drawing.Size(0, 12);
            this.lblBook.TabIndex = 7;
            // 
            // label15
            // 
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(161, 478);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(41, 12);
            this.label15.TabIndex = 6;
            this.label15.Text = "记账：";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(260, 92);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(41, 12);
            this.label14.TabIndex = 4;
            this.label14.Text = "日期：";
            // 
            // lblVoucherNo
            // 
            this.lblVoucherNo.AutoSize = true;
            this.lblVoucherNo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblVoucherNo.Location = new System.Drawing.Point(23, 92);
            this.lblVoucherNo.Name = "lblVoucherNo";
            this.lblVoucherNo.Size = new System.Drawing.Size(47, 12);
            this.lblVoucherNo.TabIndex = 3;
            this.lblVoucherNo.Text = "记-0001";
            // 
            // lblTitleText
            // 
            this.lblTitleText.AutoSize = true;
            this.lblTitleText.Font = new System.Drawing.Font("黑体", 16F, System.Drawing.FontStyle.Bold);
            this.lblTitleText.Location = new System.Drawing.Point(266, 31);
            this.lblTitleText.Name = "lblTitleText";
            this.lblTitleText.Size = new System.Drawing.Size(138, 22);
            this.lblTitleText.TabIndex = 1;
            this.lblTitleText.Text = "记 账 凭 证";
            // 
            // dgvVcInfo
            // 
            this.dgvVcInfo.AllowUserToAddRows = false;
            this.dgvVcInfo.AllowUserToDeleteRows = false;
            this.dgvVcInfo.AllowUserToResizeColumns = false;
            this.dgvVcInfo.AllowUserToResizeRows = false;
            this.dgvVcInfo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.dgvVcInfo.BackgroundColor = System.Drawing.Color.White;
            this.dgvVcInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.SeaShell;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvVcInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvVcInfo.ColumnHeadersHeight = 30;
            this.dgvVcInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvVcInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.c_title,
            this.c_codeid,
            this.c_code,
            this.c_debit,
            this.c_credit,
            this.c_dept,
            this.c_person,
            this.c_unit,
            this.c_payway,
            this.c_billno});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Linen;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvVcInfo.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvVcInfo.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvVcInfo.GridColor = System.Drawing.Color.DimGray;
            this.dgvVcInfo.Location = new System.Drawing.Point(12, 111);
            this.dgvVcInfo.MultiSelect = false;
            this.dgvVcInfo.Name = "dgvVcInfo";
            this.dgvVcInfo.RowHeadersVisible = false;
            this.dgvVcInfo.RowTemplate.Height = 30;
            this.dgvVcInfo.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvVcInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvVcInfo.Size = new System.Drawing.Size(661, 271);
            this.dgvVcInfo.TabIndex = 2;
            this.dgvVcInfo.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvVcInfo_CellClick);
            this.dgvVcInfo.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvVcInfo_CellEndEdit);
            this.dgvVcInfo.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvVcInfo_CellFormatting);
            this.dgvVcInfo.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvVcInfo_EditingControlShowing);
            // 
            // c_title
            // 
            this.c_title.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(5);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.c_title.DefaultCellStyle = dataGridViewCellStyle3;
            this.c_title.HeaderText = "摘要";
            this.c_title.Name = "c_title";
            this.c_title.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // c_codeid
            // 
            this.c_codeid.HeaderText = "c_codeid";
            this.c_codeid.Name = "c_codeid";
            this.c_codeid.ReadOnly = true;
            this.c_codeid.Visible = false;
            // 
            // c_code
            // 
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(4, 2, 4, 2);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.c_code.DefaultCellStyle = dataGridViewCellStyle4;
            this.c_code.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.c_code.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.c_code.HeaderText = "科目";
            this.c_code.Name = "c_code";
            this.c_code.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.c_code.Width = 160;
            // 
            // c_debit
            // 
            this.c_debit.HeaderText = "借方金额";
            this.c_debit.Name = "c_debit";
            this.c_debit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.c_debit.Width = 185;
            // 
            // c_credit
            // 
            this.c_credit.HeaderText = "贷方金额";
            this.c_credit.Name = "c_credit";
            this.c_credit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.c_credit.Width = 185;
            // 
            // c_dept
            // 
            this.c_dept.HeaderText = "c_dept";
            this.c_dept.Name = "c_dept";
            this.c_dept.Visible = false;
            // 
            // c_person
            // 
            this.c_person.HeaderText = "c_person";
            this.c_person.Name = "c_person";
            this.c_person.Visible = false;
            // 
            // c_unit
            // 
            this.c_unit.HeaderText = "c_unit";
            this.c_unit.Name = "c_unit";
            this.c_unit.Visible = false;
            // 
            // c_payway
            // 
            this.c_payway.HeaderText = "c_payway";
            this.c_payway.Name = "c_payway";
            this.c_payway.Visible = false;
            // 
            // c_billno
            // 
            this.c_billno.HeaderText = "c_billno";
            this.c_billno.Name = "c_billno";
            this.c_billno.Visible = false;
            // 
            // pnlDel
            // 
            this.pnlDel.BackColor = System.Drawing.Color.White;
            this.pnlDel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDel.Controls.Add(this.label1);
            this.pnlDel.Location = new System.Drawing.Point(264, 217);
            this.pnlDel.Name = "pnlDel";
            this.pnlDel.Size = new System.Drawing.Size(153, 86);
            this.pnlDel.TabIndex = 30;
            this.pnlDel.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 40F);
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(10, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(131, 54);
            this.label1.TabIndex = 0;
            this.label1.Text = "作废";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.White;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Image = global::OperateExamSystem.Properties.Resources.正确;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(702, 37);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btnSave.Size = new System.Drawing.Size(92, 29);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = " 确定";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Image = global::OperateExamSystem.Properties.Resources.错误;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(702, 74);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btnCancel.Size = new System.Drawing.Size(92, 29);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = " 放弃";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtEnterType
            // 
            this.txtEnterType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEnterType.Location = new System.Drawing.Point(87, 9);
            this.txtEnterType.Name = "txtEnterType";
            this.txtEnterType.ReadOnly = true;
            this.txtEnterType.Size = new System.Drawing.Size(81, 21);
            this.txtEnterType.TabIndex = 30;
            this.txtEnterType.Text = "手工录入";
            this.txtEnterType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(16, 13);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 29;
            this.label8.Text = "凭证来源：";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.HeaderText = "摘要";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewCurrencyColumn1
            // 
            this.dataGridViewCurrencyColumn1.HeaderText = "借方金额";
            this.dataGridViewCurrencyColumn1.Name = "dataGridViewCurrencyColumn1";
            this.dataGridViewCurrencyColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCurrencyColumn1.Width = 185;
            // 
            // dataGridViewCurrencyColumn2
            // 
            this.dataGridViewCurrencyColumn2.HeaderText = "贷方金额";
            this.dataGridViewCurrencyColumn2.Name = "dataGridViewCurrencyColumn2";
            this.dataGridViewCurrencyColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCurrencyColumn2.Width = 185;
            // 
            // btnNxt
            // 
            this.btnNxt.BackColor = System.Drawing.Color.White;
            this.btnNxt.Enabled = false;
            this.btnNxt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNxt.Image = global::OperateExamSystem.Properties.Resources.right;
            this.btnNxt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNxt.Location = new System.Drawing.Point(702, 148);
            this.btnNxt.Name = "btnNxt";
            this.btnNxt.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btnNxt.Size = new System.Drawing.Size(92, 29);
            this.btnNxt.TabIndex = 32;
            this.btnNxt.Text = " 下一张";
            this.btnNxt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNxt.UseVisualStyleBackColor = false;
            this.btnNxt.Visible = false;
            this.btnNxt.Click += new System.EventHandler(this.btnNxt_Click);
            // 
            // btnPre
            // 
            this.btnPre.BackColor = System.Drawing.Color.White;
            this.btnPre.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPre.Enabled = false;
            this.btnPre.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPre.Image = global::OperateExamSystem.Properties.Resources.left;
            this.btnPre.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPre.Location = new System.Drawing.Point(702, 111);
            this.btnPre.Name = "btnPre";
            this.btnPre.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btnPre.Size = new System.Drawing.Size(92, 29);
            this.btnPre.TabIndex = 31;
            this.btnPre.Text = " 上一张";
            this.btnPre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPre.UseVisualStyleBackColor = false;
            this.btnPre.Visible = false;
            this.btnPre.Click += new System.EventHandler(this.btnPre_Click);
            // 
            // btnDel
            // 
            this.btnDel.BackColor = System.Drawing.Color.White;
            this.btnDel.Enabled = false;
            this.btnDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDel.Image = global::OperateExamSystem.Properties.Resources.testbtnicon;
            this.btnDel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDel.Location = new System.Drawing.Point(702, 296);
            this.btnDel.Name = "btnDel";
            this.btnDel.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btnDel.Size = new System.Drawing.Size(92, 29);
            this.btnDel.TabIndex = 36;
            this.btnDel.Text = " 作废";
            this.btnDel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDel.UseVisualStyleBackColor = false;
            this.btnDel.Visible = false;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnBook
            // 
            this.btnBook.BackColor = System.Drawing.Color.White;
            this.btnBook.Enabled = false;
            this.btnBook.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBook.Image = ((System.Drawing.Image)(resources.GetObject("btnBook.Image")));
            this.btnBook.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBook.Location = new System.Drawing.Point(702, 259);
            this.btnBook.Name = "btnBook";
            this.btnBook.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btnBook.Size = new System.Drawing.Size(92, 29);
            this.btnBook.TabIndex = 35;
            this.btnBook.Text = " 记账";
            this.btnBook.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBook.UseVisualStyleBackColor = false;
            this.btnBook.Visible = false;
            this.btnBook.Click += new System.EventHandler(this.btnBook_Click);
            // 
            // btnCasher
            // 
            this.btnCasher.BackColor = System.Drawing.Color.White;
            this.btnCasher.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCasher.Image = ((System.Drawing.Image)(resources.GetObject("btnCasher.Image")));
            this.btnCasher.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCasher.Location = new System.Drawing.Point(702, 222);
            this.btnCasher.Name = "btnCasher";
            this.btnCasher.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btnCasher.Size = new System.Drawing.Size(92, 29);
            this.btnCasher.TabIndex = 34;
            this.btnCasher.Text = " 签字";
            this.btnCasher.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCasher.UseVisualStyleBackColor = false;
            this.btnCasher.Visible = false;
            this.btnCasher.Click += new System.EventHandler(this.btnCasher_Click);
            // 
            // btnCheck
            // 
            this.btnCheck.BackColor = System.Drawing.Color.White;
            this.btnCheck.Enabled = false;
            this.btnCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCheck.Image = global::OperateExamSystem.Properties.Resources.修改;
            this.btnCheck.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCheck.Location = new System.Drawing.Point(702, 185);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btnCheck.Size = new System.Drawing.Size(92, 29);
            this.btnCheck.TabIndex = 33;
            this.btnCheck.Text = " 复核";
            this.btnCheck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCheck.UseVisualStyleBackColor = false;
            this.btnCheck.Visible = false;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // FrmVoucher
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(807, 553);
            this.Controls.Add(this.pnlDel);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnBook);
            this.Controls.Add(this.btnCasher);
            this.Controls.Add(this.btnCheck);
            this.Controls.Add(this.btnNxt);
            this.Controls.Add(this.btnPre);
            this.Controls.Add(this.txtEnterType);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.pnlVoucher);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmVoucher";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "记账凭证";
            this.Load += new System.EventHandler(this.FrmVoucher_Load);
            this.pnlVoucher.ResumeLayout(false);
            this.pnlVoucher.PerformLayout();
            this.pnlProcess.ResumeLayout(false);
            this.pnlProcess.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumbers)).EndInit();
            this.pnlSpt.ResumeLayout(false);
            this.pnlSpt.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVcInfo)).EndInit();
            this.pnlDel.ResumeLayout(false);
            this.pnlDel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
