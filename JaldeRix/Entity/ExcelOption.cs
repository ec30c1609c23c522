using GalmeDor;

namespace JaldeRix.Entity
{
    /// <summary>
    /// 对应表设置的一项（EVRIVOOption2 的树节点、Utils 存取的 Options.{code}.json 行）；字段即 GalmeDor.OldXlOption 的字段。
    /// </summary>
    public class ExcelOption : OldXlOption
    {
    }
}
