// Placeholder windows until their issue lands.
namespace OperateExamSystem
{
    public class FrmSalaryList : FrmMethod
    {
        public FrmSalaryList() { Name = "FrmSalaryList"; Text = "工资表目录"; }
    }
    public class FrmSalaryInput : FrmMethod
    {
        public FrmSalaryInput() { Name = "FrmSalaryInput"; Text = "工资录入"; }
    }
    public class FrmSalaryVoucher : FrmMethod
    {
        public FrmSalaryVoucher() { Name = "FrmSalaryVoucher"; Text = "工资凭证"; }
    }
}
