/*
 * General-ledger module page with eight buttons for entering, managing, checking, cashier-signing
 * and posting vouchers, plus voucher types, currencies and accounts.
 */
namespace OperateExamSystem
{
    /// <summary>
    /// 总账模块页
    /// </summary>
    public class cFrmGeneral : cFrmModulePage
    {
        public cFrmGeneral()
            : base("填制凭证", "填制凭证PToolStripMenuItem_Click", "凭证管理", "凭证管理QToolStripMenuItem_Click", "凭证复核", "凭证复核RToolStripMenuItem_Click",
                "出纳签字", "出纳签字SToolStripMenuItem_Click", "记账", "记账TToolStripMenuItem_Click", "凭证类型", "凭证类型NToolStripMenuItem_Click",
                "币种汇率", "币种汇率MToolStripMenuItem_Click", "会计科目", "会计科目LToolStripMenuItem_Click")
        {
        }
    }
}
