/*
 * Archive list of fixed asset types with code, name, useful life in months, net residual rate in
 * percent and depreciation method.
 */
namespace OperateExamSystem
{
    /// <summary>
    /// 固定资产类别档案
    /// </summary>
    public class FrmCapitalAssetsType : FrmArchiveList
    {
        public FrmCapitalAssetsType()
            : base("fa_AssetTypes", "固定资产类别",
                "cTypeCode", "类别编码", "cTypeName", "类别名称", "iLife", "使用月限", "dblNetResRate", "净残值率(%)", "cDeprMethod", "折旧方法")
        {
        }
    }
}
