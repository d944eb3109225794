/*
 * Lists the current account and exam's active fixed asset cards (c_status=1) with their type and
 * department names. It adds a net value column computed as original value minus accumulated
 * depreciation. Adding, modifying, deleting and opening rows are all disabled.
 */
using System.Data;
using System.Data.SqlClient;
using OESLibrary;

namespace OperateExamSystem
{
    /// <summary>
    /// 固资卡片：在用卡片及其累计折旧、净值
    /// </summary>
    public class FrmCapitalAssetsCard : FrmArchiveList
    {
        /// <summary>
        /// 卡片查询的附加条件
        /// </summary>
        protected string _Where = string.Empty;

        public FrmCapitalAssetsCard()
            : base("fa_Cards", "固资卡片",
                "cCardNum", "卡片编号", "cAssetName", "资产名称", "cTypeName", "类别", "cDepName", "部门",
                "dblValue", "原值", "dblDepr", "累计折旧", "dblNet", "净值")
        {
            btnModify.Visible = btnAdd.Visible = btnDelete.Visible = false;
            dgv.DefaultCellStyle.Format = "N2";
        }

        protected override DataTable GetList()
        {
            // The inner joins leave out any card whose type or department row is missing.
            DataTable dt = DbObject.GetDataSetEx(@"select c.id,c.cCardNum,c.cAssetName,t.cTypeName,d.cDepName,c.dblValue,c.dblDepr,c.dblWorkTotal,c.dblWorkSum,c.dblWork
                from fa_Cards c join fa_AssetTypes t on t.id=c.iTypeID join Department d on d.id=c.iDepID
                where c.c_accid=@accid and c.c_eid=@eid and c.c_status=1" + _Where + " order by c.id",
                new SqlParameter("@accid", _CurrentAccountID), new SqlParameter("@eid", _CurrentExamID)).Tables[0];
            dt.Columns.Add("dblNet", typeof(decimal), "dblValue-dblDepr");
            return dt;
        }

        protected override void OpenChange(string id)
        {
        }
    }
}
