/*
 * Lists payment-condition records from PayCondition, with code and name shown under their headers.
 */
namespace OperateExamSystem
{
    /// <summary>
    /// 付款条件档案
    /// </summary>
    public class FrmPaymentCondition : FrmArchiveList
    {
        public FrmPaymentCondition()
            : base("PayCondition", "付款条件",
                "cPayCode", "付款条件编码", "cPayName", "付款条件名称")
        {
        }
    }
}
