/*
 * Checks the main window's navigation: module buttons swap the page form hosted in pnlChildForm,
 * and a page's buttons open their windows. Page returns the single form in that panel. ClickItem
 * clicks a page button by its text and pumps messages so the window it opens appears, and Opened
 * takes the most recently opened form of a type.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OperateExamSystem.Tests
{
    public class ModulePageTests
    {
        static Form Page(FrmMain main)
        {
            return Ui.Get<Panel>(main, "pnlChildForm").Controls.OfType<Form>().Single();
        }

        static void ClickItem(FrmMain main, string text)
        {
            // A page's buttons sit on its first child control, and Single needs exactly one with
            // the given text.
            Ui.Run(Page(main).Controls[0].Controls.OfType<Button>().Single(b => b.Text == text).PerformClick);
            Application.DoEvents();
        }

        static T Opened<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Last();
        }

        [Fact]
        public void ModuleButtonsSwapPagesAndPageButtonsOpenTheirWindows()
        {
            Db.NewExam();
            FrmMain main = Ui.Show(new FrmMain());
            Assert.IsType<cFrmBasicCode>(Page(main));
            Ui.Click(main, "btnOpenChildGeneral");
            Form general = Page(main);
            Assert.IsType<cFrmGeneral>(general);
            // Clicking the module already shown keeps the same page instance; switching to another
            // module disposes the old page.
            Ui.Click(main, "btnOpenChildGeneral");
            Assert.Same(general, Page(main));
            Ui.Click(main, "btnOpenChildCapitalAssets");
            Assert.IsType<cFrmCapitalAssets>(Page(main));
            Assert.True(general.IsDisposed);
            ClickItem(main, "固定资产类别");
            Opened<FrmCapitalAssetsType>().Close();
            ClickItem(main, "工作量录入");
            Opened<FrmWorkloadInput>().Close();
            Ui.Click(main, "btnOpenChildSystemManage");
            ClickItem(main, "退出系统");
            Assert.True(main.IsDisposed);
        }

        [Fact]
        public void VoucherListFiltersByOpenTypeAndShowsACheckMadeInTheVoucher()
        {
            string eid = Db.NewExam();
            string sql = "insert GL_accvouch(c_accid,c_eid,csign,ino_id,dbill_date,cbill,cCheck,bdelete) values('001',@p0,'记',@p1,'2015-01-20','张三',@p2,@p3)";
            // Voucher 1 is unchecked, 2 is checked and live, and 3 is checked but deleted. 记账
            // lists only voucher 2, while 凭证管理 lists all three.
            Db.Scalar(sql, eid, 1, System.DBNull.Value, false);
            Db.Scalar(sql, eid, 2, "李四", false);
            Db.Scalar(sql, eid, 3, "李四", true);
            FrmMain main = Ui.Show(new FrmMain());
            Ui.Click(main, "btnOpenChildGeneral");

            ClickItem(main, "记账");
            FrmVoucherList book = Opened<FrmVoucherList>();
            Assert.Equal("记账", book.Text);
            Assert.Equal(new[] { 2 }, Rows(book).Select(r => (int)r.Cells["ino_id"].Value));
            book.Close();

            ClickItem(main, "凭证管理");
            FrmVoucherList list = Opened<FrmVoucherList>();
            Assert.Equal(new[] { 1, 2, 3 }, Rows(list).Select(r => (int)r.Cells["ino_id"].Value));
            // Double-clicking row 0 opens voucher 1. Checking it there writes the current user's
            // name, which the list's cCheck shows once the dialog closes.
            Ui.Call(list, "dgv_CellDoubleClick", new object[] { null, new DataGridViewCellEventArgs(0, 0) },
                f => { Ui.Click(f, "btnCheck"); f.Close(); });
            Assert.Equal("考生一", Rows(list).First().Cells["cCheck"].Value);
            main.Close();
        }

        static DataGridViewRow[] Rows(FrmVoucherList list)
        {
            return Ui.Get<DataGridView>(list, "dgv").Rows.Cast<DataGridViewRow>().ToArray();
        }
    }
}
