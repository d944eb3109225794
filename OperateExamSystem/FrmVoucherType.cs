/*
 * Lists voucher types through FrmArchiveList, given the key "VoucherType", a caption and three
 * field/header pairs; adding or editing opens FrmVoucherTypeChange as a modal dialog.
 */
namespace OperateExamSystem
{
    /// <summary>
    /// 凭证类型档案；新增与修改打开凭证类型编辑窗口
    /// </summary>
    public class FrmVoucherType : FrmArchiveList
    {
        public FrmVoucherType()
            : base("VoucherType", "凭证类型",
                "cDCCode", "编码", "cDCName", "名称", "cDCForm", "格式")
        {
        }

        protected override void OpenChange(string id)
        {
            FrmVoucherTypeChange frm = string.IsNullOrEmpty(id) ? new FrmVoucherTypeChange() : new FrmVoucherTypeChange(id);
            frm.ShowDialog();
        }
    }
}
