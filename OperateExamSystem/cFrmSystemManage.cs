/*
 * System-management page; both 关闭账套 and 退出系统 call 关闭账套CToolStripMenuItem_Click.
 */
namespace OperateExamSystem
{
    /// <summary>
    /// 系统管理模块页
    /// </summary>
    public class cFrmSystemManage : cFrmModulePage
    {
        public cFrmSystemManage()
            : base("关闭账套", "关闭账套CToolStripMenuItem_Click", "重新登录", "重新登录LToolStripMenuItem_Click", "退出系统", "关闭账套CToolStripMenuItem_Click")
        {
        }
    }
}
