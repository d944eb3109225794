using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OESLibrary;

namespace OperateExamSystem
{
    public partial class FrmResult
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmResult));
            this.dgvQuestions = new DataGridView();
            this.c_sortid = new DataGridViewTextBoxColumn();
            this.c_text = new DataGridViewTextBoxColumn();
            this.c_result = new DataGridViewImageColumn();
            this.panel1 = new Panel();
            this.pictureBox2 = new PictureBox();
            this.pictureBox1 = new PictureBox();
            this.lblBestResultEver = new Label();
            this.label4 = new Label();
            this.lblResult = new Label();
            this.label1 = new Label();
            this.lblSctName = new Label();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvQuestions)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvQuestions
            // 
            this.dgvQuestions.AllowUserToAddRows = false;
            this.dgvQuestions.AllowUserToDeleteRows = false;
            this.dgvQuestions.AllowUserToResizeColumns = false;
            this.dgvQuestions.AllowUserToResizeRows = false;
            this.dgvQuestions.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.dgvQuestions.BackgroundColor = Color.White;
            this.dgvQuestions.BorderStyle = BorderStyle.None;
            this.dgvQuestions.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvQuestions.ColumnHeadersVisible = false;
            this.dgvQuestions.Columns.AddRange(new DataGridViewColumn[] {
            this.c_sortid,
            this.c_text,
            this.c_result});
            this.dgvQuestions.Cursor = Cursors.Hand;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = Color.AliceBlue;
            dataGridViewCellStyle1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = Color.Lavender;
            dataGridViewCellStyle1.SelectionForeColor = Color.Black;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            this.dgvQuestions.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvQuestions.Location = new Point(12, 143);
            this.dgvQuestions.MultiSelect = false;
            this.dgvQuestions.Name = "dgvQuestions";
            this.dgvQuestions.ReadOnly = true;
            this.dgvQuestions.RowHeadersVisible = false;
            this.dgvQuestions.RowTemplate.Height = 30;
            this.dgvQuestions.ScrollBars = ScrollBars.Vertical;
            this.dgvQuestions.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvQuestions.Size = new Size(611, 452);
            this.dgvQuestions.TabIndex = 13;
            // 
            // c_sortid
            // 
            this.c_sortid.HeaderText = "题号";
            this.c_sortid.Name = "c_sortid";
            this.c_sortid.ReadOnly = true;
            this.c_sortid.Width = 50;
            // 
            // c_text
            // 
            this.c_text.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.c_text.HeaderText = "内容";
            this.c_text.Name = "c_text";
            this.c_text.ReadOnly = true;
            // 
            // c_result
            // 
            this.c_result.HeaderText = "img";
            this.c_result.Name = "c_result";
            this.c_result.ReadOnly = true;
            this.c_result.Width = 50;
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.Linen;
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.lblBestResultEver);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.lblResult);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblSctName);
            this.panel1.Location = new Point(12, 13);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(611, 118);
            this.panel1.TabIndex = 14;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = Properties.Resources.往来单位;
            this.pictureBox2.Location = new Point(353, 73);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(20, 23);
            this.pictureBox2.TabIndex = 6;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Properties.Resources.正确;
            this.pictureBox1.Location = new Point(57, 73);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(20, 23);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // lblBestResultEver
            // 
            this.lblBestResultEver.AutoSize = true;
            this.lblBestResultEver.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblBestResultEver.ForeColor = Color.Navy;
            this.lblBestResultEver.Location = new Point(474, 76);
            this.lblBestResultEver.Name = "lblBestResultEver";
            this.lblBestResultEver.Size = new Size(44, 16);
            this.lblBestResultEver.TabIndex = 4;
            this.lblBestResultEver.Text = "0/15";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(379, 78);
            this.label4.Name = "label4";
            this.label4.Size = new Size(89, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "历史最好成绩：";
            // 
            // lblResult
            // 
            this.lblResult.AutoSize = true;
            this.lblResult.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblResult.ForeColor = Color.Navy;
            this.lblResult.Location = new Point(174, 76);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new Size(44, 16);
            this.lblResult.TabIndex = 2;
            this.lblResult.Text = "0/15";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(79, 78);
            this.label1.Name = "label1";
            this.label1.Size = new Size(89, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "本次答对题数：";
            // 
            // lblSctName
            // 
            this.lblSctName.AutoSize = true;
            this.lblSctName.Font = new Font("宋体", 18F, FontStyle.Bold | FontStyle.Underline);
            this.lblSctName.ForeColor = Color.MidnightBlue;
            this.lblSctName.Location = new Point(136, 17);
            this.lblSctName.Name = "lblSctName";
            this.lblSctName.Size = new Size(210, 24);
            this.lblSctName.TabIndex = 0;
            this.lblSctName.Text = "会计电算化第一章";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "题号";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 50;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.HeaderText = "内容";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // FrmResult
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(635, 607);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dgvQuestions);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmResult";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "试卷结果 - 233网校会计电算化考试体系统";
            this.Load += new EventHandler(this.FrmResult_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvQuestions)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DataGridView dgvQuestions;
        private DataGridViewTextBoxColumn c_sortid;
        private DataGridViewTextBoxColumn c_text;
        private DataGridViewImageColumn c_result;
        private Panel panel1;
        private Label lblBestResultEver;
        private Label label4;
        private Label lblResult;
        private Label label1;
        private Label lblSctName;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
    }
}
