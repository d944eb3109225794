/*
 * Salary module page with seven buttons: salary entry, the salary table list and salary vouchers,
 * plus accounts, departments, staff types and staff.
 */
namespace OperateExamSystem
{
    /// <summary>
    /// 工资模块页
    /// </summary>
    public class cFrmSalary : cFrmModulePage
    {
        public cFrmSalary()
            : base("工资录入", "工资录入TToolStripMenuItem_Click", "工资表目录", "工资表目录UToolStripMenuItem_Click", "工资凭证", "工资凭证VToolStripMenuItem_Click",
                "会计科目", "会计科目LToolStripMenuItem_Click", "部门", "部门OToolStripMenuItem_Click", "职员类型", "职员类型PToolStripMenuItem_Click", "职员", "职员QToolStripMenuItem_Click")
        {
        }
    }
}
