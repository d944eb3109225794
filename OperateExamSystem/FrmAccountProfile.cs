/*
 * Lists one kind of profile from a shared table, using the enum name as caption and the enum value
 * to filter rows and tag new ones.
 */
namespace OperateExamSystem
{
    /// <summary>
    /// 单位档案、开户行档案
    /// </summary>
    public class FrmAccountProfile : FrmArchiveList
    {
        public FrmAccountProfile(AccountProfileType t)
            : base("AccountProfile", t.ToString(),
                "cCode", "编码", "cName", "名称")
        {
            // 单位档案与开户行同表，按 iType 区分
            _TypeColumn = "iType";
            _TypeValue = (int)t;
        }
    }
}
