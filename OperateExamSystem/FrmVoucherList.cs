/*
 * Read-only voucher list whose caption and row filter depend on how it was opened. The add, modify
 * and delete buttons are hidden, and opening a row shows the voucher form for its id.
 */
using System.Data;
using System.Data.SqlClient;
using OESLibrary;

namespace OperateExamSystem
{
    /// <summary>
    /// 凭证列表：管理列出全部凭证，复核与签字列出未作废的，记账列出未作废且已复核的；双击打开凭证
    /// </summary>
    public class FrmVoucherList : FrmArchiveList
    {
        private VoucherListOpenType _OpenType;

        public FrmVoucherList()
            : this(VoucherListOpenType.管理)
        {
        }

        /// <summary>
        /// The caption is picked by the enum's numeric value, so the enum order must match this
        /// array.
        /// </summary>
        public FrmVoucherList(VoucherListOpenType t)
            : base("GL_accvouch", new string[] { "凭证管理", "凭证复核", "出纳签字", "记账" }[(int)t],
                "ino_id", "凭证号", "dbill_date", "日期", "cbill", "制单", "cCheck", "复核", "cCashier", "出纳", "cBook", "记账", "bdelete", "作废")
        {
            _OpenType = t;
            btnModify.Visible = false;
            btnAdd.Visible = false;
            btnDelete.Visible = false;
        }

        protected override DataTable GetList()
        {
            string sql = "select i_id as id,ino_id,dbill_date,cbill,cCheck,cCashier,cBook,bdelete from GL_accvouch where c_accid=@accid and c_eid=@eid";
            // Every view except management leaves out vouchers marked void.
            if (_OpenType != VoucherListOpenType.管理) sql += " and bdelete=0";
            // Posting also needs the checker field to be filled in.
            if (_OpenType == VoucherListOpenType.记账) sql += " and cCheck<>''";
            return DbObject.GetDataSetEx(sql + " order by i_id", new SqlParameter("@accid", _CurrentAccountID), new SqlParameter("@eid", _CurrentExamID)).Tables[0];
        }

        protected override void OpenChange(string id)
        {
            // The dialog is modal, so the list waits until the voucher form closes.
            FrmVoucher frm = new FrmVoucher(id);
            frm.ShowDialog();
        }
    }
}
