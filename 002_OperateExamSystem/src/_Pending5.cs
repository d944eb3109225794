// Placeholder windows until their issue lands.
namespace OperateExamSystem
{
    public class cFrmGeneral : FrmMethod
    {
        public cFrmGeneral() { Name = "cFrmGeneral"; Text = ""; }
    }
    public class cFrmReceivable : FrmMethod
    {
        public cFrmReceivable() { Name = "cFrmReceivable"; Text = ""; }
    }
    public class cFrmPayable : FrmMethod
    {
        public cFrmPayable() { Name = "cFrmPayable"; Text = ""; }
    }
    public class cFrmSalary : FrmMethod
    {
        public cFrmSalary() { Name = "cFrmSalary"; Text = ""; }
    }
    public class cFrmCapitalAssets : FrmMethod
    {
        public cFrmCapitalAssets() { Name = "cFrmCapitalAssets"; Text = ""; }
    }
    public class cFrmSystemManage : FrmMethod
    {
        public cFrmSystemManage() { Name = "cFrmSystemManage"; Text = ""; }
    }
    public class cFrmBasicCode : FrmMethod
    {
        public cFrmBasicCode() { Name = "cFrmBasicCode"; Text = ""; }
    }
    public class cFrmBeginningPeriod : FrmMethod
    {
        public cFrmBeginningPeriod() { Name = "cFrmBeginningPeriod"; Text = ""; }
    }
    public class FrmVoucherList : FrmMethod
    {
        public FrmVoucherList() { Name = "FrmVoucherList"; Text = "凭证管理"; }
        public FrmVoucherList(VoucherListOpenType t) { Name = "FrmVoucherList"; Text = "凭证管理"; }
    }
}
