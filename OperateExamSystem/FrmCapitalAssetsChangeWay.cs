/*
 * Archive list of fixed asset change ways, edited through the base list with code and name
 * columns.
 */
namespace OperateExamSystem
{
    /// <summary>
    /// 固资变动方式档案
    /// </summary>
    public class FrmCapitalAssetsChangeWay : FrmArchiveList
    {
        public FrmCapitalAssetsChangeWay()
            : base("fa_ChangeWay", "固资变动方式",
                "cWayCode", "编码", "cWayName", "名称")
        {
        }
    }
}
