/*
 * Lists subject records from table code with six column pairs, keyed by i_id instead of the
 * default id.
 */
namespace OperateExamSystem
{
    /// <summary>
    /// 会计科目档案
    /// </summary>
    public class FrmAccountingSubject : FrmArchiveList
    {
        public FrmAccountingSubject()
            : base("code", "会计科目",
                "ccode", "科目编码", "ccode_name", "科目名称", "bperson", "个人往来", "bdept", "部门核算", "bsup", "供应商往来", "cmeasure", "计量单位")
        {
            _KeyColumn = "i_id";
        }
    }
}
