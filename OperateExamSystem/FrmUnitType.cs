/*
 * Lists unit-type records from UnitType, with code and name shown under their headers.
 */
namespace OperateExamSystem
{
    /// <summary>
    /// 单位类型档案
    /// </summary>
    public class FrmUnitType : FrmArchiveList
    {
        public FrmUnitType()
            : base("UnitType", "单位类型",
                "cUTCode", "单位类型编码", "cUTName", "单位类型名称")
        {
        }
    }
}
