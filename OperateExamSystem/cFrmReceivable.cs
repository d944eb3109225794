/*
 * Receivables module page with eight buttons for receivable debit and credit items, the bill list
 * and receivable vouchers, plus accounts, customers, departments and staff.
 */
namespace OperateExamSystem
{
    /// <summary>
    /// 应收模块页
    /// </summary>
    public class cFrmReceivable : cFrmModulePage
    {
        public cFrmReceivable()
            : base("应收借项", "应收借项RToolStripMenuItem_Click", "应收贷项", "应收贷项SToolStripMenuItem_Click", "单据列表", "单据列表TToolStripMenuItem_Click",
                "应收凭证", "应收凭证UToolStripMenuItem_Click", "会计科目", "会计科目LToolStripMenuItem_Click", "客户", "客户VToolStripMenuItem_Click",
                "部门", "部门OToolStripMenuItem_Click", "职员", "职员QToolStripMenuItem_Click")
        {
        }
    }
}
