using System;
using System.Linq;
using GalmeDor;
using ElveMex;
using BrabeLia;
using LanvoVia;
using Xunit;
using Xunit.Abstractions;
using static DataPro.Tests.IndicatorEditTests;
namespace DataPro.Tests
{
    [Collection(ServerCollection.Name)]
    public class ZzLanvoDebug
    {
        private readonly ITestOutputHelper o;
        public ZzLanvoDebug(ServerFixture server, ITestOutputHelper o) { this.o = o; new IndicatorEditTests(server); }
        [Fact]
        public void Dbg()
        {
            var sheet = SheetWithBlock("", "", "1000201");
            o.WriteLine("blocks " + ProXlUtils.ReadProBaseInfo(sheet).Count + " sheets " + Basis.ExcelApp.Worksheets.Count);
            foreach (var q in ProXlUtils.ReadProBaseInfo(sheet)[0].quotaInfo) o.WriteLine($"q {q.myIndex} {q.quotaId} [{q.quotaName}] {q.checkState}");
            var editor = new EVRIVOIndicatorEdit(Basis.EVRIVOBaseLang);
            try { Call(editor, "EVRIVOIndicatorEdit_Load", null, EventArgs.Empty); } catch (Exception e) { o.WriteLine(e.ToString()); }
            o.WriteLine("defs " + Get<System.Collections.IDictionary>(editor, "ProDefines").Count);
            var tree = Get<DevExpress.XtraTreeList.TreeList>(editor, "treeList1");
            o.WriteLine("nodes " + tree.Nodes.Count + " first children " + tree.Nodes.FirstNode?.HasChildren + " focused " + tree.FocusedNode?.GetValue("GroupName"));
            o.WriteLine("sel " + (editor.SelectedQuotaInfo == null ? "null" : editor.SelectedQuotaInfo.Count.ToString()));
        }
    }
}
