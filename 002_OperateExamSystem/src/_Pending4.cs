// Placeholder windows until their issue lands.
namespace OperateExamSystem
{
    public class FrmAccountingSubject : FrmMethod
    {
        public FrmAccountingSubject() { Name = "FrmAccountingSubject"; Text = "会计科目"; }
    }
    public class FrmCurrencyExchgRate : FrmMethod
    {
        public FrmCurrencyExchgRate() { Name = "FrmCurrencyExchgRate"; Text = "币种汇率"; }
    }
    public class FrmVoucherType : FrmMethod
    {
        public FrmVoucherType() { Name = "FrmVoucherType"; Text = "凭证类型"; }
    }
    public class FrmDepartment : FrmMethod
    {
        public FrmDepartment() { Name = "FrmDepartment"; Text = "部门"; }
    }
    public class FrmEmployeeTypeChange : FrmMethod
    {
        public FrmEmployeeTypeChange() { Name = "FrmEmployeeTypeChange"; Text = "职员类型"; }
        public FrmEmployeeTypeChange(string id) { Name = "FrmEmployeeTypeChange"; Text = "职员类型"; }
    }
    public class FrmEmployee : FrmMethod
    {
        public FrmEmployee() { Name = "FrmEmployee"; Text = "职员"; }
    }
    public class FrmArea : FrmMethod
    {
        public FrmArea() { Name = "FrmArea"; Text = "地区"; }
    }
    public class FrmUnitType : FrmMethod
    {
        public FrmUnitType() { Name = "FrmUnitType"; Text = "单位类型"; }
    }
    public class FrmVendor : FrmMethod
    {
        public FrmVendor(UnitFormType t) { Name = "FrmVendor"; Text = "供应商"; }
    }
    public class FrmPaymentMethod : FrmMethod
    {
        public FrmPaymentMethod() { Name = "FrmPaymentMethod"; Text = "付款方式"; }
    }
    public class FrmPaymentCondition : FrmMethod
    {
        public FrmPaymentCondition() { Name = "FrmPaymentCondition"; Text = "付款条件"; }
    }
    public class FrmCapitalAssetsType : FrmMethod
    {
        public FrmCapitalAssetsType() { Name = "FrmCapitalAssetsType"; Text = "固定资产类别"; }
    }
    public class FrmCapitalAssetsChangeWay : FrmMethod
    {
        public FrmCapitalAssetsChangeWay() { Name = "FrmCapitalAssetsChangeWay"; Text = "固资变动方式"; }
    }
    public class FrmAccountProfile : FrmMethod
    {
        public FrmAccountProfile(AccountProfileType t) { Name = "FrmAccountProfile"; Text = "单位档案"; }
    }
    public class FrmOperatorManage : FrmMethod
    {
        public FrmOperatorManage() { Name = "FrmOperatorManage"; Text = "用户管理"; }
    }
}
