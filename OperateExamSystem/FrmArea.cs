/*
 * Lists area records from DistrictClass with code and name columns, and otherwise keeps the base
 * defaults.
 */
namespace OperateExamSystem
{
    /// <summary>
    /// 地区档案
    /// </summary>
    public class FrmArea : FrmArchiveList
    {
        public FrmArea()
            : base("DistrictClass", "地区",
                "cDCCode", "地区编码", "cDCName", "地区名称")
        {
        }
    }
}
