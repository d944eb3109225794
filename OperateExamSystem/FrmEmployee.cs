/*
 * Lists employee records by passing the Person table, a caption and column-name/header pairs to
 * the base list form.
 */
namespace OperateExamSystem
{
    /// <summary>
    /// 职员档案
    /// </summary>
    public class FrmEmployee : FrmArchiveList
    {
        public FrmEmployee()
            : base("Person", "职员",
                "cPersonCode", "职员编码", "cPersonName", "职员姓名", "cDepCode", "部门编码", "cPersonTypeCode", "职员类型编码")
        {
        }
    }
}
