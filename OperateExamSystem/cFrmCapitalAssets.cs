/*
 * Fixed-asset module page with eleven buttons: asset additions, disposals, change list, cards,
 * workload entry and depreciation, then asset categories, change methods, accounts, voucher types
 * and departments.
 */
namespace OperateExamSystem
{
    /// <summary>
    /// 固定资产模块页
    /// </summary>
    public class cFrmCapitalAssets : cFrmModulePage
    {
        public cFrmCapitalAssets()
            : base("固资增加", "固资增加NToolStripMenuItem_Click", "固资减少", "固资减少OToolStripMenuItem_Click", "变动列表", "变动列表PToolStripMenuItem_Click",
                "固资卡片", "固资卡片QToolStripMenuItem_Click", "工作量录入", "工作量录入RToolStripMenuItem_Click", "计提折旧", "计提折旧TToolStripMenuItem_Click",
                "固定资产类别", "固定资产类别YToolStripMenuItem_Click", "固资变动方式", "固资变动方式ToolStripMenuItem_Click", "会计科目", "会计科目LToolStripMenuItem_Click",
                "凭证类型", "凭证类型NToolStripMenuItem_Click", "部门", "部门OToolStripMenuItem_Click")
        {
        }
    }
}
