/*
 * Archive list of departments with code and name; these are also the department choices for new
 * asset cards.
 */
namespace OperateExamSystem
{
    /// <summary>
    /// 部门档案
    /// </summary>
    public class FrmDepartment : FrmArchiveList
    {
        public FrmDepartment()
            : base("Department", "部门",
                "cDepCode", "部门编码", "cDepName", "部门名称")
        {
        }
    }
}
