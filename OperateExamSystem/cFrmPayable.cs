/*
 * Payables module page with eight buttons for payable credit and debit items, the bill list and
 * payable vouchers, plus accounts, suppliers, departments and staff.
 */
namespace OperateExamSystem
{
    /// <summary>
    /// 应付模块页
    /// </summary>
    public class cFrmPayable : cFrmModulePage
    {
        public cFrmPayable()
            : base("应付贷项", "应付贷项RToolStripMenuItem_Click", "应付借项", "应付借项SToolStripMenuItem_Click", "单据列表", "单据列表TToolStripMenuItem1_Click",
                "应付凭证", "应付凭证UToolStripMenuItem_Click", "会计科目", "会计科目LToolStripMenuItem_Click", "供应商", "供应商UToolStripMenuItem_Click",
                "部门", "部门OToolStripMenuItem_Click", "职员", "职员QToolStripMenuItem_Click")
        {
        }
    }
}
