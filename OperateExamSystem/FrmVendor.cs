/*
 * Lists supplier or customer records from the Vendor table, captioned with the enum member's name.
 */
namespace OperateExamSystem
{
    /// <summary>
    /// 供应商、客户档案
    /// </summary>
    public class FrmVendor : FrmArchiveList
    {
        public FrmVendor(UnitFormType t)
            : base("Vendor", t.ToString(),
                "cVenCode", "编码", "cVenName", "名称")
        {
            // 供应商与客户同表，按 iType 区分
            _TypeColumn = "iType";
            // The numeric enum value is the iType value that the rows must match.
            _TypeValue = (int)t;
        }
    }
}
