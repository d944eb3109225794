namespace OperateExamSystem
{
    partial class FrmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.spc = new System.Windows.Forms.SplitContainer();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.btnOpenChildGeneral = new System.Windows.Forms.Button();
            this.btnOpenChildReceivable = new System.Windows.Forms.Button();
            this.btnOpenChildPayable = new System.Windows.Forms.Button();
            this.btnOpenChildSalary = new System.Windows.Forms.Button();
            this.btnOpenChildCapitalAssets = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnOpenChildSystemManage = new System.Windows.Forms.Button();
            this.btnOpenChildBasicCode = new System.Windows.Forms.Button();
            this.btnOpenChildBeginningPeriod = new System.Windows.Forms.Button();
            this.pnlChildForm = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblDate = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblAccName = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblUsername = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.系统SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.新建账套NToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打开账套OToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关闭账套CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.重新登录LToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出系统QToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.基础编码BToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.会计科目LToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.币种汇率MToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.凭证类型NToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.部门OToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.职员类型PToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.职员QToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.地区RToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.单位类型SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.供应商UToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.客户VToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.付款方式WToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.付款条件XToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.固定资产类别YToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.固资变动方式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.总账GToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.填制凭证PToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.凭证管理QToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.凭证复核RToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.出纳签字SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.记账TToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.期末结账UToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.取消结账VToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.凭证类型WToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.币种汇率XToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.会计科目YToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.应收RToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.应收借项RToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.应收贷款SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.单据列表TToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.应收凭证UToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.会计科目VToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.客户XToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.部门YToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.职员ZToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.应付PToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.应付贷项RToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.应付借项SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.单据列表TToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.应付凭证UToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.会计科目VToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.供应商XToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.部门YToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.职员ZToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.工资ZToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.新建工资表SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.工资录入TToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.工资表目录UToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.工资凭证VToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.会计科目WToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.部门XToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.职员类型YToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.职员ZToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.固资XToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.固资增加NToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.固资减少OToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.变动列表PToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.固资卡片QToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.工作量录入RToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.固资凭证SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.计提折旧TToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.固定资产类别UToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.固资变动方式VToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.会计科目WToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.凭证类型XToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.部门YToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.设置OToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.用户管理WToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.单位档案XToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.开户行YToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.会计期间ZToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spc.Panel1.SuspendLayout();
            this.spc.Panel2.SuspendLayout();
            this.spc.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // spc
            // 
            this.spc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.spc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spc.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.spc.Location = new System.Drawing.Point(0, 29);
            this.spc.Name = "spc";
            // 
            // spc.Panel1
            // 
            this.spc.Panel1.Controls.Add(this.flowLayoutPanel1);
            this.spc.Panel1MinSize = 180;
            // 
            // spc.Panel2
            // 
            this.spc.Panel2.Controls.Add(this.pnlChildForm);
            this.spc.Panel2.Controls.Add(this.panel1);
            this.spc.Size = new System.Drawing.Size(1005, 618);
            this.spc.SplitterDistance = 190;
            this.spc.TabIndex = 2;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.flowLayoutPanel1.Controls.Add(this.pictureBox2);
            this.flowLayoutPanel1.Controls.Add(this.btnOpenChildGeneral);
            this.flowLayoutPanel1.Controls.Add(this.btnOpenChildReceivable);
            this.flowLayoutPanel1.Controls.Add(this.btnOpenChildPayable);
            this.flowLayoutPanel1.Controls.Add(this.btnOpenChildSalary);
            this.flowLayoutPanel1.Controls.Add(this.btnOpenChildCapitalAssets);
            this.flowLayoutPanel1.Controls.Add(this.pictureBox1);
            this.flowLayoutPanel1.Controls.Add(this.btnOpenChildSystemManage);
            this.flowLayoutPanel1.Controls.Add(this.btnOpenChildBasicCode);
            this.flowLayoutPanel1.Controls.Add(this.btnOpenChildBeginningPeriod);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 4);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(175, 594);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = global::OperateExamSystem.Properties.Resources.MENU1;
            this.pictureBox2.Location = new System.Drawing.Point(3, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(172, 38);
            this.pictureBox2.TabIndex = 9;
            this.pictureBox2.TabStop = false;
            // 
            // btnOpenChildGeneral
            // 
            this.btnOpenChildGeneral.BackColor = System.Drawing.Color.Transparent;
            this.btnOpenChildGeneral.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpenChildGeneral.FlatAppearance.BorderSize = 0;
            this.btnOpenChildGeneral.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightSkyBlue;
            this.btnOpenChildGeneral.FlatAppearance.MouseOverBackColor = System.Drawing.Color.AliceBlue;
            this.btnOpenChildGeneral.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenChildGeneral.Font = new System.Drawing.Font("宋体", 12F);
            this.btnOpenChildGeneral.Image = global::OperateExamSystem.Properties.Resources.总账管理;
            this.btnOpenChildGeneral.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOpenChildGeneral.Location = new System.Drawing.Point(3, 47);
            this.btnOpenChildGeneral.Name = "btnOpenChildGeneral";
            this.btnOpenChildGeneral.Size = new System.Drawing.Size(117, 34);
            this.btnOpenChildGeneral.TabIndex = 0;
            this.btnOpenChildGeneral.Text = "总账管理";
            this.btnOpenChildGeneral.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOpenChildGeneral.UseVisualStyleBackColor = false;
            this.btnOpenChildGeneral.Click += new System.EventHandler(this.btnOpenChild);
            // 
            // btnOpenChildReceivable
            // 
            this.btnOpenChildReceivable.BackColor = System.Drawing.Color.Transparent;
            this.btnOpenChildReceivable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpenChildReceivable.FlatAppearance.BorderSize = 0;
            this.btnOpenChildReceivable.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightSkyBlue;
            this.btnOpenChildReceivable.FlatAppearance.MouseOverBackColor = System.Drawing.Color.AliceBlue;
            this.btnOpenChildReceivable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenChildReceivable.Font = new System.Drawing.Font("宋体", 12F);
            this.btnOpenChildReceivable.Image = global::OperateExamSystem.Properties.Resources.应收管理;
            this.btnOpenChildReceivable.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOpenChildReceivable.Location = new System.Drawing.Point(3, 87);
            this.btnOpenChildReceivable.Name = "btnOpenChildReceivable";
            this.btnOpenChildReceivable.Size = new System.Drawing.Size(117, 34);
            this.btnOpenChildReceivable.TabIndex = 1;
            this.btnOpenChildReceivable.Text = "应收管理";
            this.btnOpenChildReceivable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOpenChildReceivable.UseVisualStyleBackColor = false;
            this.btnOpenChildReceivable.Click += new System.EventHandler(this.btnOpenChild);
            // 
            // btnOpenChildPayable
            // 
            this.btnOpenChildPayable.BackColor = System.Drawing.Color.Transparent;
            this.btnOpenChildPayable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpenChildPayable.FlatAppearance.BorderSize = 0;
            this.btnOpenChildPayable.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightSkyBlue;
            this.btnOpenChildPayable.FlatAppearance.MouseOverBackColor = System.Drawing.Color.AliceBlue;
            this.btnOpenChildPayable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenChildPayable.Font = new System.Drawing.Font("宋体", 12F);
            this.btnOpenChildPayable.Image = global::OperateExamSystem.Properties.Resources.应付管理;
            this.btnOpenChildPayable.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOpenChildPayable.Location = new System.Drawing.Point(3, 127);
            this.btnOpenChildPayable.Name = "btnOpenChildPayable";
            this.btnOpenChildPayable.Size = new System.Drawing.Size(117, 34);
            this.btnOpenChildPayable.TabIndex = 2;
            this.btnOpenChildPayable.Text = "应付管理";
            this.btnOpenChildPayable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOpenChildPayable.UseVisualStyleBackColor = false;
            this.btnOpenChildPayable.Click += new System.EventHandler(this.btnOpenChild);
            // 
            // btnOpenChildSalary
            // 
            this.btnOpenChildSalary.BackColor = System.Drawing.Color.Transparent;
            this.btnOpenChildSalary.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpenChildSalary.FlatAppearance.BorderSize = 0;
            this.btnOpenChildSalary.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightSkyBlue;
            this.btnOpenChildSalary.FlatAppearance.MouseOverBackColor = System.Drawing.Color.AliceBlue;
            this.btnOpenChildSalary.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenChildSalary.Font = new System.Drawing.Font("宋体", 12F);
            this.btnOpenChildSalary.Image = global::OperateExamSystem.Properties.Resources._19;
            this.btnOpenChildSalary.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOpenChildSalary.Location = new System.Drawing.Point(3, 167);
            this.btnOpenChildSalary.Name = "btnOpenChildSalary";
            this.btnOpenChildSalary.Size = new System.Drawing.Size(117, 34);
            this.btnOpenChildSalary.TabIndex = 3;
            this.btnOpenChildSalary.Text = "工资管理";
            this.btnOpenChildSalary.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOpenChildSalary.UseVisualStyleBackColor = false;
            this.btnOpenChildSalary.Click += new System.EventHandler(this.btnOpenChild);
            // 
            // btnOpenChildCapitalAssets
            // 
            this.btnOpenChildCapitalAssets.BackColor = System.Drawing.Color.Transparent;
            this.btnOpenChildCapitalAssets.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpenChildCapitalAssets.FlatAppearance.BorderSize = 0;
            this.btnOpenChildCapitalAssets.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightSkyBlue;
            this.btnOpenChildCapitalAssets.FlatAppearance.MouseOverBackColor = System.Drawing.Color.AliceBlue;
            this.btnOpenChildCapitalAssets.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenChildCapitalAssets.Font = new System.Drawing.Font("宋体", 12F);
            this.btnOpenChildCapitalAssets.Image = global::OperateExamSystem.Properties.Resources.固定资料;
            this.btnOpenChildCapitalAssets.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOpenChildCapitalAssets.Location = new System.Drawing.Point(3, 207);
            this.btnOpenChildCapitalAssets.Name = "btnOpenChildCapitalAssets";
            this.btnOpenChildCapitalAssets.Size = new System.Drawing.Size(117, 34);
            this.btnOpenChildCapitalAssets.TabIndex = 4;
            this.btnOpenChildCapitalAssets.Text = "固定资产";
            this.btnOpenChildCapitalAssets.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOpenChildCapitalAssets.UseVisualStyleBackColor = false;
            this.btnOpenChildCapitalAssets.Click += new System.EventHandler(this.btnOpenChild);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::OperateExamSystem.Properties.Resources.MENU2;
            this.pictureBox1.Location = new System.Drawing.Point(3, 247);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(172, 38);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // btnOpenChildSystemManage
            // 
            this.btnOpenChildSystemManage.BackColor = System.Drawing.Color.Transparent;
            this.btnOpenChildSystemManage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpenChildSystemManage.FlatAppearance.BorderSize = 0;
            this.btnOpenChildSystemManage.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightSkyBlue;
            this.btnOpenChildSystemManage.FlatAppearance.MouseOverBackColor = System.Drawing.Color.AliceBlue;
            this.btnOpenChildSystemManage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenChildSystemManage.Font = new System.Drawing.Font("宋体", 12F);
            this.btnOpenChildSystemManage.Image = global::OperateExamSystem.Properties.Resources.系统管理;
            this.btnOpenChildSystemManage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOpenChildSystemManage.Location = new System.Drawing.Point(3, 291);
            this.btnOpenChildSystemManage.Name = "btnOpenChildSystemManage";
            this.btnOpenChildSystemManage.Size = new System.Drawing.Size(117, 34);
            this.btnOpenChildSystemManage.TabIndex = 6;
            this.btnOpenChildSystemManage.Text = "系统管理";
            this.btnOpenChildSystemManage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOpenChildSystemManage.UseVisualStyleBackColor = false;
            this.btnOpenChildSystemManage.Click += new System.EventHandler(this.btnOpenChild);
            // 
            // btnOpenChildBasicCode
            // 
            this.btnOpenChildBasicCode.BackColor = System.Drawing.Color.Transparent;
            this.btnOpenChildBasicCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpenChildBasicCode.FlatAppearance.BorderSize = 0;
            this.btnOpenChildBasicCode.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightSkyBlue;
            this.btnOpenChildBasicCode.FlatAppearance.MouseOverBackColor = System.Drawing.Color.AliceBlue;
            this.btnOpenChildBasicCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenChildBasicCode.Font = new System.Drawing.Font("宋体", 12F);
            this.btnOpenChildBasicCode.Image = global::OperateExamSystem.Properties.Resources.基础编码;
            this.btnOpenChildBasicCode.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOpenChildBasicCode.Location = new System.Drawing.Point(3, 331);
            this.btnOpenChildBasicCode.Name = "btnOpenChildBasicCode";
            this.btnOpenChildBasicCode.Size = new System.Drawing.Size(117, 34);
            this.btnOpenChildBasicCode.TabIndex = 7;
            this.btnOpenChildBasicCode.Text = "基础编码";
            this.btnOpenChildBasicCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOpenChildBasicCode.UseVisualStyleBackColor = false;
            this.btnOpenChildBasicCode.Click += new System.EventHandler(this.btnOpenChild);
            // 
            // btnOpenChildBeginningPeriod
            // 
            this.btnOpenChildBeginningPeriod.BackColor = System.Drawing.Color.Transparent;
            this.btnOpenChildBeginningPeriod.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpenChildBeginningPeriod.FlatAppearance.BorderSize = 0;
            this.btnOpenChildBeginningPeriod.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightSkyBlue;
            this.btnOpenChildBeginningPeriod.FlatAppearance.MouseOverBackColor = System.Drawing.Color.AliceBlue;
            this.btnOpenChildBeginningPeriod.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenChildBeginningPeriod.Font = new System.Drawing.Font("宋体", 12F);
            this.btnOpenChildBeginningPeriod.Image = global::OperateExamSystem.Properties.Resources.期初设置;
            this.btnOpenChildBeginningPeriod.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOpenChildBeginningPeriod.Location = new System.Drawing.Point(3, 371);
            this.btnOpenChildBeginningPeriod.Name = "btnOpenChildBeginningPeriod";
            this.btnOpenChildBeginningPeriod.Size = new System.Drawing.Size(117, 34);
            this.btnOpenChildBeginningPeriod.TabIndex = 8;
            this.btnOpenChildBeginningPeriod.Text = "期初设置";
            this.btnOpenChildBeginningPeriod.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOpenChildBeginningPeriod.UseVisualStyleBackColor = false;
            this.btnOpenChildBeginningPeriod.Click += new System.EventHandler(this.btnOpenChild);
            // 
            // pnlChildForm
            // 
            this.pnlChildForm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlChildForm.Location = new System.Drawing.Point(0, 0);
            this.pnlChildForm.Name = "pnlChildForm";
            this.pnlChildForm.Size = new System.Drawing.Size(809, 585);
            this.pnlChildForm.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.lblDate);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.lblAccName);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.lblUsername);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(1, 582);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(809, 33);
            this.panel1.TabIndex = 1;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(456, 14);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(65, 12);
            this.lblDate.TabIndex = 7;
            this.lblDate.Text = "2015-01-20";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(385, 14);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 6;
            this.label8.Text = "注册日期：";
            // 
            // lblAccName
            // 
            this.lblAccName.AutoSize = true;
            this.lblAccName.Location = new System.Drawing.Point(679, 14);
            this.lblAccName.Name = "lblAccName";
            this.lblAccName.Size = new System.Drawing.Size(41, 12);
            this.lblAccName.TabIndex = 5;
            this.lblAccName.Text = "账套名";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(608, 14);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 4;
            this.label6.Text = "账套名称：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(242, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "2014-01-01";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(171, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "会计期间：";
            // 
            // lblUsername
            // 
            this.lblUsername.AutoSize = true;
            this.lblUsername.Location = new System.Drawing.Point(72, 14);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new System.Drawing.Size(29, 12);
            this.lblUsername.TabIndex = 1;
            this.lblUsername.Text = "姓名";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "操作员：";
            // 
            // menuStrip1
            // 
            this.menuStrip1.GripMargin = new System.Windows.Forms.Padding(2);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.系统SToolStripMenuItem,
            this.基础编码BToolStripMenuItem,
            this.总账GToolStripMenuItem,
            this.应收RToolStripMenuItem,
            this.应付PToolStripMenuItem,
            this.工资ZToolStripMenuItem,
            this.固资XToolStripMenuItem,
            this.设置OToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(4);
            this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.menuStrip1.Size = new System.Drawing.Size(1005, 29);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 系统SToolStripMenuItem
            // 
            this.系统SToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新建账套NToolStripMenuItem,
            this.打开账套OToolStripMenuItem,
            this.关闭账套CToolStripMenuItem,
            this.重新登录LToolStripMenuItem,
            this.退出系统QToolStripMenuItem});
            this.系统SToolStripMenuItem.Name = "系统SToolStripMenuItem";
            this.系统SToolStripMenuItem.Size = new System.Drawing.Size(59, 21);
            this.系统SToolStripMenuItem.Text = "系统(S)";
            // 
            // 新建账套NToolStripMenuItem
            // 
            this.新建账套NToolStripMenuItem.Enabled = false;
            this.新建账套NToolStripMenuItem.Name = "新建账套NToolStripMenuItem";
            this.新建账套NToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.新建账套NToolStripMenuItem.Text = "新建账套(N)";
            // 
            // 打开账套OToolStripMenuItem
            // 
            this.打开账套OToolStripMenuItem.Enabled = false;
            this.打开账套OToolStripMenuItem.Name = "打开账套OToolStripMenuItem";
            this.打开账套OToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.打开账套OToolStripMenuItem.Text = "打开账套(O)";
            // 
            // 关闭账套CToolStripMenuItem
            // 
            this.关闭账套CToolStripMenuItem.Name = "关闭账套CToolStripMenuItem";
            this.关闭账套CToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.关闭账套CToolStripMenuItem.Text = "关闭账套(C)";
            this.关闭账套CToolStripMenuItem.Click += new System.EventHandler(this.关闭账套CToolStripMenuItem_Click);
            // 
            // 重新登录LToolStripMenuItem
            // 
            this.重新登录LToolStripMenuItem.Name = "重新登录LToolStripMenuItem";
            this.重新登录LToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.重新登录LToolStripMenuItem.Text = "重新登录(L)";
            this.重新登录LToolStripMenuItem.Click += new System.EventHandler(this.重新登录LToolStripMenuItem_Click);
            // 
            // 退出系统QToolStripMenuItem
            // 
            this.退出系统QToolStripMenuItem.Name = "退出系统QToolStripMenuItem";
            this.退出系统QToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.退出系统QToolStripMenuItem.Text = "退出系统(Q)";
            this.退出系统QToolStripMenuItem.Click += new System.EventHandler(this.关闭账套CToolStripMenuItem_Click);
            // 
            // 基础编码BToolStripMenuItem
            // 
            this.基础编码BToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.会计科目LToolStripMenuItem,
            this.币种汇率MToolStripMenuItem,
            this.凭证类型NToolStripMenuItem,
            this.部门OToolStripMenuItem,
            this.职员类型PToolStripMenuItem,
            this.职员QToolStripMenuItem,
            this.地区RToolStripMenuItem,
            this.单位类型SToolStripMenuItem,
            this.供应商UToolStripMenuItem,
            this.客户VToolStripMenuItem,
            this.付款方式WToolStripMenuItem,
            this.付款条件XToolStripMenuItem,
            this.固定资产类别YToolStripMenuItem,
            this.固资变动方式ToolStripMenuItem});
            this.基础编码BToolStripMenuItem.Name = "基础编码BToolStripMenuItem";
            this.基础编码BToolStripMenuItem.Size = new System.Drawing.Size(84, 21);
            this.基础编码BToolStripMenuItem.Text = "基础编码(B)";
            // 
            // 会计科目LToolStripMenuItem
            // 
            this.会计科目LToolStripMenuItem.Name = "会计科目LToolStripMenuItem";
            this.会计科目LToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.会计科目LToolStripMenuItem.Text = "会计科目(L)";
            this.会计科目LToolStripMenuItem.Click += new System.EventHandler(this.会计科目LToolStripMenuItem_Click);
            // 
            // 币种汇率MToolStripMenuItem
            // 
            this.币种汇率MToolStripMenuItem.Name = "币种汇率MToolStripMenuItem";
            this.币种汇率MToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.币种汇率MToolStripMenuItem.Text = "币种汇率(M)";
            this.币种汇率MToolStripMenuItem.Click += new System.EventHandler(this.币种汇率MToolStripMenuItem_Click);
            // 
            // 凭证类型NToolStripMenuItem
            // 
            this.凭证类型NToolStripMenuItem.Name = "凭证类型NToolStripMenuItem";
            this.凭证类型NToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.凭证类型NToolStripMenuItem.Text = "凭证类型(N)";
            this.凭证类型NToolStripMenuItem.Click += new System.EventHandler(this.凭证类型NToolStripMenuItem_Click);
            // 
            // 部门OToolStripMenuItem
            // 
            this.部门OToolStripMenuItem.Name = "部门OToolStripMenuItem";
            this.部门OToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.部门OToolStripMenuItem.Text = "部门(O)";
            this.部门OToolStripMenuItem.Click += new System.EventHandler(this.部门OToolStripMenuItem_Click);
            // 
            // 职员类型PToolStripMenuItem
            // 
            this.职员类型PToolStripMenuItem.Name = "职员类型PToolStripMenuItem";
            this.职员类型PToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.职员类型PToolStripMenuItem.Text = "职员类型(P)";
            this.职员类型PToolStripMenuItem.Click += new System.EventHandler(this.职员类型PToolStripMenuItem_Click);
            // 
            // 职员QToolStripMenuItem
            // 
            this.职员QToolStripMenuItem.Name = "职员QToolStripMenuItem";
            this.职员QToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.职员QToolStripMenuItem.Text = "职员(Q)";
            this.职员QToolStripMenuItem.Click += new System.EventHandler(this.职员QToolStripMenuItem_Click);
            // 
            // 地区RToolStripMenuItem
            // 
            this.地区RToolStripMenuItem.Name = "地区RToolStripMenuItem";
            this.地区RToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.地区RToolStripMenuItem.Text = "地区(R)";
            this.地区RToolStripMenuItem.Click += new System.EventHandler(this.地区RToolStripMenuItem_Click);
            // 
            // 单位类型SToolStripMenuItem
            // 
            this.单位类型SToolStripMenuItem.Name = "单位类型SToolStripMenuItem";
            this.单位类型SToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.单位类型SToolStripMenuItem.Text = "单位类型(S)";
            this.单位类型SToolStripMenuItem.Click += new System.EventHandler(this.单位类型SToolStripMenuItem_Click);
            // 
            // 供应商UToolStripMenuItem
            // 
            this.供应商UToolStripMenuItem.Name = "供应商UToolStripMenuItem";
            this.供应商UToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.供应商UToolStripMenuItem.Text = "供应商(U)";
            this.供应商UToolStripMenuItem.Click += new System.EventHandler(this.供应商UToolStripMenuItem_Click);
            // 
            // 客户VToolStripMenuItem
            // 
            this.客户VToolStripMenuItem.Name = "客户VToolStripMenuItem";
            this.客户VToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.客户VToolStripMenuItem.Text = "客户(V)";
            this.客户VToolStripMenuItem.Click += new System.EventHandler(this.客户VToolStripMenuItem_Click);
            // 
            // 付款方式WToolStripMenuItem
            // 
            this.付款方式WToolStripMenuItem.Name = "付款方式WToolStripMenuItem";
            this.付款方式WToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.付款方式WToolStripMenuItem.Text = "付款方式(W)";
            this.付款方式WToolStripMenuItem.Click += new System.EventHandler(this.付款方式WToolStripMenuItem_Click);
            // 
            // 付款条件XToolStripMenuItem
            // 
            this.付款条件XToolStripMenuItem.Name = "付款条件XToolStripMenuItem";
            this.付款条件XToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.付款条件XToolStripMenuItem.Text = "付款条件(X)";
            this.付款条件XToolStripMenuItem.Click += new System.EventHandler(this.付款条件XToolStripMenuItem_Click);
            // 
            // 固定资产类别YToolStripMenuItem
            // 
            this.固定资产类别YToolStripMenuItem.Name = "固定资产类别YToolStripMenuItem";
            this.固定资产类别YToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.固定资产类别YToolStripMenuItem.Text = "固定资产类别(Y)";
            this.固定资产类别YToolStripMenuItem.Click += new System.EventHandler(this.固定资产类别YToolStripMenuItem_Click);
            // 
            // 固资变动方式ToolStripMenuItem
            // 
            this.固资变动方式ToolStripMenuItem.Name = "固资变动方式ToolStripMenuItem";
            this.固资变动方式ToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.固资变动方式ToolStripMenuItem.Text = "固资变动方式(Z)";
            this.固资变动方式ToolStripMenuItem.Click += new System.EventHandler(this.固资变动方式ToolStripMenuItem_Click);
            // 
            // 总账GToolStripMenuItem
            // 
            this.总账GToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.填制凭证PToolStripMenuItem,
            this.凭证管理QToolStripMenuItem,
            this.凭证复核RToolStripMenuItem,
            this.出纳签字SToolStripMenuItem,
            this.记账TToolStripMenuItem,
            this.期末结账UToolStripMenuItem,
            this.取消结账VToolStripMenuItem,
            this.凭证类型WToolStripMenuItem,
            this.币种汇率XToolStripMenuItem,
            this.会计科目YToolStripMenuItem});
            this.总账GToolStripMenuItem.Name = "总账GToolStripMenuItem";
            this.总账GToolStripMenuItem.Size = new System.Drawing.Size(61, 21);
            this.总账GToolStripMenuItem.Text = "总账(G)";
            // 
            // 填制凭证PToolStripMenuItem
            // 
            this.填制凭证PToolStripMenuItem.Name = "填制凭证PToolStripMenuItem";
            this.填制凭证PToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.填制凭证PToolStripMenuItem.Text = "填制凭证(P)";
            this.填制凭证PToolStripMenuItem.Click += new System.EventHandler(this.填制凭证PToolStripMenuItem_Click);
            // 
            // 凭证管理QToolStripMenuItem
            // 
            this.凭证管理QToolStripMenuItem.Name = "凭证管理QToolStripMenuItem";
            this.凭证管理QToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.凭证管理QToolStripMenuItem.Text = "凭证管理(Q)";
            this.凭证管理QToolStripMenuItem.Click += new System.EventHandler(this.凭证管理QToolStripMenuItem_Click);
            // 
            // 凭证复核RToolStripMenuItem
            // 
            this.凭证复核RToolStripMenuItem.Name = "凭证复核RToolStripMenuItem";
            this.凭证复核RToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.凭证复核RToolStripMenuItem.Text = "凭证复核(R)";
            this.凭证复核RToolStripMenuItem.Click += new System.EventHandler(this.凭证复核RToolStripMenuItem_Click);
            // 
            // 出纳签字SToolStripMenuItem
            // 
            this.出纳签字SToolStripMenuItem.Name = "出纳签字SToolStripMenuItem";
            this.出纳签字SToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.出纳签字SToolStripMenuItem.Text = "出纳签字(S)";
            this.出纳签字SToolStripMenuItem.Click += new System.EventHandler(this.出纳签字SToolStripMenuItem_Click);
            // 
            // 记账TToolStripMenuItem
            // 
            this.记账TToolStripMenuItem.Name = "记账TToolStripMenuItem";
            this.记账TToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.记账TToolStripMenuItem.Text = "记账(T)";
            this.记账TToolStripMenuItem.Click += new System.EventHandler(this.记账TToolStripMenuItem_Click);
            // 
            // 期末结账UToolStripMenuItem
            // 
            this.期末结账UToolStripMenuItem.Name = "期末结账UToolStripMenuItem";
            this.期末结账UToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.期末结账UToolStripMenuItem.Text = "期末结账(U)";
            // 
            // 取消结账VToolStripMenuItem
            // 
            this.取消结账VToolStripMenuItem.Name = "取消结账VToolStripMenuItem";
            this.取消结账VToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.取消结账VToolStripMenuItem.Text = "取消结账(V)";
            // 
            // 凭证类型WToolStripMenuItem
            // 
            this.凭证类型WToolStripMenuItem.Name = "凭证类型WToolStripMenuItem";
            this.凭证类型WToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.凭证类型WToolStripMenuItem.Text = "凭证类型(W)";
            this.凭证类型WToolStripMenuItem.Click += new System.EventHandler(this.凭证类型NToolStripMenuItem_Click);
            // 
            // 币种汇率XToolStripMenuItem
            // 
            this.币种汇率XToolStripMenuItem.Name = "币种汇率XToolStripMenuItem";
            this.币种汇率XToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.币种汇率XToolStripMenuItem.Text = "币种汇率(X)";
            this.币种汇率XToolStripMenuItem.Click += new System.EventHandler(this.币种汇率MToolStripMenuItem_Click);
            // 
            // 会计科目YToolStripMenuItem
            // 
            this.会计科目YToolStripMenuItem.Name = "会计科目YToolStripMenuItem";
            this.会计科目YToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.会计科目YToolStripMenuItem.Text = "会计科目(Y)";
            this.会计科目YToolStripMenuItem.Click += new System.EventHandler(this.会计科目LToolStripMenuItem_Click);
            // 
            // 应收RToolStripMenuItem
            // 
            this.应收RToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.应收借项RToolStripMenuItem,
            this.应收贷款SToolStripMenuItem,
            this.单据列表TToolStripMenuItem,
            this.应收凭证UToolStripMenuItem,
            this.会计科目VToolStripMenuItem,
            this.客户XToolStripMenuItem,
            this.部门YToolStripMenuItem,
            this.职员ZToolStripMenuItem});
            this.应收RToolStripMenuItem.Name = "应收RToolStripMenuItem";
            this.应收RToolStripMenuItem.Size = new System.Drawing.Size(60, 21);
            this.应收RToolStripMenuItem.Text = "应收(R)";
            // 
            // 应收借项RToolStripMenuItem
            // 
            this.应收借项RToolStripMenuItem.Name = "应收借项RToolStripMenuItem";
            this.应收借项RToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.应收借项RToolStripMenuItem.Text = "应收借项(R)";
            this.应收借项RToolStripMenuItem.Click += new System.EventHandler(this.应收借项RToolStripMenuItem_Click);
            // 
            // 应收贷款SToolStripMenuItem
            // 
            this.应收贷款SToolStripMenuItem.Name = "应收贷款SToolStripMenuItem";
            this.应收贷款SToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.应收贷款SToolStripMenuItem.Text = "应收贷项(S)";
            this.应收贷款SToolStripMenuItem.Click += new System.EventHandler(this.应收贷项SToolStripMenuItem_Click);
            // 
            // 单据列表TToolStripMenuItem
            // 
            this.单据列表TToolStripMenuItem.Name = "单据列表TToolStripMenuItem";
            this.单据列表TToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.单据列表TToolStripMenuItem.Text = "单据列表(T)";
            this.单据列表TToolStripMenuItem.Click += new System.EventHandler(this.单据列表TToolStripMenuItem_Click);
            // 
            // 应收凭证UToolStripMenuItem
            // 
            this.应收凭证UToolStripMenuItem.Name = "应收凭证UToolStripMenuItem";
            this.应收凭证UToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.应收凭证UToolStripMenuItem.Text = "应收凭证(U)";
            this.应收凭证UToolStripMenuItem.Click += new System.EventHandler(this.应收凭证UToolStripMenuItem_Click);
            // 
            // 会计科目VToolStripMenuItem
            // 
            this.会计科目VToolStripMenuItem.Name = "会计科目VToolStripMenuItem";
            this.会计科目VToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.会计科目VToolStripMenuItem.Text = "会计科目(V)";
            this.会计科目VToolStripMenuItem.Click += new System.EventHandler(this.会计科目LToolStripMenuItem_Click);
            // 
            // 客户XToolStripMenuItem
            // 
            this.客户XToolStripMenuItem.Name = "客户XToolStripMenuItem";
            this.客户XToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.客户XToolStripMenuItem.Text = "客户(X)";
            this.客户XToolStripMenuItem.Click += new System.EventHandler(this.客户VToolStripMenuItem_Click);
            // 
            // 部门YToolStripMenuItem
            // 
            this.部门YToolStripMenuItem.Name = "部门YToolStripMenuItem";
            this.部门YToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.部门YToolStripMenuItem.Text = "部门(Y)";
            this.部门YToolStripMenuItem.Click += new System.EventHandler(this.部门OToolStripMenuItem_Click);
            // 
            // 职员ZToolStripMenuItem
            // 
            this.职员ZToolStripMenuItem.Name = "职员ZToolStripMenuItem";
            this.职员ZToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.职员ZToolStripMenuItem.Text = "职员(Z)";
            this.职员ZToolStripMenuItem.Click += new System.EventHandler(this.职员QToolStripMenuItem_Click);
            // 
            // 应付PToolStripMenuItem
            // 
            this.应付PToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.应付贷项RToolStripMenuItem,
            this.应付借项SToolStripMenuItem,
            this.单据列表TToolStripMenuItem1,
            this.应付凭证UToolStripMenuItem,
            this.会计科目VToolStripMenuItem1,
            this.供应商XToolStripMenuItem,
            this.部门YToolStripMenuItem1,
            this.职员ZToolStripMenuItem1});
            this.应付PToolStripMenuItem.Name = "应付PToolStripMenuItem";
            this.应付PToolStripMenuItem.Size = new System.Drawing.Size(59, 21);
            this.应付PToolStripMenuItem.Text = "应付(P)";
            // 
            // 应付贷项RToolStripMenuItem
            // 
            this.应付贷项RToolStripMenuItem.Name = "应付贷项RToolStripMenuItem";
            this.应付贷项RToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.应付贷项RToolStripMenuItem.Text = "应付贷项(R)";
            this.应付贷项RToolStripMenuItem.Click += new System.EventHandler(this.应付贷项RToolStripMenuItem_Click);
            // 
            // 应付借项SToolStripMenuItem
            // 
            this.应付借项SToolStripMenuItem.Name = "应付借项SToolStripMenuItem";
            this.应付借项SToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.应付借项SToolStripMenuItem.Text = "应付借项(S)";
            this.应付借项SToolStripMenuItem.Click += new System.EventHandler(this.应付借项SToolStripMenuItem_Click);
            // 
            // 单据列表TToolStripMenuItem1
            // 
            this.单据列表TToolStripMenuItem1.Name = "单据列表TToolStripMenuItem1";
            this.单据列表TToolStripMenuItem1.Size = new System.Drawing.Size(141, 22);
            this.单据列表TToolStripMenuItem1.Text = "单据列表(T)";
            this.单据列表TToolStripMenuItem1.Click += new System.EventHandler(this.单据列表TToolStripMenuItem1_Click);
            // 
            // 应付凭证UToolStripMenuItem
            // 
            this.应付凭证UToolStripMenuItem.Name = "应付凭证UToolStripMenuItem";
            this.应付凭证UToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.应付凭证UToolStripMenuItem.Text = "应付凭证(U)";
            this.应付凭证UToolStripMenuItem.Click += new System.EventHandler(this.应付凭证UToolStripMenuItem_Click);
            // 
            // 会计科目VToolStripMenuItem1
            // 
            this.会计科目VToolStripMenuItem1.Name = "会计科目VToolStripMenuItem1";
            this.会计科目VToolStripMenuItem1.Size = new System.Drawing.Size(141, 22);
            this.会计科目VToolStripMenuItem1.Text = "会计科目(V)";
            this.会计科目VToolStripMenuItem1.Click += new System.EventHandler(this.会计科目LToolStripMenuItem_Click);
            // 
            // 供应商XToolStripMenuItem
            // 
            this.供应商XToolStripMenuItem.Name = "供应商XToolStripMenuItem";
            this.供应商XToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.供应商XToolStripMenuItem.Text = "供应商(X)";
            this.供应商XToolStripMenuItem.Click += new System.EventHandler(this.供应商UToolStripMenuItem_Click);
            // 
            // 部门YToolStripMenuItem1
            // 
            this.部门YToolStripMenuItem1.Name = "部门YToolStripMenuItem1";
            this.部门YToolStripMenuItem1.Size = new System.Drawing.Size(141, 22);
            this.部门YToolStripMenuItem1.Text = "部门(Y)";
            this.部门YToolStripMenuItem1.Click += new System.EventHandler(this.部门OToolStripMenuItem_Click);
            // 
            // 职员ZToolStripMenuItem1
            // 
            this.职员ZToolStripMenuItem1.Name = "职员ZToolStripMenuItem1";
            this.职员ZToolStripMenuItem1.Size = new System.Drawing.Size(141, 22);
            this.职员ZToolStripMenuItem1.Text = "职员(Z)";
            this.职员ZToolStripMenuItem1.Click += new System.EventHandler(this.职员QToolStripMenuItem_Click);
            // 
            // 工资ZToolStripMenuItem
            // 
            this.工资ZToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新建工资表SToolStripMenuItem,
            this.工资录入TToolStripMenuItem,
            this.工资表目录UToolStripMenuItem,
            this.工资凭证VToolStripMenuItem,
            this.会计科目WToolStripMenuItem,
            this.部门XToolStripMenuItem,
            this.职员类型YToolStripMenuItem,
            this.职员ZToolStripMenuItem2});
            this.工资ZToolStripMenuItem.Name = "工资ZToolStripMenuItem";
            this.工资ZToolStripMenuItem.Size = new System.Drawing.Size(59, 21);
            this.工资ZToolStripMenuItem.Text = "工资(Z)";
            // 
            // 新建工资表SToolStripMenuItem
            // 
            this.新建工资表SToolStripMenuItem.Enabled = false;
            this.新建工资表SToolStripMenuItem.Name = "新建工资表SToolStripMenuItem";
            this.新建工资表SToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.新建工资表SToolStripMenuItem.Text = "新建工资表(S)";
            // 
            // 工资录入TToolStripMenuItem
            // 
            this.工资录入TToolStripMenuItem.Name = "工资录入TToolStripMenuItem";
            this.工资录入TToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.工资录入TToolStripMenuItem.Text = "工资录入(T)";
            this.工资录入TToolStripMenuItem.Click += new System.EventHandler(this.工资录入TToolStripMenuItem_Click);
            // 
            // 工资表目录UToolStripMenuItem
            // 
            this.工资表目录UToolStripMenuItem.Name = "工资表目录UToolStripMenuItem";
            this.工资表目录UToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.工资表目录UToolStripMenuItem.Text = "工资表目录(U)";
            this.工资表目录UToolStripMenuItem.Click += new System.EventHandler(this.工资表目录UToolStripMenuItem_Click);
            // 
            // 工资凭证VToolStripMenuItem
            // 
            this.工资凭证VToolStripMenuItem.Name = "工资凭证VToolStripMenuItem";
            this.工资凭证VToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.工资凭证VToolStripMenuItem.Text = "工资凭证(V)";
            this.工资凭证VToolStripMenuItem.Click += new System.EventHandler(this.工资凭证VToolStripMenuItem_Click);
            // 
            // 会计科目WToolStripMenuItem
            // 
            this.会计科目WToolStripMenuItem.Name = "会计科目WToolStripMenuItem";
            this.会计科目WToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.会计科目WToolStripMenuItem.Text = "会计科目(W)";
            this.会计科目WToolStripMenuItem.Click += new System.EventHandler(this.会计科目LToolStripMenuItem_Click);
            // 
            // 部门XToolStripMenuItem
            // 
            this.部门XToolStripMenuItem.Name = "部门XToolStripMenuItem";
            this.部门XToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.部门XToolStripMenuItem.Text = "部门(X)";
            this.部门XToolStripMenuItem.Click += new System.EventHandler(this.部门OToolStripMenuItem_Click);
            // 
            // 职员类型YToolStripMenuItem
            // 
            this.职员类型YToolStripMenuItem.Name = "职员类型YToolStripMenuItem";
            this.职员类型YToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.职员类型YToolStripMenuItem.Text = "职员类型(Y)";
            this.职员类型YToolStripMenuItem.Click += new System.EventHandler(this.职员类型PToolStripMenuItem_Click);
            // 
            // 职员ZToolStripMenuItem2
            // 
            this.职员ZToolStripMenuItem2.Name = "职员ZToolStripMenuItem2";
            this.职员ZToolStripMenuItem2.Size = new System.Drawing.Size(153, 22);
            this.职员ZToolStripMenuItem2.Text = "职员(Z)";
            this.职员ZToolStripMenuItem2.Click += new System.EventHandler(this.职员QToolStripMenuItem_Click);
            // 
            // 固资XToolStripMenuItem
            // 
            this.固资XToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.固资增加NToolStripMenuItem,
            this.固资减少OToolStripMenuItem,
            this.变动列表PToolStripMenuItem,
            this.固资卡片QToolStripMenuItem,
            this.工作量录入RToolStripMenuItem,
            this.固资凭证SToolStripMenuItem,
            this.计提折旧TToolStripMenuItem,
            this.固定资产类别UToolStripMenuItem,
            this.固资变动方式VToolStripMenuItem,
            this.会计科目WToolStripMenuItem1,
            this.凭证类型XToolStripMenuItem,
            this.部门YToolStripMenuItem2});
            this.固资XToolStripMenuItem.Name = "固资XToolStripMenuItem";
            this.固资XToolStripMenuItem.Size = new System.Drawing.Size(60, 21);
            this.固资XToolStripMenuItem.Text = "固资(X)";
            // 
            // 固资增加NToolStripMenuItem
            // 
            this.固资增加NToolStripMenuItem.Name = "固资增加NToolStripMenuItem";
            this.固资增加NToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.固资增加NToolStripMenuItem.Text = "固资增加(N)";
            this.固资增加NToolStripMenuItem.Click += new System.EventHandler(this.固资增加NToolStripMenuItem_Click);
            // 
            // 固资减少OToolStripMenuItem
            // 
            this.固资减少OToolStripMenuItem.Name = "固资减少OToolStripMenuItem";
            this.固资减少OToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.固资减少OToolStripMenuItem.Text = "固资减少(O)";
            this.固资减少OToolStripMenuItem.Click += new System.EventHandler(this.固资减少OToolStripMenuItem_Click);
            // 
            // 变动列表PToolStripMenuItem
            // 
            this.变动列表PToolStripMenuItem.Name = "变动列表PToolStripMenuItem";
            this.变动列表PToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.变动列表PToolStripMenuItem.Text = "变动列表(P)";
            this.变动列表PToolStripMenuItem.Click += new System.EventHandler(this.变动列表PToolStripMenuItem_Click);
            // 
            // 固资卡片QToolStripMenuItem
            // 
            this.固资卡片QToolStripMenuItem.Name = "固资卡片QToolStripMenuItem";
            this.固资卡片QToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.固资卡片QToolStripMenuItem.Text = "固资卡片(Q)";
            this.固资卡片QToolStripMenuItem.Click += new System.EventHandler(this.固资卡片QToolStripMenuItem_Click);
            // 
            // 工作量录入RToolStripMenuItem
            // 
            this.工作量录入RToolStripMenuItem.Name = "工作量录入RToolStripMenuItem";
            this.工作量录入RToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.工作量录入RToolStripMenuItem.Text = "工作量录入(R)";
            this.工作量录入RToolStripMenuItem.Click += new System.EventHandler(this.工作量录入RToolStripMenuItem_Click);
            // 
            // 固资凭证SToolStripMenuItem
            // 
            this.固资凭证SToolStripMenuItem.Enabled = false;
            this.固资凭证SToolStripMenuItem.Name = "固资凭证SToolStripMenuItem";
            this.固资凭证SToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.固资凭证SToolStripMenuItem.Text = "固资凭证(S)";
            // 
            // 计提折旧TToolStripMenuItem
            // 
            this.计提折旧TToolStripMenuItem.Name = "计提折旧TToolStripMenuItem";
            this.计提折旧TToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.计提折旧TToolStripMenuItem.Text = "计提折旧(T)";
            this.计提折旧TToolStripMenuItem.Click += new System.EventHandler(this.计提折旧TToolStripMenuItem_Click);
            // 
            // 固定资产类别UToolStripMenuItem
            // 
            this.固定资产类别UToolStripMenuItem.Name = "固定资产类别UToolStripMenuItem";
            this.固定资产类别UToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.固定资产类别UToolStripMenuItem.Text = "固定资产类别(U)";
            this.固定资产类别UToolStripMenuItem.Click += new System.EventHandler(this.固定资产类别YToolStripMenuItem_Click);
            // 
            // 固资变动方式VToolStripMenuItem
            // 
            this.固资变动方式VToolStripMenuItem.Name = "固资变动方式VToolStripMenuItem";
            this.固资变动方式VToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.固资变动方式VToolStripMenuItem.Text = "固资变动方式(V)";
            this.固资变动方式VToolStripMenuItem.Click += new System.EventHandler(this.固资变动方式ToolStripMenuItem_Click);
            // 
            // 会计科目WToolStripMenuItem1
            // 
            this.会计科目WToolStripMenuItem1.Name = "会计科目WToolStripMenuItem1";
            this.会计科目WToolStripMenuItem1.Size = new System.Drawing.Size(165, 22);
            this.会计科目WToolStripMenuItem1.Text = "会计科目(W)";
            this.会计科目WToolStripMenuItem1.Click += new System.EventHandler(this.会计科目LToolStripMenuItem_Click);
            // 
            // 凭证类型XToolStripMenuItem
            // 
            this.凭证类型XToolStripMenuItem.Name = "凭证类型XToolStripMenuItem";
            this.凭证类型XToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.凭证类型XToolStripMenuItem.Text = "凭证类型(X)";
            this.凭证类型XToolStripMenuItem.Click += new System.EventHandler(this.凭证类型NToolStripMenuItem_Click);
            // 
            // 部门YToolStripMenuItem2
            // 
            this.部门YToolStripMenuItem2.Name = "部门YToolStripMenuItem2";
            this.部门YToolStripMenuItem2.Size = new System.Drawing.Size(165, 22);
            this.部门YToolStripMenuItem2.Text = "部门(Y)";
            this.部门YToolStripMenuItem2.Click += new System.EventHandler(this.部门OToolStripMenuItem_Click);
            // 
            // 设置OToolStripMenuItem
            // 
            this.设置OToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.用户管理WToolStripMenuItem,
            this.单位档案XToolStripMenuItem,
            this.开户行YToolStripMenuItem,
            this.会计期间ZToolStripMenuItem});
            this.设置OToolStripMenuItem.Name = "设置OToolStripMenuItem";
            this.设置OToolStripMenuItem.Size = new System.Drawing.Size(62, 21);
            this.设置OToolStripMenuItem.Text = "设置(O)";
            // 
            // 用户管理WToolStripMenuItem
            // 
            this.用户管理WToolStripMenuItem.Name = "用户管理WToolStripMenuItem";
            this.用户管理WToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.用户管理WToolStripMenuItem.Text = "用户管理(W)";
            this.用户管理WToolStripMenuItem.Click += new System.EventHandler(this.用户管理WToolStripMenuItem_Click);
            // 
            // 单位档案XToolStripMenuItem
            // 
            this.单位档案XToolStripMenuItem.Name = "单位档案XToolStripMenuItem";
            this.单位档案XToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.单位档案XToolStripMenuItem.Text = "单位档案(X)";
            this.单位档案XToolStripMenuItem.Click += new System.EventHandler(this.单位档案XToolStripMenuItem_Click);
            // 
            // 开户行YToolStripMenuItem
            // 
            this.开户行YToolStripMenuItem.Name = "开户行YToolStripMenuItem";
            this.开户行YToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.开户行YToolStripMenuItem.Text = "开户行(Y)";
            this.开户行YToolStripMenuItem.Click += new System.EventHandler(this.开户行YToolStripMenuItem_Click);
            // 
            // 会计期间ZToolStripMenuItem
            // 
            this.会计期间ZToolStripMenuItem.Enabled = false;
            this.会计期间ZToolStripMenuItem.Name = "会计期间ZToolStripMenuItem";
            this.会计期间ZToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.会计期间ZToolStripMenuItem.Text = "会计期间(Z)";
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1005, 647);
            this.Controls.Add(this.spc);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "示例学堂-会计从业资格考试-会计电算化";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.ResizeEnd += new System.EventHandler(this.FrmMain_ResizeEnd);
            this.pnlChildForm.SizeChanged += new System.EventHandler(this.FrmMain_ResizeEnd);
            this.spc.Panel1.ResumeLayout(false);
            this.spc.Panel2.ResumeLayout(false);
            this.spc.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 系统SToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 新建账套NToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 打开账套OToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关闭账套CToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 重新登录LToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 退出系统QToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 基础编码BToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 会计科目LToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 币种汇率MToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 凭证类型NToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 部门OToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 职员类型PToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 职员QToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 地区RToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 单位类型SToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 供应商UToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 客户VToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 付款方式WToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 付款条件XToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 固定资产类别YToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 固资变动方式ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 总账GToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 应收RToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 应付PToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 工资ZToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 固资XToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 设置OToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 填制凭证PToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 凭证管理QToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 凭证复核RToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 出纳签字SToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 记账TToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 期末结账UToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 取消结账VToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 凭证类型WToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 币种汇率XToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 会计科目YToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 应收借项RToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 应收贷款SToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 单据列表TToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 应收凭证UToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 会计科目VToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 客户XToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 部门YToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 职员ZToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 应付贷项RToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 应付借项SToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 单据列表TToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 应付凭证UToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 会计科目VToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 供应商XToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 部门YToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 职员ZToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 新建工资表SToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 工资录入TToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 工资表目录UToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 工资凭证VToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 会计科目WToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 部门XToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 职员类型YToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 职员ZToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem 固资增加NToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 固资减少OToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 变动列表PToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 固资卡片QToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 工作量录入RToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 固资凭证SToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 计提折旧TToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 固定资产类别UToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 固资变动方式VToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 会计科目WToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 凭证类型XToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 部门YToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem 用户管理WToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 单位档案XToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 开户行YToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 会计期间ZToolStripMenuItem;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btnOpenChildGeneral;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Button btnOpenChildReceivable;
        private System.Windows.Forms.Button btnOpenChildPayable;
        private System.Windows.Forms.Button btnOpenChildSalary;
        private System.Windows.Forms.Button btnOpenChildCapitalAssets;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnOpenChildSystemManage;
        private System.Windows.Forms.Button btnOpenChildBasicCode;
        private System.Windows.Forms.Button btnOpenChildBeginningPeriod;
        private System.Windows.Forms.SplitContainer spc;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlChildForm;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblAccName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblUsername;
        private System.Windows.Forms.Label label1;
    }
}
