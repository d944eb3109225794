/*
 * Edits and reviews one bookkeeping voucher for the current account and exam. An eight-row grid
 * holds each line's summary, subject, debit and credit, plus hidden auxiliary columns, and the
 * header fields and sign-off labels sit around it. The constructors fill the grid's subject lists
 * and then either prepare a new voucher or load a stored one through LoadVouch, which fills the
 * grid, totals it with CountMoney and sets the workflow buttons from the database row. _VouchID is
 * the shared state: when it is empty, saving inserts a new voucher; otherwise saves, sign-offs,
 * voiding and previous/next all use it. Cell clicks and editors open floating panels whose
 * selections are written back into the current row's hidden cells, and btnSave_Click writes the
 * header, lines and attributes in one transaction.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace OperateExamSystem
{
    /// <summary>
    /// 会计凭证管理
    /// </summary>
    public partial class FrmVoucher : FrmMethod
    {
        /// <summary>
        /// 凭证ID
        /// </summary>
        private string _VouchID;

        /// <summary>
        /// Opens a blank voucher: _VouchID stays empty, so saving takes the insert branch and
        /// assigns the next number.
        /// </summary>
        public FrmVoucher()
        {
            InitializeComponent();

            dgvInitialize();

            FormInitialize(string.Empty);
        }
        public FrmVoucher(string vid)
        {
            InitializeComponent();

            // The eight grid rows must exist before FormInitialize, because LoadVouch only fills
            // rows that already exist; any stored detail line beyond the eighth is not shown.
            dgvInitialize();

            FormInitialize(vid);
        }

        /// <summary>
        /// The auxiliary boxes are bound only at Load, after the constructor has already loaded any
        /// voucher; LoadVouch writes the hidden cells directly, so it does not depend on these
        /// lists.
        /// </summary>
        private void FrmVoucher_Load(object sender, EventArgs e)
        {
            //绑定辅助项
            cboDatabind();
        }

        /// <summary>
        /// 绑定下拉列表
        /// </summary>
        private void cboDatabind()
        {
            try
            {
                // Each list is filtered to the current account and exam. The person, department
                // and vendor lists keep only rows with c_status=1, while the pay-way list has no
                // status filter. Ids are cast to varchar so they match the string values held in
                // the hidden grid cells, which CellClick assigns as SelectedValue.
                DataTable dt = OESLibrary.DbObject.GetDataSource(string.Format("select cast(id as varchar) as id,cPersonCode+' '+cPersonName as Name from person where c_accid='{0}' and c_eid='{1}' and c_status=1 order by id", _CurrentAccountID, _CurrentExamID));
                DataRow nrow = dt.NewRow();
                // The "无" row has an empty id and sits at index 0, so a fresh binding selects it.
                // cboSpt_SelectedValueChanged ignores empty values unless the user chose them in
                // the box, so binding writes nothing into the grid.
                nrow["id"] = string.Empty;
                nrow["Name"] = "无";
                dt.Rows.InsertAt(nrow, 0);
                cboPerson.DisplayMember = "Name";
                cboPerson.ValueMember = "id";
                cboPerson.DataSource = dt;

                dt = OESLibrary.DbObject.GetDataSource(string.Format("select cast(id as varchar) as id,cDepCode+' '+cDepName as Name from department where c_accid='{0}' and c_eid='{1}' and c_status=1 order by id", _CurrentAccountID, _CurrentExamID));
                nrow = dt.NewRow();
                nrow["id"] = string.Empty;
                nrow["Name"] = "无";
                dt.Rows.InsertAt(nrow, 0);
                cboDept.DisplayMember = "Name";
                cboDept.ValueMember = "id";
                cboDept.DataSource = dt;

                dt = OESLibrary.DbObject.GetDataSource(string.Format("select cast(id as varchar) as id,payWayCode+' '+payWayName as Name from payway where c_eid='{0}' and c_accid='{1}'", _CurrentExamID, _CurrentAccountID));
                nrow = dt.NewRow();
                nrow["id"] = string.Empty;
                nrow["Name"] = "无";
                dt.Rows.InsertAt(nrow, 0);
                cboPayWay.DisplayMember = "Name";
                cboPayWay.ValueMember = "id";
                cboPayWay.DataSource = dt;

                dt = OESLibrary.DbObject.GetDataSource(string.Format("select cast(id as varchar) as id,cVenCode+' '+cVenName as Name from vendor where c_eid='{0}' and c_accid='{1}' and c_status=1", _CurrentExamID, _CurrentAccountID));
                nrow = dt.NewRow();
                nrow["id"] = string.Empty;
                nrow["Name"] = "无";
                dt.Rows.InsertAt(nrow, 0);
                cboUnit.DisplayMember = "Name";
                cboUnit.ValueMember = "id";
                cboUnit.DataSource = dt;
            }
            catch (Exception ex)
            {
                // All four bindings share one try block, so a failed query leaves the boxes after
                // it unbound.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 加载凭证信息
        /// </summary>
        /// <param name="vid"></param>
        private void LoadVouch(string vid)
        {
            try
            {
                // Loads the header fields, then fills the eight fixed rows in the order the detail
                // query returns them, then the totals and button states. A missing header throws,
                // and the error is shown in a message box while the form keeps what it showed
                // before.
                OESLibrary.DataSetEx des = OESLibrary.DbObject.GetDataSetEx(string.Format("select * from GL_accvouch where i_id='{0}'", vid));
                if (des.RowCount < 1) throw new ApplicationException("没有找到该条凭证信息！");
                lblBill.Text = des[0, "cBill"].ToString();
                txtAddition.Text = des[0, "idoc"].ToString();
                txtEnterType.Text = des[0, "cSource"].ToString();
                // The number is padded to four digits, so an ino_id of 7 shows as "0007".
                lblVoucherNo.Text = string.Format("{0:0000}", Convert.ToInt32(des[0, "ino_id"]));
                dtp.Value = Convert.ToDateTime(des[0, "dbill_date"]);
                // The void flag is read now, because des is reused for the detail query on the
                // next line.
                bool bDel = Convert.ToBoolean(des[0, "bdelete"]);

                des = OESLibrary.DbObject.GetDataSetEx(string.Format("select * from GL_accvouchDtl where i_id='{0}'", vid));
                for (int i = 0; i < dgvVcInfo.Rows.Count; i++)
                {
                    DataGridViewRow currow = dgvVcInfo.Rows[i];
                    // Rows past des.RowCount are cleared, so lines left over from a voucher shown
                    // earlier through previous/next do not remain.
                    currow.Cells["c_title"].Value = (i >= des.RowCount) ? null : des[i, "cdigest"];
                    if (i < des.RowCount)
                        currow.Cells["c_code"].Value = Convert.ToInt32(des[i, "ccode"]);
                    else
                        currow.Cells["c_code"].Value = null;
                    // An amount that is missing, empty or not positive leaves the cell null, so a
                    // line shows only the side it uses, and any "￥" is removed from the text
                    // written to the cell. For example, md 120.5 with mc 0 gives a debit of
                    // "120.5" and an empty credit.
                    currow.Cells["c_debit"].Value = (i >= des.RowCount || des[i, "md"] == null || string.IsNullOrEmpty(des[i, "md"].ToString()) || Convert.ToDouble(des[i, "md"]) <= 0) ? null : des[i, "md"].ToString().Replace("￥", string.Empty);
                    currow.Cells["c_credit"].Value = (i >= des.RowCount || des[i, "mc"] == null || string.IsNullOrEmpty(des[i, "mc"].ToString()) || Convert.ToDouble(des[i, "mc"]) <= 0) ? null : des[i, "mc"].ToString().Replace("￥", string.Empty);
                    // The hidden attribute cells are reset first, so a line without an attribute
                    // row ends up empty instead of keeping the previous voucher's values.
                    currow.Cells["c_person"].Value = string.Empty;
                    currow.Cells["c_unit"].Value = string.Empty;
                    currow.Cells["c_dept"].Value = string.Empty;
                    currow.Cells["c_payway"].Value = string.Empty;
                    currow.Cells["c_billno"].Value = string.Empty;
                    if (i < des.RowCount)
                    {
                        DataTable dt = OESLibrary.DbObject.GetDataSource(string.Format("select * from GL_accvouchDtlatt where did={0}", des[i, "id"]));
                        // If several attribute rows share one detail id, the last one read wins.
                        foreach (DataRow dr in dt.Rows)
                        {
                            currow.Cells["c_person"].Value = string.Format("{0}", dr["cEmp"]);
                            currow.Cells["c_unit"].Value = string.Format("{0}", dr["cUnit"]);
                            currow.Cells["c_dept"].Value = string.Format("{0}", dr["cDept"]);
                            currow.Cells["c_payway"].Value = string.Format("{0}", dr["cPayWay"]);
                            currow.Cells["c_billno"].Value = string.Format("{0}", dr["cBillNo"]);
                        }
                    }
                }

                CountMoney();

                // A voided voucher is shown read-only, with the void stamp panel on top.
                pnlVoucher.Enabled = !bDel;
                pnlDel.Visible = bDel;

                SetButtonEnable(bDel);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 设置按钮可操作性
        /// </summary>
        /// <param name="bDel"></param>
        private void SetButtonEnable(bool bDel)
        {
            try
            {
                // Re-reads the header by _VouchID instead of reusing what LoadVouch read, so after
                // a sign-off toggle the labels and buttons match the stored row.
                OESLibrary.DataSetEx des = OESLibrary.DbObject.GetDataSetEx(string.Format("select * from GL_accvouch where i_id='{0}'", _VouchID));
                if (des.RowCount < 1)
                    throw new ApplicationException("没有找到该条凭证信息！");

                // All six workflow buttons start visible; for a voided voucher four of them are
                // hidden again at the end.
                btnBook.Visible = true;
                btnCasher.Visible = true;
                btnCheck.Visible = true;
                btnDel.Visible = true;
                btnNxt.Visible = true;
                btnPre.Visible = true;

                //出纳签字
                lblCasher.Text = string.Empty;
                btnCasher.Text = "签字";
                //审核
                lblChecker.Text = string.Empty;
                btnCheck.Text = "复核";
                //记账
                lblBook.Text = string.Empty;
                btnBook.Text = "记账";
                // Each sign-off field that is not empty shows the signer's name and switches its
                // button to the cancel text. The click handlers then decide whether to sign or
                // cancel by testing the label, not the button.
                if (des[0, "cBook"] != null && !string.IsNullOrEmpty(des[0, "cBook"].ToString()))
                {
                    lblBook.Text = des[0, "cBook"].ToString();
                    btnBook.Text = "取消记账";
                }

                // Voiding is allowed only while the cashier has not signed; signing disables
                // btnDel.
                btnDel.Enabled = true;
                if (des[0, "ccashier"] != null && !string.IsNullOrEmpty(des[0, "ccashier"].ToString()))
                {
                    lblCasher.Text = des[0, "ccashier"].ToString();
                    btnCasher.Text = "取消签字";
                    btnDel.Enabled = false;
                }
                if (des[0, "cCheck"] != null && !string.IsNullOrEmpty(des[0, "cCheck"].ToString()))
                {
                    lblChecker.Text = des[0, "cCheck"].ToString();
                    btnCheck.Text = "取消复核";
                }

                btnBook.Enabled = true;
                btnCheck.Enabled = true;
                // The preparer can neither post nor check their own voucher: both buttons are
                // disabled when the current user's name equals the preparer label. The cashier
                // button has no such check.
                if (_CurrentUserName == lblBill.Text)
                {
                    btnBook.Enabled = false;
                    btnCheck.Enabled = false;
                }

                // Counts the vouchers with a higher (or lower) i_id in the same account and exam,
                // and Convert.ToBoolean turns any non-zero count into true. With ids 3, 5 and 9
                // and _VouchID 9, next is disabled and previous is enabled.
                btnNxt.Enabled = Convert.ToBoolean(OESLibrary.DbObject.ExecScalar(string.Format("select count(*) from GL_accvouch where c_accid='{0}' and c_eid='{1}' and i_id>{2}", _CurrentAccountID, _CurrentExamID, _VouchID)));
                btnPre.Enabled = Convert.ToBoolean(OESLibrary.DbObject.ExecScalar(string.Format("select count(*) from GL_accvouch where c_accid='{0}' and c_eid='{1}' and i_id<{2}", _CurrentAccountID, _CurrentExamID, _VouchID)));

                // Previous and next stay visible on a voided voucher so the user can still move
                // away from it.
                if (bDel)
                {
                    btnBook.Visible = false;
                    btnCasher.Visible = false;
                    btnCheck.Visible = false;
                    btnDel.Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 初始化列表控件；给科目下拉框加载数据
        /// </summary>
        private void dgvInitialize()
        {
            try
            {
                // Adds the fixed eight rows; the grid does not let the user add or delete rows, so
                // a voucher holds at most eight lines.
                dgvVcInfo.Rows.Add(8);
                dgvVcInfo.Columns["c_debit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvVcInfo.Columns["c_credit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // Each combo cell gets its own DataTable from a separate query holding the same
                // subject list, and CodeLookup reads that row's table. The cell stores i_id, and
                // the text shown is the code and name joined by a space.
                for (int i = 0; i < 8; i++)
                {
                    DataGridViewComboBoxCell cboCell = dgvVcInfo["c_code", i] as DataGridViewComboBoxCell;
                    cboCell.DataSource = OESLibrary.DbObject.GetDataSource(string.Format("select i_id,ccode+' '+ccode_name as ccode from code where c_eid='{0}' and c_accid='{1}' order by ccode", FrmMethod._CurrentExamID, FrmMethod._CurrentAccountID));
                    cboCell.DisplayMember = "ccode";
                    cboCell.ValueMember = "i_id";
                }

                // Clears the default selection so no cell starts out highlighted.
                dgvVcInfo.ClearSelection();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 当为新建时，界面初始化
        /// </summary>
        private void FormInitialize(string vid)
        {
            // The field is set before LoadVouch runs, because SetButtonEnable reads _VouchID and
            // not the parameter.
            _VouchID = vid;
            if (string.IsNullOrEmpty(vid))
            {
                // For a new voucher the current user becomes the preparer, the number shows a
                // placeholder until a save assigns ino_id, and the date defaults to _OperDate.
                lblBill.Text = _CurrentUserName;
                lblVoucherNo.Text = "记-自动编号";
                this.dtp.Value = _OperDate;
            }
            else
            {
                LoadVouch(vid);
            }
        }

        /// <summary>
        /// 执行带参数的SQL语句，参数依次命名为 @p0、@p1 ...
        /// </summary>
        private static void ExecSqlParams(SqlConnection conn, SqlTransaction st, string sql, params object[] values)
        {
            // Parameters are bound by position, so values (a, b) give @p0=a and @p1=b. Each value
            // is sent as its string form, and string.Format writes null as an empty string, so a
            // blank amount cell reaches SQL as "" rather than NULL. Passing st places the command
            // inside that transaction.
            using (SqlCommand cmd = new SqlCommand(sql, conn, st))
            {
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, string.Format("{0}", values[i]));
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 在新连接上执行带参数的SQL语句，参数依次命名为 @p0、@p1 ...
        /// </summary>
        private static void ExecSqlWithParams(string sql, params object[] values)
        {
            // Opens its own connection with no transaction, so each call commits by itself; the
            // sign-off handlers use it for single updates.
            using (SqlConnection conn = new SqlConnection(OESLibrary.DbObject._ConnectionString))
            {
                conn.Open();
                ExecSqlParams(conn, null, sql, values);
            }
        }

        /// <summary>
        /// 保存凭证信息
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // A voided voucher cannot be saved; the button only closes the form.
                if (pnlDel.Visible)
                {
                    this.Close();
                    return;
                }

                // EndEdit commits a cell that is still being edited, so its value is included in
                // the totals and in the rows saved.
                dgvVcInfo.EndEdit();

                CountMoney();
                // The totals are compared as currency text; debits of 150 against credits of 100
                // give different strings and the save is rejected.
                if (!this.txtDebitCount.Text.Equals(this.txtCreditCount.Text))
                    throw new ApplicationException("凭证借贷方不平衡，请修正后再保存。");
                // Equal totals that both format as zero mean no amounts were entered.
                if (this.txtDebitCount.Text.Equals(string.Format("{0:C}", 0)))
                    throw new ApplicationException("没有有效条目可以保存。");

                // The next voucher number is the highest ino_id for this account and exam plus
                // one, or 1 when there is none; for example, a maximum of 41 gives 42. It is read
                // before the transaction starts and is used only by the insert branch.
                object omvalue = OESLibrary.DbObject.ExecScalar(string.Format("select max(ino_id) from GL_accvouch where c_eid='{0}' and c_accid='{1}'", _CurrentExamID, _CurrentAccountID));
                if (omvalue != null && omvalue != DBNull.Value)
                    omvalue = Convert.ToInt32(omvalue) + 1;
                else
                    omvalue = 1;
                using (SqlConnection conn = new SqlConnection(OESLibrary.DbObject._ConnectionString))
                {
                    conn.Open();
                    // The header, lines and attributes are written in one transaction. Any failure
                    // rolls all of them back and rethrows to the outer catch, which shows the
                    // message and leaves the form open.
                    SqlTransaction st = conn.BeginTransaction();
                    try
                    {
                        string updt = string.Empty;
                        if (string.IsNullOrEmpty(this._VouchID))
                        {
                            // csign is fixed to '记', and idoc is written as "0" when the
                            // attachment count is blank.
                            updt = "insert GL_accvouch(csign,ino_id,dbill_date,cbill,c_eid,c_accid,idoc,cSource) values('记',@p0,@p1,@p2,@p3,@p4,@p5,@p6)";
                            ExecSqlParams(conn, st, updt,
                                                omvalue,
                                                this.dtp.Value.ToString("yyyy-MM-dd HH:mm:ss"),
                                                FrmMethod._CurrentUserName,
                                                FrmMethod._CurrentExamID,
                                                FrmMethod._CurrentAccountID,
                                                string.IsNullOrEmpty(this.txtAddition.Text) ? "0" : this.txtAddition.Text,
                                                this.txtEnterType.Text);

                            foreach (DataGridViewRow dr in dgvVcInfo.Rows)
                            {
                                // Skips rows with no summary, no subject, or neither amount.
                                // CountMoney skips the same rows but does not need an amount.
                                if (dr.Cells["c_title"].Value == null || string.IsNullOrEmpty(dr.Cells["c_title"].Value.ToString())
                                    || dr.Cells["c_code"].Value == null || (dr.Cells["c_debit"].Value == null && dr.Cells["c_credit"].Value == null)) continue;

                                // The insert does not return the new header's i_id, so each line
                                // takes the highest i_id in this account and exam, which is the
                                // header inserted earlier in this transaction.
                                updt = @"insert GL_accvouchDtl (i_id,cdigest,ccode,md,mc) select top 1 i_id,@p0,@p1,@p2,@p3 from GL_accvouch 
                            where c_eid=@p4 and c_accid=@p5 order by i_id desc";
                                ExecSqlParams(conn, st, updt,
                                   dr.Cells["c_title"].Value,
                                   dr.Cells["c_code"].Value,
                                   dr.Cells["c_debit"].Value,
                                   dr.Cells["c_credit"].Value, FrmMethod._CurrentExamID, FrmMethod._CurrentAccountID);


                                // This picks the highest detail id under the newest header,
                                // which is the detail row inserted just above, so each line's
                                // attributes stay on that line.
                                updt = @"insert GL_accvouchDtlatt (did,cUnit,cDept,cEmp,cPayWay,cBillNo) select top 1 id,@p0,@p1,@p2,@p3,@p4 from GL_accvouchDtl
                            where i_id=(select top 1 i_id from GL_accvouch where c_eid=@p5 and c_accid=@p6 order by i_id desc) order by id desc";
                                // An attribute row is written only when at least one of the five
                                // hidden cells is non-empty.
                                if (!string.IsNullOrEmpty(string.Format("{0}", dr.Cells["c_unit"].Value)) || !string.IsNullOrEmpty(string.Format("{0}", dr.Cells["c_dept"].Value)) || !string.IsNullOrEmpty(string.Format("{0}", dr.Cells["c_person"].Value)) || !string.IsNullOrEmpty(string.Format("{0}", dr.Cells["c_payway"].Value)) || !string.IsNullOrEmpty(string.Format("{0}", dr.Cells["c_billno"].Value)))
                                    ExecSqlParams(conn, st, updt,
                                    dr.Cells["c_unit"].Value,
                                    dr.Cells["c_dept"].Value,
                                    dr.Cells["c_person"].Value,
                                    dr.Cells["c_payway"].Value,
                                    dr.Cells["c_billno"].Value, FrmMethod._CurrentExamID, FrmMethod._CurrentAccountID);
                            }
                        }
                        else
                        {
                            // Editing changes only the date and the attachment count; the number,
                            // preparer, source and sign-offs keep their stored values.
                            updt = "update GL_accvouch set dbill_date=@p1,idoc=@p2 where i_id=@p0";
                            ExecSqlParams(conn, st, updt,
                                 this._VouchID,
                                 this.dtp.Value.ToString("yyyy-MM-dd HH:mm:ss"),
                                 string.IsNullOrEmpty(this.txtAddition.Text) ? "0" : this.txtAddition.Text);

                            // Attributes are deleted before their detail rows because they are
                            // found through the detail ids; in the other order the subquery would
                            // find nothing and the attributes would stay.
                            ExecSqlParams(conn, st, "delete GL_accvouchDtlatt where did in (select id from GL_accvouchDtl where i_id=@p0)", this._VouchID);
                            ExecSqlParams(conn, st, "delete GL_accvouchDtl where i_id=@p0", this._VouchID);
                            foreach (DataGridViewRow dr in dgvVcInfo.Rows)
                            {
                                if (dr.Cells["c_title"].Value == null || string.IsNullOrEmpty(dr.Cells["c_title"].Value.ToString())
                                    || dr.Cells["c_code"].Value == null || (dr.Cells["c_debit"].Value == null && dr.Cells["c_credit"].Value == null)) continue;

                                // Here the header id is already known, so it is passed directly as
                                // @p4.
                                updt = @"insert GL_accvouchDtl (i_id,cdigest,ccode,md,mc) values(@p4,@p0,@p1,@p2,@p3)";
                                ExecSqlParams(conn, st, updt,
                                    dr.Cells["c_title"].Value,
                                    dr.Cells["c_code"].Value,
                                    dr.Cells["c_debit"].Value,
                                    dr.Cells["c_credit"].Value,
                                    _VouchID);

                                // The highest detail id under this voucher is the line inserted
                                // just above.
                                updt = @"insert GL_accvouchDtlatt (did,cUnit,cDept,cEmp,cPayWay,cBillNo) select top 1 id,@p0,@p1,@p2,@p3,@p4 from GL_accvouchDtl
                                where i_id=@p5 order by id desc";
                                if (!string.IsNullOrEmpty(string.Format("{0}", dr.Cells["c_unit"].Value)) || !string.IsNullOrEmpty(string.Format("{0}", dr.Cells["c_dept"].Value)) || !string.IsNullOrEmpty(string.Format("{0}", dr.Cells["c_person"].Value)) || !string.IsNullOrEmpty(string.Format("{0}", dr.Cells["c_payway"].Value)) || !string.IsNullOrEmpty(string.Format("{0}", dr.Cells["c_billno"].Value)))
                                    ExecSqlParams(conn, st, updt,
                                    dr.Cells["c_unit"].Value,
                                    dr.Cells["c_dept"].Value,
                                    dr.Cells["c_person"].Value,
                                    dr.Cells["c_payway"].Value,
                                    dr.Cells["c_billno"].Value,
                                    _VouchID);
                            }
                        }
                        // The form closes only after the commit succeeds.
                        st.Commit();
                        this.Close();
                    }
                    catch
                    {
                        st.Rollback();
                        throw;
                    }
                    finally
                    {
                        conn.Close();
                        conn.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 合计金额
        /// </summary>
        private void CountMoney()
        {
            // Adds up the amounts of rows that have both a summary and a subject; a row missing
            // either is ignored even if it holds an amount. The sums are formatted as currency in
            // the current culture, so 100 and 50.5 give 150.50 with that culture's symbol. Amount
            // text that does not parse as a double throws here, which is why CellEndEdit clears
            // such text first.
            double mdCount = 0;
            double mcCount = 0;
            foreach (DataGridViewRow dr in dgvVcInfo.Rows)
            {
                if (dr.Cells["c_title"].Value == null || string.IsNullOrEmpty(dr.Cells["c_title"].Value.ToString())
                    || dr.Cells["c_code"].Value == null) continue;

                if (dr.Cells["c_debit"].Value != null && !string.IsNullOrEmpty(dr.Cells["c_debit"].Value.ToString()))
                    mdCount += Convert.ToDouble(dr.Cells["c_debit"].Value);

                if (dr.Cells["c_credit"].Value != null && !string.IsNullOrEmpty(dr.Cells["c_credit"].Value.ToString()))
                    mcCount += Convert.ToDouble(dr.Cells["c_credit"].Value);
            }
            txtDebitCount.Text = mdCount.ToString("C");
            txtCreditCount.Text = mcCount.ToString("C");
        }

        /// <summary>
        /// 修改金额时，保证借贷方不能同时存在一个金额
        /// </summary>
        private void dgvVcInfo_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                double dtemp;
                switch (dgvVcInfo.Columns[e.ColumnIndex].Name)
                {
                    case "c_debit":
                        // Text that does not parse as a number is cleared. An empty cell becomes
                        // "" through string.Format, fails the parse and is set to null, which is
                        // no change.
                        if (!double.TryParse(string.Format("{0}", dgvVcInfo["c_debit", e.RowIndex].Value), out dtemp))
                        {
                            dgvVcInfo["c_debit", e.RowIndex].Value = null;
                        }
                        // A debit entry clears the credit in the same row, so each line keeps one
                        // side: typing 80 as the debit of a row with a credit of 80 leaves only
                        // the debit of 80.
                        if (dgvVcInfo["c_debit", e.RowIndex].Value != null && !string.IsNullOrEmpty(dgvVcInfo["c_debit", e.RowIndex].Value.ToString()))
                            dgvVcInfo["c_credit", e.RowIndex].Value = null;
                        break;
                    case "c_credit":
                        if (!double.TryParse(string.Format("{0}", dgvVcInfo["c_credit", e.RowIndex].Value), out dtemp))
                        {
                            dgvVcInfo["c_credit", e.RowIndex].Value = null;
                        }
                        if (dgvVcInfo["c_credit", e.RowIndex].Value != null && !string.IsNullOrEmpty(dgvVcInfo["c_credit", e.RowIndex].Value.ToString()))
                            dgvVcInfo["c_debit", e.RowIndex].Value = null;
                        break;
                    case "c_code":
                        // Mono's combo cell keeps the chosen text; the cell holds the subject's i_id.
                        object id = CodeLookup(e.RowIndex, dgvVcInfo["c_code", e.RowIndex].Value, "ccode", "i_id");
                        // When the text matches no subject, the cell keeps its current value.
                        if (id != null) dgvVcInfo["c_code", e.RowIndex].Value = id;
                        break;
                    default:
                        break;
                }
                // The totals are refreshed after every edit, whichever column changed.
                CountMoney();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 科目单元格的 i_id 与显示文本互查；Mono 的下拉单元格不按 ValueMember 与 DisplayMember 转换
        /// </summary>
        private object CodeLookup(int row, object value, string from, string to)
        {
            // Scans the row's own subject table and compares both sides as strings, so an int i_id
            // and its text form match; the first match wins, and null comes back when nothing
            // matches. It is called with ("i_id","ccode") to get the display text,
            // ("ccode","i_id") to get the id from text, and ("i_id","i_id") to turn a value into
            // the table's own type.
            foreach (DataRow dr in ((DataTable)((DataGridViewComboBoxCell)dgvVcInfo["c_code", row]).DataSource).Rows)
                if (string.Format("{0}", dr[from]) == string.Format("{0}", value)) return dr[to];
            return null;
        }

        /// <summary>
        /// 科目单元格显示科目编码与名称
        /// </summary>
        private void dgvVcInfo_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Header cells and all other columns keep the default formatting.
            if (e.RowIndex < 0 || dgvVcInfo.Columns[e.ColumnIndex].Name != "c_code") return;
            object text = CodeLookup(e.RowIndex, e.Value, "i_id", "ccode");
            // A value with no matching subject keeps the default formatting.
            if (text == null) return;
            e.Value = text;
            e.FormattingApplied = true;
        }

        /// <summary>
        /// 触发科目选择；单元格被选中时，展开辅助栏控件
        /// </summary>
        private void dgvVcInfo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Both panels are hidden on every click and reopened below only when the clicked
            // column and subject need them.
            pnlSpt.Visible = false;
            pnlProcess.Visible = false;

            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            try
            {
                DataGridViewComboBoxCell cboCell = dgvVcInfo["c_code", e.RowIndex] as DataGridViewComboBoxCell;
                // The subject's name is shown whichever column of the row was clicked.
                if (cboCell.FormattedValue != null)
                    lblDescribe.Text = string.Format("科目名称：{0}", cboCell.FormattedValue);
                else
                    lblDescribe.Text = string.Empty;

                // Loads the row's stored attribute ids into the boxes, and an empty cell selects
                // the "无" row. The boxes do not have focus here, so cboSpt_SelectedValueChanged
                // writes nothing back for empty values.
                cboDept.SelectedValue = string.Format("{0}", dgvVcInfo["c_dept", e.RowIndex].Value);
                cboPerson.SelectedValue = string.Format("{0}", dgvVcInfo["c_person", e.RowIndex].Value);
                cboUnit.SelectedValue = string.Format("{0}", dgvVcInfo["c_unit", e.RowIndex].Value);
                cboPayWay.SelectedValue = string.Format("{0}", dgvVcInfo["c_payway", e.RowIndex].Value);
                // Setting the text raises txtBillNo_TextChanged, which writes the same trimmed
                // text back to the current row.
                this.txtBillNo.Text = string.Format("{0}", dgvVcInfo["c_billno", e.RowIndex].Value);

                // Without a subject there are no flags to read, so no panel opens.
                if (cboCell.Value == null) return;
                OESLibrary.DataSetEx des;
                switch (dgvVcInfo.Columns[e.ColumnIndex].Name)
                {
                    case "c_code":
                        // The person, department and vendor boxes are enabled from the subject's
                        // flags, and pay way and bill number are enabled when the subject's
                        // display text contains "1002". The panel's top is the row's top plus the
                        // grid's top plus the header height.
                        des = OESLibrary.DbObject.GetDataSetEx(string.Format("select * from code where i_id='{0}'", cboCell.Value));
                        cboPerson.Enabled = Convert.ToBoolean(des[0, "bperson"]);
                        cboDept.Enabled = Convert.ToBoolean(des[0, "bdept"]);
                        cboUnit.Enabled = Convert.ToBoolean(des[0, "bsup"]);
                        cboPayWay.Enabled = cboCell.FormattedValue.ToString().Contains("1002");
                        this.txtBillNo.Enabled = cboPayWay.Enabled;

                        if (cboPerson.Enabled || cboDept.Enabled || cboUnit.Enabled || cboPayWay.Enabled)
                        {
                            pnlSpt.Top = dgvVcInfo.GetRowDisplayRectangle(e.RowIndex, true).Top + dgvVcInfo.Top + dgvVcInfo.ColumnHeadersHeight;
                            pnlSpt.Visible = true;
                        }
                        break;
                    case "c_debit":
                    case "c_credit":
                        des = OESLibrary.DbObject.GetDataSetEx(string.Format("select * from code where i_id='{0}'", cboCell.Value));
                        // Unit price and quantity are enabled only when the subject has a
                        // non-empty cmeasure; the panel is aligned with the clicked cell.
                        this.txtUnitPrice.Enabled = !string.IsNullOrEmpty(string.Format("{0}",des[0, "cmeasure"]));
                        this.txtNumbers.Enabled = this.txtUnitPrice.Enabled;
                        if (this.txtUnitPrice.Enabled)
                        {
                            this.pnlProcess.Top = dgvVcInfo.GetRowDisplayRectangle(e.RowIndex, true).Top + dgvVcInfo.Top + dgvVcInfo.ColumnHeadersHeight;
                            this.pnlProcess.Left = dgvVcInfo.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true).Left + dgvVcInfo.Left;
                            this.pnlProcess.Visible = true;
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 查找上一张
        /// </summary>
        private void btnPre_Click(object sender, EventArgs e)
        {
            try
            {
                // The previous voucher is the largest lower i_id in the same account and exam. The
                // button is enabled only when one exists.
                _VouchID = OESLibrary.DbObject.ExecScalar(string.Format("select max(i_id) from GL_accvouch where c_accid='{0}' and c_eid='{1}' and i_id<{2}", _CurrentAccountID, _CurrentExamID, _VouchID)).ToString();
                LoadVouch(_VouchID);
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 查找下一张
        /// </summary>
        private void btnNxt_Click(object sender, EventArgs e)
        {
            try
            {
                // The next voucher is the smallest higher i_id in the same account and exam.
                _VouchID = OESLibrary.DbObject.ExecScalar(string.Format("select min(i_id) from GL_accvouch where c_accid='{0}' and c_eid='{1}' and i_id>{2}", _CurrentAccountID, _CurrentExamID, _VouchID)).ToString();
                LoadVouch(_VouchID);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 复核
        /// </summary>
        private void btnCheck_Click(object sender, EventArgs e)
        {
            try
            {
                // The label shows the current state: when it is empty the current user checks the
                // voucher, otherwise the check is cleared. SetButtonEnable then re-reads the row
                // to update the labels and buttons.
                if (string.IsNullOrEmpty(this.lblChecker.Text))
                {
                    ExecSqlWithParams("update GL_accvouch set cCheck=@p1 where i_id=@p0", this._VouchID, FrmMethod._CurrentUserName);
                    this.lblChecker.Text = FrmMethod._CurrentUserName;
                }
                else
                {
                    OESLibrary.DbObject.ExecSql(string.Format("update GL_accvouch set cCheck=null where i_id={0}", this._VouchID));
                    this.lblChecker.Text = string.Empty;
                }

                SetButtonEnable(false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 签字
        /// </summary>
        private void btnCasher_Click(object sender, EventArgs e)
        {
            try
            {
                // Signing or unsigning here also toggles whether voiding is allowed, because
                // SetButtonEnable enables btnDel only while ccashier is empty.
                if (string.IsNullOrEmpty(this.lblCasher.Text))
                {
                    ExecSqlWithParams("update GL_accvouch set cCashier=@p1 where i_id=@p0", this._VouchID, FrmMethod._CurrentUserName);
                    this.lblCasher.Text = FrmMethod._CurrentUserName;
                }
                else
                {
                    OESLibrary.DbObject.ExecSql(string.Format("update GL_accvouch set cCashier=null where i_id={0}", this._VouchID));
                    this.lblCasher.Text = string.Empty;
                }

                SetButtonEnable(false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 记账
        /// </summary>
        private void btnBook_Click(object sender, EventArgs e)
        {
            try
            {
                // Toggles cBook the same way: an empty label posts under the current user's name,
                // otherwise the posting is cleared.
                if (string.IsNullOrEmpty(this.lblBook.Text))
                {
                    ExecSqlWithParams("update GL_accvouch set cBook=@p1 where i_id=@p0", this._VouchID, FrmMethod._CurrentUserName);
                    this.lblBook.Text = FrmMethod._CurrentUserName;
                }
                else
                {
                    OESLibrary.DbObject.ExecSql(string.Format("update GL_accvouch set cBook=null where i_id={0}", this._VouchID));
                    this.lblBook.Text = string.Empty;
                }

                SetButtonEnable(false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 作废
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                // Two confirmations are asked, and answering No to either one stops without any
                // change.
                if (MessageBox.Show("确定要作废此张凭证吗？", "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes) return;
                if (MessageBox.Show("作废后此凭证不再生效，不可还原，确定要作废吗？", "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes) return;

                // Sets bdelete and reloads, so LoadVouch shows the stamp, disables the voucher
                // panel and hides the workflow buttons. No code in this form clears bdelete.
                OESLibrary.DbObject.ExecSql(string.Format("update GL_accvouch set bdelete=1 where i_id={0}", this._VouchID));
                LoadVouch(this._VouchID);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 根据科目选择的对象自动打开辅助栏区
        /// </summary>
        private void cboCode_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Attached only while the grid's subject editor is showing. It repeats CellClick's
                // subject branch for a newly chosen subject, but takes the panel's top from the
                // editor's parent.
                ComboBox cbo = sender as ComboBox;
                if (cbo.SelectedValue == null) return;

                OESLibrary.DataSetEx des = OESLibrary.DbObject.GetDataSetEx(string.Format("select * from code where i_id='{0}'", cbo.SelectedValue));
                cboPerson.Enabled = Convert.ToBoolean(des[0, "bperson"]);
                cboDept.Enabled = Convert.ToBoolean(des[0, "bdept"]);
                cboUnit.Enabled = Convert.ToBoolean(des[0, "bsup"]);
                cboPayWay.Enabled = cbo.Text.Contains("1002");
                this.txtBillNo.Enabled = cboPayWay.Enabled;

                pnlProcess.Visible = false;
                pnlSpt.Visible = false;

                if (cboPerson.Enabled || cboDept.Enabled || cboUnit.Enabled || cboPayWay.Enabled)
                {
                    pnlSpt.Top = cbo.Parent.Top + dgvVcInfo.Top + dgvVcInfo.ColumnHeadersHeight;
                    pnlSpt.Visible = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 离开科目下拉框时，解除事件绑定
        /// </summary>
        /// <param name="sender"></param>
        private void cboCode_Leave(object sender, EventArgs e)
        {
            try
            {
                ComboBox cbo = sender as ComboBox;
                if (cbo == null) return;
                // The grid reuses its editing ComboBox across cells, so the handlers are removed
                // on leave so the next EditingControlShowing does not attach a second copy.
                // Removing with a new delegate works because delegates compare equal when their
                // target and method match.
                cbo.SelectedValueChanged -= new EventHandler(cboCode_SelectedValueChanged);
                cbo.Leave -= new EventHandler(cboCode_Leave);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dgvVcInfo_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // Only the subject column edits through a ComboBox; the other editors return here
                // with no handlers attached.
                ComboBox cbo = e.Control as ComboBox;
                if (cbo == null) return;
                DataGridViewCell cell = dgvVcInfo.CurrentCell;
                if (cell.Value != null)
                {
                    // Mono's editing ComboBox starts on its list's first row, so it is set to the
                    // cell's subject. Mono parses the chosen text with the type of the cell's value,
                    // so the value takes the cell's ValueType (string on Mono, i_id's type on .NET).
                    cbo.SelectedValue = CodeLookup(cell.RowIndex, cell.Value, "i_id", "i_id");
                    cell.Value = Convert.ChangeType(cell.Value, cell.ValueType);
                }

                // Attached on every showing and removed again by cboCode_Leave.
                cbo.SelectedValueChanged += new EventHandler(cboCode_SelectedValueChanged);
                cbo.Leave += new EventHandler(cboCode_Leave);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 当选中项目变更时，保存到列表中
        /// </summary>
        private void cboSpt_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBox cbo = sender as ComboBox;
                // An empty value is written only when the user chooses "无" in the box, which clears
                // the cell; binding and CellClick set the box without focus and write nothing for it.
                if (cbo.SelectedValue == null || (string.IsNullOrEmpty(cbo.SelectedValue.ToString()) && !cbo.Focused)) return;

                // The four boxes share this handler and are told apart by Name; the chosen id is
                // stored as a string in the matching hidden cell of the current row.
                switch (cbo.Name)
                {
                    case "cboDept":
                        dgvVcInfo.CurrentRow.Cells["c_dept"].Value = cbo.SelectedValue.ToString();
                        break;
                    case "cboUnit":
                        dgvVcInfo.CurrentRow.Cells["c_unit"].Value = cbo.SelectedValue.ToString();
                        break;
                    case "cboPerson":
                        dgvVcInfo.CurrentRow.Cells["c_person"].Value = cbo.SelectedValue.ToString();
                        break;
                    case "cboPayWay":
                        dgvVcInfo.CurrentRow.Cells["c_payway"].Value = cbo.SelectedValue.ToString();
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 票据号写入
        /// </summary>
        private void txtBillNo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Runs on every text change, including the one CellClick makes, and stores the
                // trimmed text in the current row.
                dgvVcInfo.CurrentRow.Cells["c_billno"].Value = this.txtBillNo.Text.Trim();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 计算金额
        /// </summary>
        private void btnProcess_Click(object sender, EventArgs e)
        {
            double up;
            // When the unit price does not parse, nothing is written and the panel stays open.
            if (!double.TryParse(this.txtUnitPrice.Text.Trim(),out up)) return;

            if (dgvVcInfo.Columns[dgvVcInfo.CurrentCell.ColumnIndex].Name == "c_debit" || dgvVcInfo.Columns[dgvVcInfo.CurrentCell.ColumnIndex].Name == "c_credit")
            {
                // The amount is the unit price times the quantity converted to int, so 12.5 and 4
                // give 50.
                dgvVcInfo.CurrentCell.Value = up * Convert.ToInt32(this.txtNumbers.Value);
                // As after typing an amount, the row's other side is cleared and the totals refreshed.
                dgvVcInfo_CellEndEdit(dgvVcInfo, new DataGridViewCellEventArgs(dgvVcInfo.CurrentCell.ColumnIndex, dgvVcInfo.CurrentCell.RowIndex));
            }

            // The panel closes after a calculation, and also when the current cell is not an
            // amount column.
            this.pnlProcess.Visible = false;
        }


    }
}
