/*
 * Covers starting and ending an exam and the general-ledger forms: vouchers and their amount
 * cells, voucher types and employee types. StartExam creates an exam and makes it current, and
 * showing FrmResult grades the section and finishes the exam. The voucher tests add accounts with
 * AddCode and fill vouchers through the grid as a user would, with FillVoucher and ChooseCode.
 * They then reopen saved vouchers by i_id to check, sign, book, void and page between them.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using OESLibrary;
using OperateExamSystem;
using Xunit;

namespace OperateExamSystem.Tests
{
    public class ProgramTests
    {
        /// <summary>Adds an account for the current exam and returns its i_id.</summary>
        internal static int AddCode(string ccode, string name)
        {
            // The highest i_id for this exam is the account just inserted. Voucher lines store
            // this i_id, not the ccode text, which is why the detail queries compare ccode with
            // it.
            DbObject.ExecSql("insert code(ccode,ccode_name,c_accid,c_eid) values(@p0,@p1,'001',@p2)",
                new SqlParameter("@p0", ccode), new SqlParameter("@p1", name), new SqlParameter("@p2", FrmMethod._CurrentExamID));
            return Convert.ToInt32(Db.Scalar("select max(i_id) from code where c_eid=@p0", FrmMethod._CurrentExamID));
        }

        [Fact]
        public void Start_CreatesTheExamAndShowsTheMainWindow()
        {
            // Starting with operator 1 and section 1 makes the new exam current. The main window
            // then shows account 001, the user name and the server date, and opens on the
            // basic-code page.
            ExamInfo ei = Program.StartExam("1", "1");
            Assert.Equal(ei.ExamID, FrmMethod._CurrentExamID);
            Assert.Equal("1", Db.Scalar("select c_operid from t_exam where c_eid=@p0", ei.ExamID).ToString());
            FrmMain frm = Ui.Show(new FrmMain());
            Assert.Equal("001", Ui.Get<Label>(frm, "lblAccName").Text);
            Assert.Equal("考生一", Ui.Get<Label>(frm, "lblUsername").Text);
            Assert.Equal(DbObject.GetDateTime().ToShortDateString(), Ui.Get<Label>(frm, "lblDate").Text);
            Assert.Equal("cFrmBasicCode", Ui.Get<Panel>(frm, "pnlChildForm").Controls.OfType<Form>().Single().Name);
            frm.Close();
        }

        [Fact]
        public void End_GradesTheSectionAndFinishesTheExam()
        {
            ExamInfo ei = Program.StartExam("1", "1");
            DbObject.ExecSql("insert Department(cDepCode,cDepName,c_accid,c_eid) values('01','财务部','001',@p0)", new SqlParameter("@p0", ei.ExamID));
            var questions = Questions.GetSectionQuestions(ei.SectionID);

            FrmResult frm = Ui.Show(new FrmResult(questions, ei));

            // Only the 财务部 question is done, so the score reads 1 over the question count. The
            // best line uses the highest c_result over operator 1's section-1 exams, and this
            // exam's result is already among them.
            Assert.Equal("1/" + questions.Count, Ui.Get<Label>(frm, "lblResult").Text);
            object best = Db.Scalar("select max(c_result) from t_exam where c_operid=1 and c_sctid=1");
            Assert.Equal(best + "/" + questions.Count, Ui.Get<Label>(frm, "lblBestResultEver").Text);
            DataGridView dgv = Ui.Get<DataGridView>(frm, "dgvQuestions");
            Assert.Equal(questions.Select(q => q.Text), dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["c_text"].Value));
            Assert.Equal(ExamInfoStatus.已交卷, new ExamInfo(ei.ExamID).Status);
            Assert.Equal(0, Db.Count("Department"));
            frm.Close();
        }

        /// <summary>Chooses a subject as a user does, in the 科目 cell's drop-down; returns the text it showed first.</summary>
        static string ChooseCode(DataGridView dgv, int row, string text)
        {
            // The cast relies on the grid starting the cell's editor as soon as the cell becomes
            // current; the editor's Text before the change is what the cell showed.
            dgv.CurrentCell = dgv["c_code", row];
            ComboBox cbo = (ComboBox)dgv.EditingControl;
            string shown = cbo.Text;
            // FindStringExact returns -1 when no item matches, and that index clears the
            // selection.
            cbo.SelectedIndex = cbo.FindStringExact(text);
            dgv.EndEdit();
            return shown;
        }

        /// <summary>Fills a new voucher's lines (subject text, debit, credit), all with one summary.</summary>
        static FrmVoucher FillVoucher(params string[] lines)
        {
            FrmVoucher frm = Ui.Show(new FrmVoucher());
            DataGridView dgv = Ui.Get<DataGridView>(frm, "dgvVcInfo");
            // Lines come in threes, so a trailing partial group is ignored and FillVoucher() with
            // no arguments leaves every line empty.
            for (int i = 0; i < lines.Length / 3; i++)
            {
                ChooseCode(dgv, i, lines[i * 3]);
                dgv["c_title", i].Value = "提现";
                dgv["c_debit", i].Value = lines[i * 3 + 1];
                dgv["c_credit", i].Value = lines[i * 3 + 2];
            }
            // The other cells are set without editing them; keep the save's EndEdit off them.
            dgv.CurrentCell = dgv["c_title", 7];
            return frm;
        }

        [Fact]
        public void Voucher_SavesOnlyABalancedVoucher()
        {
            Db.NewExam();
            int cash = AddCode("1001", "库存现金"), bank = AddCode("1002", "银行存款");

            // A 500 debit against a 400 credit is rejected as unbalanced, and an empty voucher as
            // having nothing to save; neither writes a header.
            Ui.Click(FillVoucher("1001 库存现金", "500", null, "1002 银行存款", null, "400"), "btnSave");
            Assert.Contains("不平衡", Ui.Messages.Last());
            Ui.Click(FillVoucher(), "btnSave");
            Assert.Equal("没有有效条目可以保存。", Ui.Messages.Last());
            Assert.Equal(0, Db.Count("GL_accvouch"));

            // Both lines share one summary; the department is entered on the second.
            FrmVoucher frm = FillVoucher("1001 库存现金", "500", null, "1002 银行存款", null, "500");
            Ui.Get<DataGridView>(frm, "dgvVcInfo")["c_dept", 1].Value = "7";
            Ui.Click(frm, "btnSave");
            // A successful save closes the form; otherwise the collected messages become the
            // failure text. This exam's first voucher gets number 1, sign 记 and the current user
            // as maker. The debit lands in md, the credit in mc, and the department in
            // GL_accvouchDtlatt, joined to its line by did.
            Assert.True(frm.IsDisposed, string.Join(" / ", Ui.Messages));
            object vid = Db.Scalar("select i_id from GL_accvouch where c_eid=@p0 and ino_id=1 and cbill='考生一' and csign='记'", FrmMethod._CurrentExamID);
            Assert.Equal(500m, Db.Scalar("select md from GL_accvouchDtl where i_id=@p0 and ccode=@p1", vid, cash));
            Assert.Equal(500m, Db.Scalar("select mc from GL_accvouchDtl where i_id=@p0 and ccode=@p1", vid, bank));
            Assert.Equal(bank.ToString(), Db.Scalar("select d.ccode from GL_accvouchDtlatt a join GL_accvouchDtl d on d.id=a.did where d.i_id=@p0 and a.cDept='7'", vid).ToString());

            // Reopened, the second line's editor starts on its subject, and another chosen there is kept.
            frm = Ui.Show(new FrmVoucher(vid.ToString()));
            DataGridView dgv = Ui.Get<DataGridView>(frm, "dgvVcInfo");
            Assert.Equal("1002 银行存款", ChooseCode(dgv, 1, "1001 库存现金"));
            dgv.CurrentCell = dgv["c_title", 7];
            // After editing ends, the cell holds the chosen account's i_id and displays it as code
            // and name.
            Assert.Equal(cash, dgv["c_code", 1].Value);
            Assert.Equal("1001 库存现金", dgv["c_code", 1].FormattedValue);
            frm.Close();
        }

        [Fact]
        public void Voucher_AmountCells_DrawCentsAndSignOnce_ClearAnUnreadableAmount()
        {
            Db.NewExam();
            FrmVoucher frm = Ui.Show(new FrmVoucher());
            DataGridView dgv = Ui.Get<DataGridView>(frm, "dgvVcInfo");
            // The cell's bounds in grid coordinates, used to crop each bitmap.
            Rectangle cell = dgv.GetCellDisplayRectangle(dgv.Columns["c_debit"].Index, 0, false);
            // Hidden, the window has no repaints of its own: only the drawings below paint the cell.
            frm.Hide();
            // The cell's pixels from x on, with value drawn in it; message boxes are answered.
            Func<object, int, int[]> draw = (value, x) =>
            {
                dgv["c_debit", 0].Value = value;
                using (Bitmap b = new Bitmap(dgv.Width, dgv.Height))
                {
                    Ui.Run(() => dgv.DrawToBitmap(b, new Rectangle(0, 0, b.Width, b.Height)));
                    // Pixels are taken column by column from x, each column top to bottom, as ARGB
                    // ints, so two drawings compare by value.
                    return Enumerable.Range(cell.Left + x, cell.Width - x).SelectMany(i => Enumerable.Range(cell.Top, cell.Height).Select(j => b.GetPixel(i, j).ToArgb())).ToArray();
                }
            };
            // 1.999 draws exactly like 2, so the amount is rounded before its digits are drawn.
            Assert.Equal(draw("2", 0), draw("1.999", 0));
            // The last three slots (13 px each, from 143 px) hold "150" for 1.5 and for -1.5.
            Assert.Equal(draw("1.5", 143), draw("-1.5", 143));

            // An amount written with an exponent is not accepted: the cell is cleared and exactly
            // one 金额格式填写错误！ message is shown.
            int shown = Ui.Messages.Count;
            draw("1e3", 0);
            Assert.Null(dgv["c_debit", 0].Value);
            Assert.Equal(new[] { "金额格式填写错误！" }, Ui.Messages.Skip(shown));
            frm.Close();
        }

        [Fact]
        public void Voucher_ChecksSignsBooksVoidsAndMovesBetweenVouchers()
        {
            Db.NewExam();
            AddCode("1001", "库存现金");
            AddCode("1002", "银行存款");
            Ui.Click(FillVoucher("1001 库存现金", "100", null, "1002 银行存款", null, "100"), "btnSave");
            Ui.Click(FillVoucher("1002 银行存款", "200", null, "1001 库存现金", null, "200"), "btnSave");
            // Vouchers are numbered 1 and 2 in save order. The user is switched before the first
            // is reopened, so every sign-off must carry the new name.
            string first = Db.Scalar("select i_id from GL_accvouch where c_eid=@p0 and ino_id=1", FrmMethod._CurrentExamID).ToString();
            FrmMethod._CurrentUserName = "复核员";

            FrmVoucher frm = Ui.Show(new FrmVoucher(first));
            Assert.Equal("0001", Ui.Get<Label>(frm, "lblVoucherNo").Text);
            Assert.StartsWith("100", Ui.Get<DataGridView>(frm, "dgvVcInfo")["c_debit", 0].Value.ToString());
            // Check, cashier and book each write the current user into their own column.
            foreach (string[] step in new[] { new[] { "btnCheck", "cCheck" }, new[] { "btnCasher", "cCashier" }, new[] { "btnBook", "cBook" } })
            {
                Ui.Click(frm, step[0]);
                Assert.Equal("复核员", Db.Scalar(string.Format("select {0} from GL_accvouch where i_id=@p0", step[1]), first));
            }
            // A second check clicks clears cCheck back to NULL, and delete stays disabled on this
            // voucher.
            Ui.Click(frm, "btnCheck");
            Assert.Equal(DBNull.Value, Db.Scalar("select cCheck from GL_accvouch where i_id=@p0", first));
            Assert.False(Ui.Get<Button>(frm, "btnDel").Enabled);

            Ui.Click(frm, "btnNxt");
            Assert.Equal("0002", Ui.Get<Label>(frm, "lblVoucherNo").Text);
            // Deleting voucher 0002 sets bdelete and shows the deleted-mark panel, and the row
            // stays in place; the previous button then returns to 0001.
            Ui.Click(frm, "btnDel");
            Assert.True(Ui.Get<Panel>(frm, "pnlDel").Visible);
            Assert.Equal(true, Db.Scalar("select bdelete from GL_accvouch where c_eid=@p0 and ino_id=2", FrmMethod._CurrentExamID));
            Ui.Click(frm, "btnPre");
            Assert.Equal("0001", Ui.Get<Label>(frm, "lblVoucherNo").Text);
            frm.Close();
        }

        [Fact]
        public void VoucherTypeChange_InsertsAndUpdatesWithAccounts()
        {
            Db.NewExam();
            int cash = AddCode("1001", "库存现金"), bank = AddCode("1002", "银行存款");
            FrmVoucherTypeChange frm = Ui.Show(new FrmVoucherTypeChange());
            Ui.SetText(frm, "txtCode", "收");
            Ui.SetText(frm, "txtName", "收款凭证");
            // The account combos take the account's i_id as a string value; cboCode1 fills
            // DebitAccount1, and the saved type gets cDCForm 记账凭证.
            Ui.Get<ComboBox>(frm, "cboCode1").SelectedValue = cash.ToString();
            Ui.Click(frm, "btnSave");
            string id = Db.Scalar("select id from VoucherType where c_eid=@p0 and cDCCode='收' and cDCForm='记账凭证'", FrmMethod._CurrentExamID).ToString();
            Assert.Equal(cash.ToString(), Db.Scalar("select DebitAccount1 from VoucherType where id=@p0", id));

            // Opened with an id, the form edits that row. The name is loaded, cboCode3 fills
            // CreditAccount1, the earlier debit account is kept, and no second VoucherType row is
            // added.
            frm = Ui.Show(new FrmVoucherTypeChange(id));
            Assert.Equal("收款凭证", Ui.Get<TextBox>(frm, "txtName").Text);
            Ui.Get<ComboBox>(frm, "cboCode3").SelectedValue = bank.ToString();
            Ui.Click(frm, "btnSave");
            Assert.Equal(bank.ToString(), Db.Scalar("select CreditAccount1 from VoucherType where id=@p0", id));
            Assert.Equal(cash.ToString(), Db.Scalar("select DebitAccount1 from VoucherType where id=@p0", id));
            Assert.Equal(1, Db.Count("VoucherType"));
        }

        [Fact]
        public void EmployeeType_ListsLiveRowsOfThisExam_FiltersByTheBox_DeletesSoftly()
        {
            // Row 09 belongs to another exam, 03 is soft-deleted with c_status 0, and 04 has
            // c_accid 002, so only 01 and 02 are listed.
            string other = Db.NewExam();
            DbObject.ExecSql("insert PersonType(cPersonTypeCode,cPersonTypeName,c_accid,c_eid) values('09','别的考试','001',@p0)", new SqlParameter("@p0", other));
            string eid = Db.NewExam();
            DbObject.ExecSql("insert PersonType(cPersonTypeCode,cPersonTypeName,c_accid,c_eid) values('01','管理人员','001',@p0)", new SqlParameter("@p0", eid));
            DbObject.ExecSql("insert PersonType(cPersonTypeCode,cPersonTypeName,c_accid,c_eid) values('02','生产人员','001',@p0)", new SqlParameter("@p0", eid));
            DbObject.ExecSql("insert PersonType(cPersonTypeCode,cPersonTypeName,c_accid,c_eid,c_status) values('03','已删除','001',@p0,0)", new SqlParameter("@p0", eid));
            DbObject.ExecSql("insert PersonType(cPersonTypeCode,cPersonTypeName,c_accid,c_eid) values('04','别的账套','002',@p0)", new SqlParameter("@p0", eid));

            FrmEmployeeType frm = Ui.Show(new FrmEmployeeType());
            DataGridView dgv = Ui.Get<DataGridView>(frm, "dgv");
            Func<object[]> names = () => dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["cPersonTypeName"].Value).ToArray();
            Assert.Equal(new object[] { "管理人员", "生产人员" }, names());
            // The filter box matches on the type code as well as on part of the name; clearing it
            // restores both rows.
            Ui.SetText(frm, "txtFilter", "01");
            Assert.Equal(new object[] { "管理人员" }, names());
            Ui.SetText(frm, "txtFilter", "生产");
            Assert.Equal(new object[] { "生产人员" }, names());
            Ui.SetText(frm, "txtFilter", "");

            dgv.Rows[0].Selected = true;
            Ui.Call(frm, "dgv_CellClick", new object[] { dgv, new DataGridViewCellEventArgs(1, 0) });
            // The arrow keys then move the selection to the second row; 删除 deletes that one.
            dgv.CurrentCell = dgv["cPersonTypeName", 1];
            // Delete acts on the current row, so 生产人员 gets c_status 0 and drops out of the
            // reloaded list.
            Ui.Click(frm, "btnDelete");
            Assert.Equal(new object[] { "管理人员" }, names());
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("select c_status from PersonType where c_eid=@p0 and cPersonTypeCode='02'", eid)));
            // No row is clicked since the reload, so 修改 opens no dialog (Ui fails on an unexpected one).
            Ui.Click(frm, "btnModify");
            frm.Close();
        }
    }
}
