/*
 * Archive list of currencies with their symbol, name and exchange rate, stored in the
 * CurrencyExchangeRata table.
 */
namespace OperateExamSystem
{
    /// <summary>
    /// 币种汇率档案
    /// </summary>
    public class FrmCurrencyExchgRate : FrmArchiveList
    {
        public FrmCurrencyExchgRate()
            : base("CurrencyExchangeRata", "币种汇率",
                "cexch_code", "币符", "cexch_name", "币名", "nflat", "汇率")
        {
        }
    }
}
