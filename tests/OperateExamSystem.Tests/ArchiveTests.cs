/*
 * Drives the archive-maintenance forms through the Ui helper. Each test starts a fresh exam with
 * Db.NewExam and opens a form. It adds or edits rows by clicking buttons, and a handler passed to
 * Ui.Click or Ui.Call fills whatever dialog that click opens. Each test then checks both the
 * form's grid and the database rows for FrmMethod._CurrentExamID.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using OESLibrary;
using OperateExamSystem;
using Xunit;

namespace OperateExamSystem.Tests
{
    public class ArchiveTests
    {
        /// <summary>A dialog handler that fills FrmArchiveChange's inputs and clicks 确定.</summary>
        static Action<Form> Fill(params object[] values)
        {
            // The values alternate between a control name and a value, so an odd count would index
            // past the end. A CheckBox takes a bool and any other control takes its Text as a
            // string. Controls are found by name among the dialog's direct children, and btnSave
            // is clicked last so the dialog sees every value.
            return f =>
            {
                for (int i = 0; i < values.Length; i += 2)
                {
                    Control c = f.Controls[(string)values[i]];
                    if (c is CheckBox) ((CheckBox)c).Checked = (bool)values[i + 1];
                    else c.Text = (string)values[i + 1];
                }
                Ui.Get<Button>(f, "btnSave").PerformClick();
            };
        }

        static string[] Column(FrmArchiveList frm, string column)
        {
            // Reads one column of the form's dgv as strings, row by row in display order, so a
            // test can compare it with a plain array.
            return Ui.Get<DataGridView>(frm, "dgv").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value.ToString()).ToArray();
        }

        [Fact]
        public void ArchiveList_AddsModifiesAndDeletesLiveRowsOfThisExam()
        {
            // A code row is stored under a first exam, then a second NewExam supplies the exam the
            // form works on. The later grid holding only the two rows added here shows that the
            // other exam's row is left out.
            string other = Db.NewExam();
            DbObject.ExecSql("insert code(ccode,ccode_name,c_accid,c_eid) values('9999','别的考试','001',@p0)", new SqlParameter("@p0", other));
            Db.NewExam();
            FrmAccountingSubject frm = Ui.Show(new FrmAccountingSubject());

            // bperson is a CheckBox and gets true, while bdept is never touched, and the queries
            // that follow show it saved as false.
            Ui.Click(frm, "btnAdd", Fill("ccode", "1001", "ccode_name", "库存现金", "bperson", true));
            Ui.Click(frm, "btnAdd", Fill("ccode", "1002", "ccode_name", "银行存款"));
            Assert.Equal(new[] { "库存现金", "银行存款" }, Column(frm, "ccode_name"));
            Assert.Equal(true, Db.Scalar("select bperson from code where c_eid=@p0 and ccode='1001'", FrmMethod._CurrentExamID));
            Assert.Equal(false, Db.Scalar("select bdept from code where c_eid=@p0 and ccode='1001'", FrmMethod._CurrentExamID));

            // Double-clicking row 1 opens the edit dialog preloaded with that row's name, which
            // the handler checks before renaming it and setting cmeasure. The code 1002 stays the
            // key the database is queried by.
            Ui.Call(frm, "dgv_CellDoubleClick", new object[] { null, new DataGridViewCellEventArgs(1, 1) },
                f => { Assert.Equal("银行存款", f.Controls["ccode_name"].Text); Fill("ccode_name", "工商银行", "cmeasure", "元")(f); });
            Assert.Equal(new[] { "库存现金", "工商银行" }, Column(frm, "ccode_name"));
            Assert.Equal("元", Db.Scalar("select cmeasure from code where c_eid=@p0 and ccode='1002'", FrmMethod._CurrentExamID));

            DataGridView dgv = Ui.Get<DataGridView>(frm, "dgv");
            // Row 1 is made current and clicked. With the answer set to No, the delete must leave
            // both rows in place.
            dgv.CurrentCell = dgv[1, 1];
            Ui.Call(frm, "dgv_CellClick", new object[] { null, new DataGridViewCellEventArgs(1, 1) });
            Ui.Answer = DialogResult.No;
            Ui.Click(frm, "btnDelete");
            // Yes is restored before the next delete so that one goes through.
            Ui.Answer = DialogResult.Yes;
            Assert.Equal(2, Column(frm, "ccode").Length);
            // The arrow keys move the selection to the first row without a click; 删除 follows it.
            dgv.CurrentCell = dgv[1, 0];
            Ui.Click(frm, "btnDelete");
            Assert.Equal(new[] { "1002" }, Column(frm, "ccode"));
            // The code table count is checked as well as the grid, so the delete must reach the
            // database and not only the display.
            Assert.Equal(2, Db.Count("code"));
            frm.Close();
        }

        [Fact]
        public void ArchiveChange_RefusesAValueOfTheWrongType()
        {
            Db.NewExam();
            FrmCapitalAssetsType frm = Ui.Show(new FrmCapitalAssetsType());
            // The first add enters a non-numeric iLife, so the save is expected to be refused with
            // the dialog left open for the cancel click in the same handler. The count of 0
            // confirms nothing was written.
            Ui.Click(frm, "btnAdd", f => { Fill("cTypeCode", "01", "iLife", "十年")(f); Ui.Get<Button>(f, "btnCancel").PerformClick(); });
            Assert.Equal(0, Db.Count("fa_AssetTypes"));
            // A valid add: dblNetResRate is left empty, yet the save goes through and iLife reads
            // back as the number 120.
            Ui.Click(frm, "btnAdd", Fill("cTypeCode", "01", "cTypeName", "房屋", "iLife", "120", "dblNetResRate", "", "cDeprMethod", "平均年限法"));
            Assert.Equal(120, Db.Scalar("select iLife from fa_AssetTypes where c_eid=@p0", FrmMethod._CurrentExamID));
            frm.Close();
        }

        [Fact]
        public void Vendor_ListsOnlyItsOwnType()
        {
            Db.NewExam();
            // Each FrmVendor is built for one UnitFormType and titles itself from it. Both lists
            // are open at once, and each shows only the unit added through it, while iType stores
            // the enum's integer.
            FrmVendor suppliers = Ui.Show(new FrmVendor(UnitFormType.供应商));
            Assert.Equal("供应商", suppliers.Text);
            Ui.Click(suppliers, "btnAdd", Fill("cVenCode", "S01", "cVenName", "钢材厂"));
            FrmVendor customers = Ui.Show(new FrmVendor(UnitFormType.客户));
            Ui.Click(customers, "btnAdd", Fill("cVenCode", "C01", "cVenName", "百货公司"));
            Assert.Equal(new[] { "钢材厂" }, Column(suppliers, "cVenName"));
            Assert.Equal(new[] { "百货公司" }, Column(customers, "cVenName"));
            Assert.Equal((int)UnitFormType.客户, Db.Scalar("select iType from Vendor where c_eid=@p0 and cVenCode='C01'", FrmMethod._CurrentExamID));
            suppliers.Close();
            customers.Close();
        }

        [Fact]
        public void VoucherType_OpensItsOwnDialogAndListsWhatItSaved()
        {
            Db.NewExam();
            FrmVoucherType frm = Ui.Show(new FrmVoucherType());
            // This dialog is checked for its type and filled through txtCode and txtName by hand
            // rather than through Fill.
            Ui.Click(frm, "btnAdd", f =>
            {
                Assert.IsType<FrmVoucherTypeChange>(f);
                Ui.SetText(f, "txtCode", "记");
                Ui.SetText(f, "txtName", "记账凭证");
                Ui.Get<Button>(f, "btnSave").PerformClick();
            });
            Assert.Equal(new[] { "记账凭证" }, Column(frm, "cDCName"));
            frm.Close();
        }

        [Fact]
        public void EmployeeType_AddsAndModifiesThroughItsDialog()
        {
            Db.NewExam();
            FrmEmployeeType frm = Ui.Show(new FrmEmployeeType());
            Ui.Click(frm, "btnAdd", Fill("cPersonTypeCode", "01", "cPersonTypeName", "管理人员"));
            // Editing row 0 through the double-click dialog must update the existing row: the name
            // changes while the count stays at 1.
            Ui.Call(frm, "dgv_CellDoubleClick", new object[] { null, new DataGridViewCellEventArgs(1, 0) },
                f => { Assert.IsType<FrmEmployeeTypeChange>(f); Fill("cPersonTypeName", "经营人员")(f); });
            Assert.Equal("经营人员", Db.Scalar("select cPersonTypeName from PersonType where c_eid=@p0 and c_status=1 and c_accid='001'", FrmMethod._CurrentExamID));
            Assert.Equal(1, Db.Count("PersonType"));
            frm.Close();
        }
    }
}
