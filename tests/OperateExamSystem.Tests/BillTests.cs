/*
 * Exercises the receivable and payable bill forms against the database. Helpers insert subject and
 * unit rows for the current exam, then FrmBill is filled and saved, and FrmBillList lists, reopens
 * and deletes bills. FrmBillVouch then turns listed bills into vouchers. Results are read back
 * from AP_Vouch and Ap_Vouchs for bill heads and lines, and from GL_accvouch and GL_accvouchDtl
 * for vouchers and their debit (md) and credit (mc) amounts.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OperateExamSystem.Tests
{
    public class BillTests
    {
        static int Insert(string sql, string key, string table, params object[] values)
        {
            Db.Scalar(sql, new object[] { FrmMethod._CurrentExamID }.Concat(values).ToArray());
            return Convert.ToInt32(Db.Scalar(string.Format("select max({0}) from {1} where c_eid=@p0", key, table), FrmMethod._CurrentExamID));
        }

        static int Code(string ccode)
        {
            // @p1 is used twice, so the subject's name equals its code. The returned i_id is the
            // value the combos and grid lookups use.
            return Insert("insert code(ccode,ccode_name,c_accid,c_eid) values(@p1,@p1,'001',@p0)", "i_id", "code", ccode);
        }

        static int Unit(UnitFormType t)
        {
            // Every unit gets code '01' and is named after its type, which is why the bill list
            // later shows 客户 as a unit name.
            return Insert("insert Vendor(cVenCode,cVenName,iType,c_accid,c_eid) values('01',@p1,@p2,'001',@p0)", "id", "Vendor", t.ToString(), (int)t);
        }

        static object[] Line(int code, string digest, decimal amount)
        {
            // One bill line holds the subject's i_id, the digest and the amount, in the order Fill
            // adds them as grid cells.
            return new object[] { code, digest, amount };
        }

        /// <summary>Fills FrmBill's head and replaces its lines, then clicks 保存.</summary>
        static void Fill(Form frm, int unit, int code, params object[][] lines)
        {
            Ui.SetText(frm, "txtVouchID", "B1");
            // Unit and head subject are chosen by SelectedValue, using the ids returned by Unit
            // and Code.
            Ui.Get<ComboBox>(frm, "cboUnit").SelectedValue = unit;
            Ui.Get<ComboBox>(frm, "cboCode").SelectedValue = code;
            DataGridView grid = Ui.Get<DataGridView>(frm, "dgv");
            // Existing lines are cleared first, so filling a reopened bill replaces its lines
            // rather than adding to them.
            grid.Rows.Clear();
            DataTable codes = (DataTable)((DataGridViewComboBoxColumn)grid.Columns[0]).DataSource;
            // The first column is a combo column whose DataTable source is searched by i_id, and
            // the cell gets that subject's cName, not its id. An id missing from the table throws
            // at the [0] index.
            foreach (object[] line in lines) grid.Rows.Add(codes.Select("i_id=" + line[0])[0]["cName"], line[1], line[2]);
            Ui.Click(frm, "btnSave");
        }

        static string NewBill(BillType t, int unit, int code, params object[][] lines)
        {
            // Passing string.Empty opens the form with no bill to load. The new head's Auto_ID is
            // then returned as the exam's highest one.
            Fill(Ui.Show(new FrmBill(t, string.Empty)), unit, code, lines);
            return Convert.ToString(Db.Scalar("select max(Auto_ID) from AP_Vouch where c_eid=@p0", FrmMethod._CurrentExamID));
        }

        static DataTable Grid(Form frm)
        {
            return (DataTable)Ui.Get<DataGridView>(frm, "dgv").DataSource;
        }

        static decimal Amount(string column, object vid, int code)
        {
            // Sums md or mc over a voucher's detail rows for one subject, giving one total even if
            // the subject is posted on several rows.
            return Convert.ToDecimal(Db.Scalar("select sum(" + column + ") from GL_accvouchDtl where i_id=@p0 and ccode=@p1", vid, code));
        }

        [Fact]
        public void ReceivableDebitBillSavesItsLinesAndIsListedOnItsSideOnly()
        {
            Db.NewExam();
            int customer = Unit(UnitFormType.客户), ar = Code("1122"), sale = Code("6001"), tax = Code("2221");
            Unit(UnitFormType.供应商);
            FrmBill frm = Ui.Show(new FrmBill(BillType.应收借项, string.Empty));
            Assert.Equal("应收借项", frm.Text);
            // Only the customer is offered in cboUnit, even though a supplier exists as well.
            Assert.Equal(new[] { customer }, ((DataTable)Ui.Get<ComboBox>(frm, "cboUnit").DataSource).Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["id"])));
            Fill(frm, customer, ar, Line(sale, "货款", 100m), Line(tax, "税款", 17m));

            Assert.True(frm.IsDisposed);
            // The head amount is the sum of the lines, 100 + 17 = 117, stored with iType 1 for
            // this bill type.
            Assert.Equal(117m, Db.Scalar("select iAmount from AP_Vouch where c_eid=@p0 and iType=1 and iDwID=@p1 and iCodeID=@p2", FrmMethod._CurrentExamID, customer, ar));
            Assert.Equal(2, Db.Count("Ap_Vouchs"));
            DataTable list = Grid(Ui.Show(new FrmBillList(BillListType.应收)));
            // The list row reads bill number, bill type, unit name and amount, the unit name being
            // its type because Unit named it so.
            Assert.Equal("B1|应收借项|客户|117", string.Join("|", list.Rows[0]["cVouchID"], list.Rows[0]["cType"], list.Rows[0]["cVenName"], Convert.ToInt32(list.Rows[0]["iAmount"])));
            Assert.Equal(1, list.Rows.Count);
            Assert.Equal(0, Grid(Ui.Show(new FrmBillList(BillListType.应付))).Rows.Count);
        }

        [Fact]
        public void BillWithoutUnitSubjectOrAmountIsRefusedAndNothingWritten()
        {
            Db.NewExam();
            int supplier = Unit(UnitFormType.供应商), ap = Code("2202"), goods = Code("1403");
            FrmBill frm = Ui.Show(new FrmBill(BillType.应付借项, string.Empty));
            // Saving with nothing chosen gives the unit-and-subject message. A single line of 0
            // then passes that check but counts as no valid entry: the form stays open and no head
            // or line row is written.
            Ui.Click(frm, "btnSave");
            Assert.Equal("请选择单位和科目。", Ui.Messages.Last());
            Fill(frm, supplier, ap, Line(goods, "材料", 0m));
            Assert.Equal("没有有效条目可以保存。", Ui.Messages.Last());
            Assert.False(frm.IsDisposed);
            Assert.Equal(0, Db.Count("AP_Vouch") + Db.Count("Ap_Vouchs"));
        }

        [Fact]
        public void ReopenedBillReplacesItsLinesAndDeleteRemovesThem()
        {
            Db.NewExam();
            int customer = Unit(UnitFormType.客户), ar = Code("1122"), sale = Code("6001"), tax = Code("2221");
            NewBill(BillType.应收贷项, customer, ar, Line(sale, "货款", 100m), Line(tax, "税款", 17m));
            FrmBillList list = Ui.Show(new FrmBillList(BillListType.应收));
            // Double-clicking the listed bill reopens it in FrmBill, and Fill clears its grid
            // before adding lines of 200 and 34.
            Ui.Call(list, "dgv_CellDoubleClick", new object[] { null, new DataGridViewCellEventArgs(1, 0) },
                f => Fill(f, customer, ar, Line(sale, "货款", 200m), Line(tax, "税款", 34m)));

            // There are still two lines, now totalling 200 + 34 = 234, so the old lines were
            // replaced. The already open list shows the new total too.
            Assert.Equal(2, Db.Count("Ap_Vouchs"));
            Assert.Equal(234m, Convert.ToDecimal(Db.Scalar("select sum(iAmount) from Ap_Vouchs where c_eid=@p0", FrmMethod._CurrentExamID)));
            Assert.Equal(234m, Grid(list).Rows[0]["iAmount"]);
            // The row is clicked to select it, and btnDelete then removes the head and its lines
            // together.
            Ui.Call(list, "dgv_CellClick", new object[] { null, new DataGridViewCellEventArgs(1, 0) });
            Ui.Click(list, "btnDelete");
            Assert.Equal(0, Db.Count("AP_Vouch") + Db.Count("Ap_Vouchs"));
        }

        [Fact]
        public void ReceivableDebitVoucherDebitsHeadSubjectAndLocksTheBill()
        {
            string eid = Db.NewExam();
            int customer = Unit(UnitFormType.客户), ar = Code("1122"), sale = Code("6001"), tax = Code("2221");
            // A voucher with ino_id 4 already exists, so the one made from the bill is expected to
            // be numbered 5.
            Db.Scalar("insert GL_accvouch(csign,ino_id,dbill_date,cbill,c_accid,c_eid) values('记',4,getdate(),'x','001',@p0)", eid);
            string id = NewBill(BillType.应收借项, customer, ar, Line(sale, "货款", 100m), Line(tax, "税款", 17m));
            FrmBillVouch frm = Ui.Show(new FrmBillVouch(BillVouchType.应收凭证));
            Assert.Equal(1, Grid(frm).Rows.Count);
            Ui.Click(frm, "btnMake");

            // iPZID on the bill head holds the i_id of the voucher made for it.
            object vid = Db.Scalar("select iPZID from AP_Vouch where Auto_ID=@p0", id);
            Assert.Equal("5|应收", string.Join("|", Db.Scalar("select ino_id from GL_accvouch where i_id=@p0", vid), Db.Scalar("select cSource from GL_accvouch where i_id=@p0", vid)));
            // For a receivable debit, the head subject is debited with the 117 total and each line
            // subject is credited with its own amount: sale 100, tax 17.
            Assert.Equal(new[] { 117m, 0m, 0m, 100m, 0m, 17m },
                new[] { Amount("md", vid, ar), Amount("mc", vid, ar), Amount("md", vid, sale), Amount("mc", vid, sale), Amount("md", vid, tax), Amount("mc", vid, tax) });
            // A bill with a voucher drops out of the to-make grid, and reopening it leaves save
            // disabled and the grid read-only.
            Assert.Equal(0, Grid(frm).Rows.Count);
            FrmBill bill = Ui.Show(new FrmBill(BillType.应收借项, id));
            Assert.False(Ui.Get<ToolStripButton>(bill, "btnSave").Enabled);
            Assert.True(Ui.Get<DataGridView>(bill, "dgv").ReadOnly);
        }

        [Fact]
        public void PayableCreditVoucherCreditsHeadSubject()
        {
            Db.NewExam();
            int supplier = Unit(UnitFormType.供应商), ap = Code("2202"), goods = Code("1403");
            // A receivable bill is made first. Finding only one voucher afterwards, marked 应付,
            // shows the payable run leaves that bill alone.
            NewBill(BillType.应收借项, Unit(UnitFormType.客户), Code("1122"), Line(goods, "货款", 9m));
            string id = NewBill(BillType.应付贷项, supplier, ap, Line(goods, "材料", 50m));
            Ui.Click(Ui.Show(new FrmBillVouch(BillVouchType.应付凭证)), "btnMake");

            object vid = Db.Scalar("select iPZID from AP_Vouch where Auto_ID=@p0", id);
            Assert.Equal(1, Db.Count("GL_accvouch"));
            Assert.Equal(1, Db.Count("GL_accvouch", "cSource='应付'"));
            // The mirror of the receivable case: the head subject ap is credited 50 and the line
            // subject goods is debited 50.
            Assert.Equal(new[] { 0m, 50m, 50m, 0m }, new[] { Amount("md", vid, ap), Amount("mc", vid, ap), Amount("md", vid, goods), Amount("mc", vid, goods) });
        }
    }
}
