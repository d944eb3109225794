/*
 * Basic-code module page with fourteen buttons, for accounts, currencies, voucher types,
 * departments, staff types, staff, regions, company types, suppliers, customers, payment methods,
 * payment terms and the two asset archives, each calling its FrmMain handler.
 */
namespace OperateExamSystem
{
    /// <summary>
    /// 基础编码模块页
    /// </summary>
    public class cFrmBasicCode : cFrmModulePage
    {
        public cFrmBasicCode()
            : base("会计科目", "会计科目LToolStripMenuItem_Click", "币种汇率", "币种汇率MToolStripMenuItem_Click", "凭证类型", "凭证类型NToolStripMenuItem_Click",
                "部门", "部门OToolStripMenuItem_Click", "职员类型", "职员类型PToolStripMenuItem_Click", "职员", "职员QToolStripMenuItem_Click",
                "地区", "地区RToolStripMenuItem_Click", "单位类型", "单位类型SToolStripMenuItem_Click", "供应商", "供应商UToolStripMenuItem_Click",
                "客户", "客户VToolStripMenuItem_Click", "付款方式", "付款方式WToolStripMenuItem_Click", "付款条件", "付款条件XToolStripMenuItem_Click",
                "固定资产类别", "固定资产类别YToolStripMenuItem_Click", "固资变动方式", "固资变动方式ToolStripMenuItem_Click")
        {
        }
    }
}
