/*
 * Lists the current account and exam's fixed asset change records and opens the chosen one in
 * FrmCapitalAssetsOper: modify mode through OpenChange, browse mode through OpenRow. The numeric
 * change type is shown by its CapitalAssetsChangeType name. It is also passed to the dialog, which
 * picks its layout from it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using OESLibrary;

namespace OperateExamSystem
{
    /// <summary>
    /// 固资变动列表：双击浏览、修改打开变动记录
    /// </summary>
    public class FrmCapitalAssetsChangeList : FrmArchiveList
    {
        public FrmCapitalAssetsChangeList()
            : base("fa_AssetChange", "变动列表",
                "cCardNum", "卡片编号", "cAssetName", "资产名称", "cChangeType", "变动类型", "cWayName", "方式",
                "dChangeDate", "日期", "dblValue", "金额", "cReason", "原因")
        {
            btnAdd.Visible = btnDelete.Visible = false;
            dgv.ColumnAdded += (sender, e) => { if (e.Column.Name == "dblValue") e.Column.DefaultCellStyle.Format = "N2"; };
        }

        protected override DataTable GetList()
        {
            // The left join keeps records that have no change way; their way name comes back
            // empty.
            DataTable dt = DbObject.GetDataSetEx(@"select a.id,a.iChangeType,c.cCardNum,c.cAssetName,w.cWayName,a.dChangeDate,a.dblValue,a.cReason
                from fa_AssetChange a join fa_Cards c on c.id=a.iCardID left join fa_ChangeWay w on w.id=a.iWayID
                where a.c_accid=@accid and a.c_eid=@eid order by a.id",
                new SqlParameter("@accid", _CurrentAccountID), new SqlParameter("@eid", _CurrentExamID)).Tables[0];
            // Ordinal 4 puts the type name after cAssetName and before cWayName.
            dt.Columns.Add("cChangeType").SetOrdinal(4);
            foreach (DataRow row in dt.Rows)
                row["cChangeType"] = ((CapitalAssetsChangeType)Convert.ToInt32(row["iChangeType"])).ToString();
            return dt;
        }

        private void Open(string id, CapitalAssetsFormType ft)
        {
            // The id must belong to a row of the table currently bound to the grid; otherwise
            // indexing [0] throws.
            object ct = ((DataTable)dgv.DataSource).Select("id=" + id)[0]["iChangeType"];
            new FrmCapitalAssetsOper((CapitalAssetsChangeType)Convert.ToInt32(ct), ft, id).ShowDialog();
        }

        protected override void OpenChange(string id)
        {
            Open(id, CapitalAssetsFormType.修改);
        }

        protected override void OpenRow(string id)
        {
            Open(id, CapitalAssetsFormType.浏览);
        }
    }
}
