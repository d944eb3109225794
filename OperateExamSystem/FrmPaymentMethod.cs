/*
 * Lists payment-method records from PayWay, with code and name shown under their headers.
 */
namespace OperateExamSystem
{
    /// <summary>
    /// 付款方式档案
    /// </summary>
    public class FrmPaymentMethod : FrmArchiveList
    {
        public FrmPaymentMethod()
            : base("PayWay", "付款方式",
                "payWayCode", "付款方式编码", "payWayName", "付款方式名称")
        {
        }
    }
}
