// Stand-in for DevExpress WinForms: DevExpress.Utils.Filtering.FilteringUIContext, a component the notice centre
// declares (it holds no filter here).
using System.ComponentModel;

namespace DevExpress.Utils.Filtering
{
    public class FilteringUIContext : Component { }
}
