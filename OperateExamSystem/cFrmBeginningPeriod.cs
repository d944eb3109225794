/*
 * Beginning-period module page with three buttons, for users, the company archive and bank
 * accounts.
 */
namespace OperateExamSystem
{
    /// <summary>
    /// 期初设置模块页
    /// </summary>
    public class cFrmBeginningPeriod : cFrmModulePage
    {
        public cFrmBeginningPeriod()
            : base("用户管理", "用户管理WToolStripMenuItem_Click", "单位档案", "单位档案XToolStripMenuItem_Click", "开户行", "开户行YToolStripMenuItem_Click")
        {
        }
    }
}
