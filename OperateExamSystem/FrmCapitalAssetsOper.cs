/*
 * Dialog that records a fixed asset change or shows an existing one. The change type given to the
 * constructor decides which inputs InitializeComponent lays out: 增加 collects a new card's fields,
 * and any other type picks an existing card and asks for a reason. On load the combo boxes are
 * bound to the current account and exam; when an id is given, the fields are filled from the
 * change record and its card. Saving a new record runs in one transaction: 增加 inserts the card,
 * other types set the card's c_status to 0, and both then insert a change row with the card id and
 * value.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using OESLibrary;

namespace OperateExamSystem
{
    /// <summary>
    /// 固资增加、减少：新增时增加建卡片、减少停用卡片，并各写一条变动记录；浏览只读显示变动记录，修改只保存方式、日期与原因
    /// </summary>
    public class FrmCapitalAssetsOper : FrmMethod
    {
        private CapitalAssetsChangeType _ChangeType;
        private CapitalAssetsFormType _FormType;
        /// <summary>
        /// Null or empty for a new record; otherwise the fa_AssetChange id that Load reads and
        /// modify mode updates.
        /// </summary>
        private string _CurrentID;

        private TextBox txtCardNum;
        private TextBox txtAssetName;
        private ComboBox cboType;
        private ComboBox cboDept;
        private ComboBox cboCard;
        private ComboBox cboWay;
        private DateTimePicker dtpDate;
        private TextBox txtValue;
        private TextBox txtWorkTotal;
        private TextBox txtReason;
        private Button btnSave;
        private Button btnCancel;

        public FrmCapitalAssetsOper(CapitalAssetsChangeType ct, CapitalAssetsFormType ft, string id)
        {
            _ChangeType = ct;
            _FormType = ft;
            _CurrentID = id;
            // The fields are set before this call because InitializeComponent reads _ChangeType to
            // choose the inputs.
            InitializeComponent();
            Text = "固资" + ct;
        }

        /// <summary>
        /// 以 id、Name 绑定下拉框，sql 为当前账套与考试之外的条件
        /// </summary>
        private void Bind(ComboBox cbo, string sql, params SqlParameter[] parameters)
        {
            // The sql must end with a where condition so that " and" can follow it, and the caller
            // must pass @accid and @eid. The result needs id and Name columns for ValueMember and
            // DisplayMember.
            DataSetEx ds = DbObject.GetDataSetEx(sql + " and c_accid=@accid and c_eid=@eid order by id", parameters);
            cbo.DisplayMember = "Name";
            cbo.ValueMember = "id";
            cbo.DataSource = ds.Tables[0];
        }

        private void FrmCapitalAssetsOper_Load(object sender, EventArgs e)
        {
            try
            {
                DataRow row = null;
                if (!string.IsNullOrEmpty(_CurrentID))
                    row = DbObject.GetDataSetEx(@"select a.iCardID,a.iWayID,a.dChangeDate,a.cReason,c.cCardNum,c.cAssetName,c.iTypeID,c.iDepID,c.dblValue,c.dblWorkTotal
                        from fa_AssetChange a join fa_Cards c on c.id=a.iCardID where a.id=@id", new SqlParameter("@id", _CurrentID)).Tables[0].Rows[0];
                Bind(cboWay, "select id,cWayCode+' '+cWayName as Name from fa_ChangeWay where c_status=1",
                    new SqlParameter("@accid", _CurrentAccountID), new SqlParameter("@eid", _CurrentExamID));
                if (_ChangeType == CapitalAssetsChangeType.增加)
                {
                    Bind(cboType, "select id,cTypeCode+' '+cTypeName as Name from fa_AssetTypes where c_status=1",
                        new SqlParameter("@accid", _CurrentAccountID), new SqlParameter("@eid", _CurrentExamID));
                    Bind(cboDept, "select id,cDepCode+' '+cDepName as Name from Department where c_status=1",
                        new SqlParameter("@accid", _CurrentAccountID), new SqlParameter("@eid", _CurrentExamID));
                }
                else
                {
                    // 浏览、修改时列出该变动的卡片（已减少）
                    Bind(cboCard, "select id,cCardNum+' '+cAssetName as Name,dblValue from fa_Cards where (c_status=1 or id=@card)",
                        new SqlParameter("@card", row == null ? 0 : row["iCardID"]),
                        new SqlParameter("@accid", _CurrentAccountID), new SqlParameter("@eid", _CurrentExamID));
                }
                // A new record stops here, leaving every input empty and editable.
                if (row == null) return;
                if (_ChangeType == CapitalAssetsChangeType.增加)
                {
                    txtCardNum.Text = row["cCardNum"].ToString();
                    txtAssetName.Text = row["cAssetName"].ToString();
                    cboType.SelectedValue = row["iTypeID"];
                    cboDept.SelectedValue = row["iDepID"];
                    txtValue.Text = row["dblValue"].ToString();
                    txtWorkTotal.Text = row["dblWorkTotal"].ToString();
                }
                else
                {
                    cboCard.SelectedValue = row["iCardID"];
                    txtReason.Text = row["cReason"].ToString();
                }
                cboWay.SelectedValue = row["iWayID"];
                dtpDate.Value = Convert.ToDateTime(row["dChangeDate"]);
                // Card fields are locked in both browse and modify mode, because saving a
                // modification writes only the way, date and reason.
                foreach (Control c in new Control[] { txtCardNum, txtAssetName, cboType, cboDept, cboCard, txtValue, txtWorkTotal })
                    c.Enabled = false;
                if (_FormType == CapitalAssetsFormType.浏览)
                {
                    cboWay.Enabled = dtpDate.Enabled = txtReason.Enabled = false;
                    btnSave.Visible = false;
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
                // Modify mode updates the change record alone and never touches the card.
                if (_FormType == CapitalAssetsFormType.修改)
                {
                    DbObject.ExecSql("update fa_AssetChange set iWayID=@way,dChangeDate=@date,cReason=@reason where id=@id",
                        new SqlParameter("@way", cboWay.SelectedValue), new SqlParameter("@date", dtpDate.Value.Date),
                        new SqlParameter("@reason", txtReason.Text.Trim()), new SqlParameter("@id", _CurrentID));
                    Close();
                    return;
                }
                if (_ChangeType == CapitalAssetsChangeType.增加 && (cboType.SelectedValue == null || cboDept.SelectedValue == null))
                    throw new ApplicationException("请选择类别和部门。");
                using (SqlConnection conn = new SqlConnection(DbObject._ConnectionString))
                {
                    conn.Open();
                    SqlTransaction trans = conn.BeginTransaction();
                    try
                    {
                        object card, value;
                        if (_ChangeType == CapitalAssetsChangeType.增加)
                        {
                            // decimal.Parse throws on empty or non-numeric text. The exception
                            // reaches the catch below, which rolls back, and the outer handler
                            // shows it while the dialog stays open.
                            value = decimal.Parse(txtValue.Text.Trim());
                            DbObject.ExecSql(conn, trans, @"insert fa_Cards(cCardNum,cAssetName,iTypeID,iDepID,dInputDate,dblValue,dblWorkTotal,c_accid,c_eid)
                                values(@num,@name,@type,@dept,@date,@value,@total,@accid,@eid)",
                                new SqlParameter("@num", txtCardNum.Text.Trim()), new SqlParameter("@name", txtAssetName.Text.Trim()),
                                new SqlParameter("@type", cboType.SelectedValue), new SqlParameter("@dept", cboDept.SelectedValue),
                                new SqlParameter("@date", dtpDate.Value.Date), new SqlParameter("@value", value),
                                new SqlParameter("@total", double.Parse(txtWorkTotal.Text.Trim())),
                                new SqlParameter("@accid", _CurrentAccountID), new SqlParameter("@eid", _CurrentExamID));
                            // The new card's id is read as the largest id for this account and
                            // exam, inside the same transaction and right after the insert.
                            SqlCommand cmd = new SqlCommand("select max(id) from fa_Cards where c_eid=@eid and c_accid=@accid", conn, trans);
                            cmd.Parameters.AddWithValue("@eid", _CurrentExamID);
                            cmd.Parameters.AddWithValue("@accid", _CurrentAccountID);
                            card = cmd.ExecuteScalar();
                        }
                        else
                        {
                            card = cboCard.SelectedValue;
                            // For a reduction, the change value is the card's original value,
                            // taken from the dblValue column that the card combo's query includes.
                            value = ((DataRowView)cboCard.SelectedItem)["dblValue"];
                            // Setting c_status to 0 drops the card from every active-card query,
                            // including the card list and the depreciation run.
                            DbObject.ExecSql(conn, trans, "update fa_Cards set c_status=0 where id=@card", new SqlParameter("@card", card));
                        }
                        DbObject.ExecSql(conn, trans, @"insert fa_AssetChange(iCardID,iChangeType,iWayID,dChangeDate,dblValue,cReason,c_accid,c_eid)
                            values(@card,@ct,@way,@date,@value,@reason,@accid,@eid)",
                            new SqlParameter("@card", card), new SqlParameter("@ct", (int)_ChangeType),
                            new SqlParameter("@way", cboWay.SelectedValue), new SqlParameter("@date", dtpDate.Value.Date),
                            new SqlParameter("@value", value), new SqlParameter("@reason", txtReason.Text.Trim()),
                            new SqlParameter("@accid", _CurrentAccountID), new SqlParameter("@eid", _CurrentExamID));
                        trans.Commit();
                    }
                    catch
                    {
                        trans.Rollback();
                        throw;
                    }
                }
                // The dialog closes only after a successful commit; on any error it stays open and
                // shows the message.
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
        /// Only the controls in the inputs array are added to the form, each with a caption label
        /// at the same index. Rows start at 20 and are 32 pixels apart, so 8 inputs end at top 276,
        /// with the buttons at 288 and a client height of 332; 4 inputs give 148, 160 and 204.
        /// txtWorkTotal defaults to "0", so double.Parse succeeds if the field is left alone, and
        /// depreciation skips such a card when its method is 工作量法.
        /// </summary>
        private void InitializeComponent()
        {
            txtCardNum = new TextBox();
            txtAssetName = new TextBox();
            cboType = new ComboBox();
            cboDept = new ComboBox();
            cboCard = new ComboBox();
            cboWay = new ComboBox();
            dtpDate = new DateTimePicker();
            txtValue = new TextBox();
            txtWorkTotal = new TextBox();
            txtReason = new TextBox();
            btnSave = new Button();
            btnCancel = new Button();
            SuspendLayout();

            txtCardNum.Name = "txtCardNum";
            txtAssetName.Name = "txtAssetName";
            cboType.Name = "cboType";
            cboDept.Name = "cboDept";
            cboCard.Name = "cboCard";
            cboWay.Name = "cboWay";
            dtpDate.Name = "dtpDate";
            txtValue.Name = "txtValue";
            txtWorkTotal.Name = "txtWorkTotal";
            txtWorkTotal.Text = "0";
            txtReason.Name = "txtReason";
            foreach (ComboBox cbo in new ComboBox[] { cboType, cboDept, cboCard, cboWay })
                cbo.DropDownStyle = ComboBoxStyle.DropDownList;

            // 增加录入卡片各项，减少选择在用卡片并填写原因
            Control[] inputs = _ChangeType == CapitalAssetsChangeType.增加
                ? new Control[] { txtCardNum, txtAssetName, cboType, cboDept, cboWay, dtpDate, txtValue, txtWorkTotal }
                : new Control[] { cboCard, cboWay, dtpDate, txtReason };
            string[] captions = _ChangeType == CapitalAssetsChangeType.增加
                ? new string[] { "卡片编号", "资产名称", "类别", "部门", "增加方式", "日期", "原值", "工作总量" }
                : new string[] { "卡片", "减少方式", "日期", "原因" };
            int top = 20;
            for (int i = 0; i < inputs.Length; i++, top += 32)
            {
                Label label = new Label();
                label.AutoSize = true;
                label.Location = new Point(24, top + 4);
                label.Text = captions[i] + "：";
                Controls.Add(label);
                inputs[i].Location = new Point(110, top);
                inputs[i].Size = new Size(220, 21);
                inputs[i].TabIndex = i;
                Controls.Add(inputs[i]);
            }

            btnSave.Image = Properties.Resources.正确;
            btnSave.ImageAlign = ContentAlignment.MiddleLeft;
            btnSave.Location = new Point(150, top + 12);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(80, 28);
            btnSave.Text = "保存";
            btnSave.Click += btnSave_Click;

            btnCancel.Image = Properties.Resources.错误;
            btnCancel.ImageAlign = ContentAlignment.MiddleLeft;
            btnCancel.Location = new Point(250, top + 12);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(80, 28);
            btnCancel.Text = "放弃";
            btnCancel.Click += btnCancel_Click;

            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(360, top + 56);
            Controls.Add(btnSave);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmCapitalAssetsOper";
            StartPosition = FormStartPosition.CenterScreen;
            Load += FrmCapitalAssetsOper_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
