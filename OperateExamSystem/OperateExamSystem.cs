/*
 * Declares enums with explicit integer values, so each member maps to a fixed number when cast or
 * stored; in five of them nothing is zero, so a default value matches no member.
 */
namespace OperateExamSystem {
    public enum AccountProfileType {
        单位档案 = 1,
        开户行 = 2
    }

    public enum BillListType {
        应收 = 1,
        应付 = 2
    }

    public enum BillType {
        应收借项 = 1,
        应收贷项 = 2,
        应付借项 = 3,
        应付贷项 = 4
    }

    public enum BillVouchType {
        应收凭证 = 1,
        应付凭证 = 2
    }

    /// <summary>
    /// Here the first member is 1 and the second is 0, so a default value of this enum equals the
    /// second member.
    /// </summary>
    public enum CapitalAssetsChangeType {
        增加 = 1,
        减少 = 0
    }

    public enum CapitalAssetsFormType {
        新增 = 0,
        修改 = 1,
        浏览 = 2
    }

    public enum UnitFormType {
        往来单位 = 1,
        供应商 = 2,
        客户 = 3
    }

    public enum VoucherListOpenType {
        管理 = 0,
        复核 = 1,
        签字 = 2,
        记账 = 3
    }
}
