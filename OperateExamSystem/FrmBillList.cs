/*
 * Lists the current account and exam's receivable or payable bills for one side, choosing that
 * side's two bill types from the BillListType value. GetList builds the grid's table, and
 * OpenChange and DeleteRow find rows by its id column. A derived form passes unvouched=true to
 * show only bills that have no voucher yet. Double-clicking opens the bill in a modal FrmBill, and
 * deleting works only on bills without a voucher.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using OESLibrary;

namespace OperateExamSystem
{
    /// <summary>
    /// 应收、应付单据列表：双击打开单据，删除未生成凭证的单据及其明细
    /// </summary>
    public class FrmBillList : FrmArchiveList
    {
        protected BillListType _Side;

        /// <summary>
        /// 只列未生成凭证的单据
        /// </summary>
        protected bool _Unvouched;

        /// <summary>
        /// The public list adds the voucher number column, which stays blank for unvouched bills
        /// because GL_accvouch is left joined.
        /// </summary>
        public FrmBillList(BillListType t)
            : this(t, t + "单据列表", false, "ino_id", "凭证号")
        {
        }

        protected FrmBillList(BillListType t, string caption, bool unvouched, params string[] columns)
            : base("AP_Vouch", caption, new[] { "cVouchID", "单据编号", "cType", "类型", "dVouchDate", "日期", "cVenName", "单位", "iAmount", "金额" }.Concat(columns).ToArray())
        {
            _Side = t;
            _Unvouched = unvouched;
            btnModify.Visible = false;
            btnAdd.Visible = false;
            // The handler is attached before binding, so the iAmount column gets two-decimal
            // formatting whenever the grid creates it.
            dgv.ColumnAdded += (sender, e) => { if (e.Column.Name == "iAmount") e.Column.DefaultCellStyle.Format = "N2"; };
        }

        protected override DataTable GetList()
        {
            // 一侧两种单据：应收 1、2，应付 3、4
            DataTable dt = DbObject.GetDataSetEx(@"select a.Auto_ID as id,a.iType,a.cVouchID,a.dVouchDate,v.cVenName,a.iAmount,g.ino_id,a.iCodeID,a.cDigest
                from AP_Vouch a left join Vendor v on v.id=a.iDwID left join GL_accvouch g on g.i_id=a.iPZID
                where a.c_accid=@accid and a.c_eid=@eid and a.iType in (@t1,@t2)" + (_Unvouched ? " and a.iPZID is null" : string.Empty) + " order by a.Auto_ID",
                new SqlParameter("@accid", _CurrentAccountID), new SqlParameter("@eid", _CurrentExamID),
                new SqlParameter("@t1", (int)_Side * 2 - 1), new SqlParameter("@t2", (int)_Side * 2)).Tables[0];
            // Ordinal 3 puts the BillType name of iType right after cVouchID.
            dt.Columns.Add("cType").SetOrdinal(3);
            foreach (DataRow row in dt.Rows) row["cType"] = ((BillType)Convert.ToInt32(row["iType"])).ToString();
            return dt;
        }

        protected override void OpenChange(string id)
        {
            DataRow row = ((DataTable)dgv.DataSource).Select("id=" + id)[0];
            new FrmBill((BillType)Convert.ToInt32(row["iType"]), id).ShowDialog();
        }

        protected override void DeleteRow(string id)
        {
            // Details go first because their subquery needs the header to still exist without a
            // voucher; for a vouched bill neither statement touches any rows.
            DbObject.ExecSql("delete Ap_Vouchs where Auto_ID in (select Auto_ID from AP_Vouch where Auto_ID=@id and iPZID is null)", new SqlParameter("@id", id));
            DbObject.ExecSql("delete AP_Vouch where Auto_ID=@id and iPZID is null", new SqlParameter("@id", id));
        }
    }
}
