/*
 * Drives the salary windows end to end against the database. FrmSalaryList defines a pay table and
 * its items, FrmSalaryInput enters and saves each person's pay, and FrmSalaryVoucher turns the
 * stored pay heads into a journal voucher. Each test first calls Db.NewExam, so counts and lookups
 * filtered by c_eid see only that test's rows. Forms are shown, filled and clicked through Ui,
 * which hands each modal dialog to the matching callback.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OperateExamSystem.Tests
{
    public class SalaryTests
    {
        /// <summary>Adds table 01 in 工资表目录, selects it and types the items { 名称, 类型, 公式 } into its item grid, then 保存.</summary>
        static FrmSalaryList MakeTable(params string[][] items)
        {
            FrmSalaryList list = Ui.Show(new FrmSalaryList());
            // The callback receives the dialog that btnAdd opens; the code and name are filled in
            // and saved there before Click returns.
            Ui.Click(list, "btnAdd", dlg =>
            {
                dlg.Controls["cTblCode"].Text = "01";
                dlg.Controls["cTblName"].Text = "职工工资";
                Ui.Click(dlg, "btnSave");
            });
            // A fresh exam holds only the table just added, so row 0 is that table; it is selected
            // before any items go into dgvItem.
            Ui.Get<DataGridView>(list, "dgv").Rows[0].Selected = true;
            // The first cell is left null and name, type and formula fill the next three columns;
            // an empty string stands for an item without a formula.
            foreach (string[] item in items) Ui.Get<DataGridView>(list, "dgvItem").Rows.Add(null, item[0], item[1], item[2]);
            Ui.Click(list, "btnSave");
            return list;
        }

        static DataGridView Input(out FrmSalaryInput frm)
        {
            frm = Ui.Show(new FrmSalaryInput());
            return Ui.Get<DataGridView>(frm, "dgv");
        }

        [Fact]
        public void SalaryInputComputesFormulaAndTotals_SavesReplacingTheTablesRows()
        {
            Db.NewExam();
            // The exam has a single person, so the input grid has only row 0.
            Db.Scalar("insert Person(cPersonCode,cPersonName,c_accid,c_eid) values('001','张三','001',@p0)", FrmMethod._CurrentExamID);
            MakeTable(new[] { "基本工资", "增项", "" }, new[] { "奖金", "增项", "[基本工资]*0.1" }, new[] { "扣款", "减项", "" }).Close();
            Assert.Equal(3, Db.Count("WA_GZItem"));
            // Only 奖金 has a non-empty formula, so its text is the one expected back.
            Assert.Equal("[基本工资]*0.1", Db.Scalar("select cFormula from WA_formula where c_eid=@p0", FrmMethod._CurrentExamID));

            FrmSalaryInput frm;
            DataGridView dgv = Input(out frm);
            dgv["基本工资", 0].Value = 3000m;
            dgv["扣款", 0].Value = 200m;
            Ui.Click(frm, "btnSave");
            // Saving a second time must still leave one head and three details, which shows that a
            // save replaces the table's rows instead of adding to them.
            Ui.Click(frm, "btnSave");
            frm.Close();
            Assert.Equal(1, Db.Count("WA_GZDataHead"));
            Assert.Equal(3, Db.Count("WA_GZDataDetail"));
            // 奖金 = 3000 × 0.1 = 300, pay = 3000 + 300 = 3300, deductions = 200, real pay = 3300 −
            // 200 = 3100.
            Assert.Equal(3100m, Db.Scalar("select dblReal from WA_GZDataHead where c_eid=@p0 and dblPay=3300 and dblDeduct=200", FrmMethod._CurrentExamID));
            Assert.Equal(300m, Db.Scalar("select d.dblValue from WA_GZDataDetail d join WA_GZItem i on i.id=d.iItemID where d.c_eid=@p0 and i.cItemName='奖金'", FrmMethod._CurrentExamID));

            // Reopening the form checks that the saved values load back, including the computed
            // columns.
            dgv = Input(out frm);
            Assert.Equal(new object[] { "001", 3000m, 300m, 200m, 3300m, 200m, 3100m },
                new[] { "职员编码", "基本工资", "奖金", "扣款", "应发合计", "扣款合计", "实发合计" }.Select(c => dgv[c, 0].Value));
            frm.Close();
        }

        [Fact]
        public void SalaryListSavesItemChangesAndDeletionsInPlace()
        {
            Db.NewExam();
            FrmSalaryList list = MakeTable(new[] { "基本工资", "增项", "" }, new[] { "奖金", "增项", "[基本工资]*0.1" });
            DataGridView grid = Ui.Get<DataGridView>(list, "dgvItem");
            grid["colName", 0].Value = "岗位工资";
            grid["colFormula", 1].Value = null;
            grid["colType", 1].Value = "其他";
            Ui.Click(list, "btnSave");
            // Clearing the only formula must delete its WA_formula row.
            Assert.Equal(0, Db.Count("WA_formula"));
            // As asserted, 增项 is stored as iItemType 1 and 其他 as 0; the rename is updated in
            // place.
            Assert.Equal(1, Db.Count("WA_GZItem", "cItemName='岗位工资' and iItemType=1"));
            Assert.Equal(1, Db.Count("WA_GZItem", "cItemName='奖金' and iItemType=0"));
            // Removing a grid row and saving must delete that item from WA_GZItem.
            grid.Rows.RemoveAt(0);
            Ui.Click(list, "btnSave");
            list.Close();
            Assert.Equal(1, Db.Count("WA_GZItem"));
        }

        [Fact]
        public void SalaryVoucherDebitsAndCreditsTheTablesPayWithTheNextNumber()
        {
            string eid = Db.NewExam();
            Db.Scalar("insert code(ccode,ccode_name,c_accid,c_eid) values('5502','管理费用','001',@p0)", eid);
            Db.Scalar("insert code(ccode,ccode_name,c_accid,c_eid) values('2151','应付工资','001',@p0)", eid);
            // An existing voucher number 1 means the created voucher should get ino_id 2.
            Db.Scalar("insert GL_accvouch(csign,ino_id,dbill_date,cbill,c_accid,c_eid) values('记',1,getdate(),'考生一','001',@p0)", eid);
            Db.Scalar("insert WA_GZtblset(cTblCode,cTblName,c_accid,c_eid) values('01','职工工资','001',@p0)", eid);
            object tbl = Db.Scalar("select max(id) from WA_GZtblset where c_eid=@p0", eid);
            Db.Scalar("insert WA_GZDataHead(iTblID,iPersonID,dblPay,dblDeduct,dblReal,c_accid,c_eid) values(@p0,1,3300,200,3100,'001',@p1)", tbl, eid);
            // The expected total is 4300, the sum of dblPay (3300 + 1000), not of dblReal (3100 +
            // 1000 = 4100).
            Db.Scalar("insert WA_GZDataHead(iTblID,iPersonID,dblPay,dblDeduct,dblReal,c_accid,c_eid) values(@p0,2,1000,0,1000,'001',@p1)", tbl, eid);

            FrmSalaryVoucher frm = Ui.Show(new FrmSalaryVoucher());
            Assert.Equal("4300.00", Ui.Get<TextBox>(frm, "txtTotal").Text);
            Ui.Get<ComboBox>(frm, "cboDebit").Text = "5502 管理费用";
            Ui.Get<ComboBox>(frm, "cboCredit").Text = "2151 应付工资";
            Ui.Click(frm, "btnCreate");
            frm.Close();
            Assert.Equal(1, Db.Count("GL_accvouch", "ino_id=2 and cSource='工资'"));
            // The detail's ccode holds the code row's i_id, hence the join; 5502 takes the debit
            // with a zero credit, and 2151 takes the credit on the next line.
            Assert.Equal(4300m, Db.Scalar("select d.md from GL_accvouchDtl d join GL_accvouch v on v.i_id=d.i_id join code c on c.i_id=d.ccode where v.c_eid=@p0 and c.ccode='5502' and d.mc=0", eid));
            Assert.Equal(4300m, Db.Scalar("select d.mc from GL_accvouchDtl d join GL_accvouch v on v.i_id=d.i_id join code c on c.i_id=d.ccode where v.c_eid=@p0 and c.ccode='2151' and d.md=0", eid));
        }
    }
}
