/*
 * Runs the main window of an accounting exercise program. Sidebar buttons swap one module page
 * into pnlChildForm, embedded there as a non-top-level form, while the menu bar opens separate
 * windows for single tasks. The status bar shows account, operator and date values taken from
 * FrmMethod base-class fields, so those fields must hold their values before Load fires. Embedded
 * pages are sized to fill the panel by btnOpenChild right after Show, and afterwards by
 * FrmMain_ResizeEnd. Many menu items in different top menus share one handler, so editing a
 * handler changes every entry wired to it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OperateExamSystem
{
    public partial class FrmMain : FrmMethod
    {
        /// <summary>
        /// Only builds the controls; the status labels are filled later, in Load.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            // The label captioned as the account name receives _CurrentAccountID as it stands.
            this.lblAccName.Text = _CurrentAccountID;
            this.lblUsername.Text = _CurrentUserName;
            // ToShortDateString follows the machine's current culture, so the shown date format
            // varies between systems.
            this.lblDate.Text = _OperDate.ToShortDateString();

            // The basic-code page is embedded at startup the same way as in btnOpenChild, but it
            // is not sized to the panel until the panel is first resized.
            Form frm = new cFrmBasicCode();
            // A Form must stop being top-level before it can get a control as Parent; WinForms
            // rejects adding a top-level control to another control.
            frm.TopLevel = false;
            frm.Parent = pnlChildForm;
            frm.Show();
            
        }

        private void btnOpenChild(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            Form frm = new Form();

            // The page is chosen by the button's Name string, so the cases must match the Name
            // properties set in the designer. A renamed button falls through to default and its
            // click does nothing.
            switch (btn.Name)
            {
                case "btnOpenChildGeneral":    //  打开总账子窗口
                    frm = new cFrmGeneral();
                    break;
                case "btnOpenChildReceivable":         //  打开应收子窗口
                    frm = new cFrmReceivable();
                    break;
                case "btnOpenChildPayable":            //  打开应付子窗口
                    frm = new cFrmPayable();
                    break;
                case "btnOpenChildSalary":		       //  打开工资子窗口
                    frm = new cFrmSalary();
                    break;
                case "btnOpenChildCapitalAssets":	   //  打开固定资产子窗口
                    frm = new cFrmCapitalAssets();
                    break;
                case "btnOpenChildSystemManage":       //  打开系统管理子窗口
                    frm = new cFrmSystemManage();
                    break;
                case "btnOpenChildBasicCode":          //  打开基础编码子窗口
                    frm = new cFrmBasicCode();
                    break;
                case "btnOpenChildBeginningPeriod":    //  打开期初设置子窗口
                    frm = new cFrmBeginningPeriod();
                    break;
                default:
                    return;
            }

            // The panel's forms are scanned and non-Form controls are skipped. If a form with the
            // new page's Name is found, the method returns and the freshly built page is never
            // shown. Every other form met before that one is closed, so normally only one page
            // stays embedded.
            if (pnlChildForm.Controls.Count > 0)
            {
                foreach (Control ctr in pnlChildForm.Controls)
                {
                    if (!(ctr is Form))
                    {
                        continue;
                    }
                    Form tfrm = ctr as Form;
                    // For example, if the page classes carry distinct Names, clicking the
                    // general-ledger button twice finds the existing page on the second click and
                    // leaves it as it is.
                    if (tfrm.Name == frm.Name)
                    {
                        return;
                    }
                    tfrm.Close();
                }
            }

            // The order matters: TopLevel is cleared before Parent is assigned, and Show comes
            // last.
            frm.TopLevel = false;
            frm.Parent = pnlChildForm;
            frm.Show();
            // The size is set after Show to fill the panel; pages are not docked, so the ResizeEnd
            // handler repeats this whenever the panel is resized.
            frm.Size = pnlChildForm.Size;
            // Forces an immediate repaint at the new size.
            frm.Refresh();
        }

        private void 填制凭证PToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The main window is passed as owner, so the voucher window stays above it and
            // minimizes and closes with it. Each click creates another instance; nothing checks
            // for one already open.
            FrmVoucher frm = new FrmVoucher();
            frm.Show(this);
        }

        private void 凭证管理QToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmVoucherList frm = new FrmVoucherList();
            frm.Show(this);
        }

        private void 会计科目LToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shown without an owner. This handler serves six menu entries: the accounting-subject
            // items under basic code, general ledger, receivable, payable, salary and fixed
            // assets.
            FrmAccountingSubject frm = new FrmAccountingSubject();
            frm.Show();
        }

        private void 币种汇率MToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Also wired to the currency item in the general-ledger menu.
            FrmCurrencyExchgRate frm = new FrmCurrencyExchgRate();
            frm.Show();
        }

        private void 凭证类型NToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Also wired to the voucher-type items in the general-ledger and fixed-assets menus.
            FrmVoucherType frm = new FrmVoucherType();
            frm.Show();
        }

        private void 部门OToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Serves five department entries: basic code, receivable, payable, salary and fixed
            // assets.
            FrmDepartment frm = new FrmDepartment();
            frm.Show();
        }

        private void 职员类型PToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Also wired to the employee-type item in the salary menu.
            FrmEmployeeType frm = new FrmEmployeeType();
            frm.Show();
        }

        private void 职员QToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Serves four employee entries: basic code, receivable, payable and salary.
            FrmEmployee frm = new FrmEmployee();
            frm.Show();
        }

        private void 地区RToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmArea frm = new FrmArea();
            frm.Show();
        }

        private void 单位类型SToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmUnitType frm = new FrmUnitType();
            frm.Show();
        }

        private void 供应商UToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Suppliers and customers share the FrmVendor class, and the enum argument picks which
            // kind it edits. This handler also serves the supplier item under payable.
            FrmVendor frm = new FrmVendor(UnitFormType.供应商);
            frm.Show();
        }

        private void 客户VToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Also serves the customer item under receivable.
            FrmVendor frm = new FrmVendor(UnitFormType.客户);
            frm.Show();
        }

        private void 付款方式WToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            FrmPaymentMethod frm=new FrmPaymentMethod();
            frm.Show();
        }

        private void 付款条件XToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmPaymentCondition frm = new FrmPaymentCondition();
            frm.Show();
        }

        private void 固定资产类别YToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Also wired to the asset-category item in the fixed-assets menu.
            FrmCapitalAssetsType frm = new FrmCapitalAssetsType();
            frm.Show();
        }

        private void 固资变动方式ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Also wired to the change-way item in the fixed-assets menu.
            FrmCapitalAssetsChangeWay frm = new FrmCapitalAssetsChangeWay();
            frm.Show();
        }

        private void 凭证复核RToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Uses the same list form as voucher management, which calls the parameterless
            // constructor; here an open type selects the review mode. This form and the next two
            // are shown without an owner.
            FrmVoucherList flist = new FrmVoucherList(VoucherListOpenType.复核);
            flist.Show();
        }

        private void 出纳签字SToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmVoucherList flist = new FrmVoucherList(VoucherListOpenType.签字);
            flist.Show();
        }

        private void 记账TToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmVoucherList flist = new FrmVoucherList(VoucherListOpenType.记账);
            flist.Show();
        }

        private void 单位档案XToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The unit-profile and bank items open one profile form, and the enum chooses which
            // profile it shows.
            FrmAccountProfile accProfile = new FrmAccountProfile(AccountProfileType.单位档案);
            accProfile.Show(this);
        }

        private void 用户管理WToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmOperatorManage frm = new FrmOperatorManage();
            frm.Show(this);
        }

        private void 开户行YToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmAccountProfile accProfile = new FrmAccountProfile(AccountProfileType.开户行);
            accProfile.Show(this);
        }

        private void 关闭账套CToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing and exiting both use this handler; it closes only this main form.
            this.Close();
        }

        private void 固资增加NToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Increase and decrease open the same form in its 新增 mode with an empty third
            // argument; only the change type differs between them.
            FrmCapitalAssetsOper frm = new FrmCapitalAssetsOper(CapitalAssetsChangeType.增加,CapitalAssetsFormType.新增,String.Empty);
            frm.Show(this);
        }

        private void 固资减少OToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmCapitalAssetsOper frm = new FrmCapitalAssetsOper(CapitalAssetsChangeType.减少, CapitalAssetsFormType.新增, String.Empty);
            frm.Show(this);
        }

        private void 变动列表PToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmCapitalAssetsChangeList frm = new FrmCapitalAssetsChangeList();
            frm.Show(this);
        }

        private void 固资卡片QToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmCapitalAssetsCard frm = new FrmCapitalAssetsCard();
            frm.Show(this);
        }

        private void 工作量录入RToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmWorkloadInput frm = new FrmWorkloadInput();
            frm.Show(this);
        }

        private void 应收借项RToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // All four receivable and payable bill entries open FrmBill, differing only in the
            // BillType passed, each with an empty second argument.
            FrmBill frm = new FrmBill(BillType.应收借项,String.Empty);
            frm.Show(this);
        }

        private void 应收贷项SToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmBill frm = new FrmBill(BillType.应收贷项, String.Empty);
            frm.Show(this);
        }

        private void 应付贷项RToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmBill frm = new FrmBill(BillType.应付贷项, String.Empty);
            frm.Show(this);
        }

        private void 应付借项SToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmBill frm = new FrmBill(BillType.应付借项, String.Empty);
            frm.Show(this);
        }

        private void 单据列表TToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The receivable and payable bill lists are one class, and BillListType selects the
            // side.
            FrmBillList frm = new FrmBillList(BillListType.应收);
            frm.Show(this);
        }

        private void 单据列表TToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            FrmBillList frm = new FrmBillList(BillListType.应付);
            frm.Show(this);
        }

        private void 重新登录LToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Does the same as the close-account handler: it closes this form.
            this.Close();
        }

        private void 计提折旧TToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmDepreciation frm = new FrmDepreciation();
            frm.Show(this);
        }

        private void 工资表目录UToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The salary list and salary input windows are shown without an owner, unlike the
            // salary voucher window.
            FrmSalaryList frm = new FrmSalaryList();
            frm.Show();
        }

        private void 工资录入TToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmSalaryInput frm = new FrmSalaryInput();
            frm.Show();
        }

        private void 工资凭证VToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmSalaryVoucher frm = new FrmSalaryVoucher();
            frm.Show(this);
        }

        private void 应收凭证UToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Receivable and payable vouchers share FrmBillVouch, and BillVouchType selects the
            // side.
            FrmBillVouch frm = new FrmBillVouch(BillVouchType.应收凭证);
            frm.Show(this);
        }

        private void 应付凭证UToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmBillVouch frm = new FrmBillVouch(BillVouchType.应付凭证);
            frm.Show(this);
        }

        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Embedded pages are not docked, so after a drag-resize, and whenever the panel's size
        /// changes (maximize, restore), each one is set to the panel's new size by hand.
        /// </summary>
        private void FrmMain_ResizeEnd(object sender, EventArgs e)
        {
            // This runs both on the form's ResizeEnd and on the panel's SizeChanged. Only embedded
            // Form controls are resized.
            if (pnlChildForm.Controls.Count > 0)
            {
                foreach (Control ctr in pnlChildForm.Controls)
                {
                    if (!(ctr is Form))
                    {
                        continue;
                    }
                    Form tfrm = ctr as Form;
                    // With the designer layout, the panel starts at 809x585, so a page gets that
                    // size. When maximizing grows the panel, SizeChanged fires and the page is set
                    // to the larger size.
                    tfrm.Size = pnlChildForm.Size;
                    tfrm.Refresh();
                }
            }
        }
        
    }
}
