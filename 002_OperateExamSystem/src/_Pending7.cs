// Placeholder windows until their issue lands.
namespace OperateExamSystem
{
    public class FrmCapitalAssetsOper : FrmMethod
    {
        public FrmCapitalAssetsOper(CapitalAssetsChangeType ct, CapitalAssetsFormType ft, string id) { Name = "FrmCapitalAssetsOper"; Text = "固资"; }
    }
    public class FrmCapitalAssetsChangeList : FrmMethod
    {
        public FrmCapitalAssetsChangeList() { Name = "FrmCapitalAssetsChangeList"; Text = "变动列表"; }
    }
    public class FrmCapitalAssetsCard : FrmMethod
    {
        public FrmCapitalAssetsCard() { Name = "FrmCapitalAssetsCard"; Text = "固资卡片"; }
    }
    public class FrmWorkloadInput : FrmMethod
    {
        public FrmWorkloadInput() { Name = "FrmWorkloadInput"; Text = "工作量录入"; }
    }
    public class FrmDepreciation : FrmMethod
    {
        public FrmDepreciation() { Name = "FrmDepreciation"; Text = "计提折旧"; }
    }
}
