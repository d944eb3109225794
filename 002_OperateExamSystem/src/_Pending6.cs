// Placeholder windows until their issue lands.
namespace OperateExamSystem
{
    public class FrmBill : FrmMethod
    {
        public FrmBill(BillType type, string id) { Name = "FrmBill"; Text = "单据"; }
    }
    public class FrmBillList : FrmMethod
    {
        public FrmBillList(BillListType t) { Name = "FrmBillList"; Text = "单据列表"; }
    }
    public class FrmBillVouch : FrmMethod
    {
        public FrmBillVouch(BillVouchType t) { Name = "FrmBillVouch"; Text = "凭证"; }
    }
}
