/*
 * Edit form for one employee-type record, keyed by its id column, with code and name fields.
 */
namespace OperateExamSystem
{
    /// <summary>
    /// 职员类型编辑窗口
    /// </summary>
    public class FrmEmployeeTypeChange : FrmArchiveChange
    {
        /// <summary>
        /// With no id, an empty string is passed on, which the base form receives as its record id.
        /// </summary>
        public FrmEmployeeTypeChange()
            : this(string.Empty)
        {
        }

        public FrmEmployeeTypeChange(string id)
            : base("PersonType", "id", "职员类型", id, null, 0,
                "cPersonTypeCode", "职员类型编码", "cPersonTypeName", "职员类型名称")
        {
        }
    }
}
