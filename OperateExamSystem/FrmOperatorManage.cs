/*
 * Lists user records from UA_User, with id and name shown under their headers.
 */
namespace OperateExamSystem
{
    /// <summary>
    /// 用户档案
    /// </summary>
    public class FrmOperatorManage : FrmArchiveList
    {
        public FrmOperatorManage()
            : base("UA_User", "用户管理",
                "cUser_Id", "用户编码", "cUser_Name", "用户姓名")
        {
        }
    }
}
