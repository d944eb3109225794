/*
 * Drives the fixed-asset forms the way a user would, then checks the grids and the rows behind
 * them. NewExam seeds a fresh exam with one department, two change ways and two asset types.
 * AddAsset and Reduce fill and save the add/reduce form. The tests then open the card list, change
 * list, workload input and depreciation forms and read the results back. Every seeded or read row
 * is tied to FrmMethod._CurrentExamID through c_eid, and Card reads columns of the card numbered
 * 001 straight from fa_Cards.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OperateExamSystem.Tests
{
    public class CapitalAssetsTests
    {
        static int Insert(string table, string columns, params object[] values)
        {
            Db.Scalar(string.Format("insert {0}({1},c_accid,c_eid) values({2},'001',@p{3})", table, columns,
                string.Join(",", values.Select((v, i) => "@p" + i)), values.Length), values.Concat(new object[] { FrmMethod._CurrentExamID }).ToArray());
            return Convert.ToInt32(Db.Scalar("select max(id) from " + table + " where c_eid=@p0", FrmMethod._CurrentExamID));
        }

        /// <summary>A new exam with a department, ways 购入 and 出售, types 房屋 (平均年限法, 120 months, 0%) and 设备 (工作量法, 10%).</summary>
        static void NewExam()
        {
            Db.NewExam();
            Insert("Department", "cDepCode,cDepName", "01", "财务部");
            Insert("fa_ChangeWay", "cWayCode,cWayName", "01", "购入");
            Insert("fa_ChangeWay", "cWayCode,cWayName", "02", "出售");
            // The tests pass cboType index 0 for this 房屋 row and 1 for 设备; the card-list check of
            // cTypeName confirms that index 0 lands on 房屋.
            Insert("fa_AssetTypes", "cTypeCode,cTypeName,iLife,dblNetResRate,cDeprMethod", "01", "房屋", 120, 0.0, "平均年限法");
            Insert("fa_AssetTypes", "cTypeCode,cTypeName,iLife,dblNetResRate,cDeprMethod", "02", "设备", 60, 10.0, "工作量法");
        }

        /// <summary>
        /// Opens the add form in new mode, fills the card number, a name built from it, the type by
        /// combo index, the original value and the total workload, then saves. cboDept is left as
        /// the form set it, so the form must already select the seeded department, since these
        /// saves succeed.
        /// </summary>
        static void AddAsset(string num, int type, string value, string workTotal)
        {
            var frm = Ui.Show(new FrmCapitalAssetsOper(CapitalAssetsChangeType.增加, CapitalAssetsFormType.新增, ""));
            Assert.Equal("固资增加", frm.Text);
            Ui.SetText(frm, "txtCardNum", num);
            Ui.SetText(frm, "txtAssetName", "资产" + num);
            Ui.Get<ComboBox>(frm, "cboType").SelectedIndex = type;
            Ui.SetText(frm, "txtValue", value);
            Ui.SetText(frm, "txtWorkTotal", workTotal);
            Ui.Click(frm, "btnSave");
        }

        /// <summary>
        /// Picks way index 1, which the change list shows as 出售, and saves with a reason. No card
        /// is chosen, so the form reduces the card it preselects, which in these tests is card 001.
        /// </summary>
        static void Reduce()
        {
            var frm = Ui.Show(new FrmCapitalAssetsOper(CapitalAssetsChangeType.减少, CapitalAssetsFormType.新增, ""));
            Assert.Equal("固资减少", frm.Text);
            Ui.Get<ComboBox>(frm, "cboWay").SelectedIndex = 1;
            Ui.SetText(frm, "txtReason", "出售旧设备");
            Ui.Click(frm, "btnSave");
        }

        static DataGridView Grid(Form frm)
        {
            return Ui.Get<DataGridView>(frm, "dgv");
        }

        /// <summary>
        /// Returns the raw scalar of one column of card 001 for the current exam, so callers
        /// convert it to the type they compare.
        /// </summary>
        static object Card(string column)
        {
            return Db.Scalar("select " + column + " from fa_Cards where c_eid=@p0 and cCardNum='001'", FrmMethod._CurrentExamID);
        }

        [Fact]
        public void AddedAsset_NeedsADepartment_AppearsInCardsAndChangeList()
        {
            NewExam();
            var frm = Ui.Show(new FrmCapitalAssetsOper(CapitalAssetsChangeType.增加, CapitalAssetsFormType.新增, ""));
            Ui.SetText(frm, "txtValue", "100");
            // With no department selected, the save stops at the category/department prompt before
            // anything is written, so fa_Cards stays empty.
            Ui.Get<ComboBox>(frm, "cboDept").SelectedIndex = -1;
            Ui.Click(frm, "btnSave");
            Assert.Equal("请选择类别和部门。", Ui.Messages.Last());
            Assert.Equal(0, Db.Count("fa_Cards"));
            AddAsset("001", 0, "12000", "0");

            // With no depreciation run yet, the card list shows a net value equal to the original
            // 12000. The change list records the addition under 购入 even though AddAsset never sets
            // a way, so the add form must default to it.
            var cards = Grid(Ui.Show(new FrmCapitalAssetsCard()));
            Assert.Equal(1, cards.Rows.Count);
            Assert.Equal("房屋", cards["cTypeName", 0].Value);
            Assert.Equal(12000m, cards["dblNet", 0].Value);
            var changes = Grid(Ui.Show(new FrmCapitalAssetsChangeList()));
            Assert.Equal(1, changes.Rows.Count);
            Assert.Equal("001", changes["cCardNum", 0].Value);
            Assert.Equal("增加", changes["cChangeType", 0].Value);
            Assert.Equal("购入", changes["cWayName", 0].Value);
            Assert.Equal(12000m, changes["dblValue", 0].Value);
        }

        [Fact]
        public void ReducedAsset_LeavesCardsAndItsChangeRowSays减少()
        {
            NewExam();
            AddAsset("001", 0, "12000", "0");
            Reduce();

            // The reduced card drops out of the card list but stays in fa_Cards with c_status 0.
            // The change list keeps both rows: the addition first and the reduction second, with
            // its way and reason.
            Assert.Equal(0, Grid(Ui.Show(new FrmCapitalAssetsCard())).Rows.Count);
            Assert.Equal(0L, Convert.ToInt64(Card("c_status")));
            var changes = Grid(Ui.Show(new FrmCapitalAssetsChangeList()));
            Assert.Equal(2, changes.Rows.Count);
            Assert.Equal("减少", changes["cChangeType", 1].Value);
            Assert.Equal("出售", changes["cWayName", 1].Value);
            Assert.Equal("出售旧设备", changes["cReason", 1].Value);
        }

        [Fact]
        public void Depreciation_StraightLine_AccruesValueOverMonths()
        {
            NewExam();
            AddAsset("001", 0, "12000", "0");

            var frm = Ui.Show(new FrmDepreciation());
            // 房屋 uses straight line with 0% residual over 120 months. One accrual on 12000 gives
            // 12000 × (1 − 0) / 120 = 100 for the month, 100 accumulated and 11900 net, and the
            // card's dblDepr is updated to 100.
            Ui.Click(frm, "btnAccrue");
            Assert.Equal(100m, Grid(frm)["dblMonth", 0].Value);
            Assert.Equal(100m, Grid(frm)["dblDepr", 0].Value);
            Assert.Equal(11900m, Grid(frm)["dblNet", 0].Value);
            Assert.Equal(100m, Convert.ToDecimal(Card("dblDepr")));
        }

        [Fact]
        public void Depreciation_Workload_UsesThisMonthsWorkThenStopsAtDepreciableAmount()
        {
            NewExam();
            // Card 001 is a 设备 card using the workload method with 10% residual, a value of 1000
            // and 100 total units. Its depreciable amount is 1000 × 0.9 = 900, which is 9 per
            // unit.
            AddAsset("001", 1, "1000", "100");
            AddAsset("002", 0, "12000", "0");

            // 900 depreciable: 10 of 100 units gives 90, then 200 more units would give 1800 but only 810 is left
            FrmDepreciation frm = null;
            foreach (double work in new[] { 10.0, 200.0 })
            {
                var input = Ui.Show(new FrmWorkloadInput());
                // The grid has one row although two cards exist, so the straight-line card 002 is
                // left out of workload input.
                Assert.Equal(1, Grid(input).Rows.Count);
                Grid(input)["dblWork", 0].Value = work;
                Ui.Click(input, "btnSave");
                Assert.Equal(work, Convert.ToDouble(Card("dblWork")));
                input.Close();
                frm = Ui.Show(new FrmDepreciation());
                // Each pass saves a month's work and then accrues once. The first pass gives 10 ×
                // 9 = 90. The second would give 200 × 9 = 1800, but it is capped at the remaining
                // 900 − 90 = 810.
                Ui.Click(frm, "btnAccrue");
            }
            // frm is the second month's form. Net ends at 1000 − 90 − 810 = 100, the residual.
            // Accrual adds each month's work into dblWorkSum (10 + 200 = 210) and resets dblWork
            // to 0.
            Assert.Equal(810m, Grid(frm)["dblMonth", 0].Value);
            Assert.Equal(100m, Grid(frm)["dblNet", 0].Value);
            Assert.Equal(210.0, Convert.ToDouble(Card("dblWorkSum")));
            Assert.Equal(0.0, Convert.ToDouble(Card("dblWork")));
        }

        [Fact]
        public void Depreciation_SkipsACardWithZeroWorkTotalAndAccruesTheOthers()
        {
            NewExam();
            // Card 002 is a workload card with zero total work and is added before card 001, so a
            // per-unit rate for it would divide by zero. Accrual leaves its dblDepr at 0 and still
            // gives card 001 its 100.
            AddAsset("002", 1, "1000", "0");
            AddAsset("001", 0, "12000", "0");

            var frm = Ui.Show(new FrmDepreciation());
            Ui.Click(frm, "btnAccrue");
            Assert.Equal(100m, Convert.ToDecimal(Card("dblDepr")));
            Assert.Equal(0m, Convert.ToDecimal(Db.Scalar("select dblDepr from fa_Cards where c_eid=@p0 and cCardNum='002'", FrmMethod._CurrentExamID)));
        }

        [Fact]
        public void ChangeList_BrowseOpensReadOnly_ModifySavesWayDateAndReason()
        {
            NewExam();
            AddAsset("001", 0, "12000", "0");
            Reduce();
            var list = Ui.Show(new FrmCapitalAssetsChangeList());
            // Column 1 of row 1 is the reduction, the second row of the change list.
            var row = new DataGridViewCellEventArgs(1, 1);

            bool saveVisible = true, wayEnabled = true;
            string way = null;
            // The callback gets the dialog the double-click opens. Browsing hides save, locks the
            // way combo and shows the way as code and name.
            Ui.Call(list, "dgv_CellDoubleClick", new object[] { null, row }, f =>
            {
                saveVisible = Ui.Get<Button>(f, "btnSave").Visible;
                wayEnabled = Ui.Get<ComboBox>(f, "cboWay").Enabled;
                way = Ui.Get<ComboBox>(f, "cboWay").Text;
                f.Close();
            });
            Assert.False(saveVisible);
            Assert.False(wayEnabled);
            Assert.Equal("02 出售", way);

            bool cardEnabled = true;
            // A cell click selects the row first, so 修改 opens that reduction for editing. The card
            // combo stays locked while way, date and reason can change, and the list shows the
            // saved values once the dialog closes.
            Ui.Call(list, "dgv_CellClick", new object[] { null, row });
            Ui.Click(list, "btnModify", f =>
            {
                cardEnabled = Ui.Get<ComboBox>(f, "cboCard").Enabled;
                Ui.Get<ComboBox>(f, "cboWay").SelectedIndex = 0;
                Ui.Get<DateTimePicker>(f, "dtpDate").Value = new DateTime(2024, 3, 5);
                Ui.SetText(f, "txtReason", "报废");
                Ui.Click(f, "btnSave");
            });
            Assert.False(cardEnabled);
            Assert.Equal("购入", Grid(list)["cWayName", 1].Value);
            Assert.Equal(new DateTime(2024, 3, 5), Grid(list)["dChangeDate", 1].Value);
            Assert.Equal("报废", Grid(list)["cReason", 1].Value);
        }
    }
}
