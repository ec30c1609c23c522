using AntdUI;
using DevExpress.Utils;
using DevExpress.Utils.Extensions;
using DevExpress.Utils.MVVM.Services;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using FreeSql.Internal.Model;
using GalmeDor;
using ElveMex.Enums;
using BrabeLia;
using SMMVersionTransfer;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;
using DataTable = System.Data.DataTable;

namespace LanvoVia
{
    public partial class SMMMultiDimensionalData : XtraForm
    {
        /// <summary>
        /// Assigns every control field and subscribes every handler, so it must run before any code
        /// reads these fields, and before the Load handler. A second call would build a fresh set
        /// of controls and add them to the form again, subscribing handlers on the new instances.
        /// </summary>
        void 켕()
        {
            // Components built with xw as their container (the bar managers, popup menus, binding
            // sources, MVVM contexts and the tooltip) add themselves to it, so disposing xw
            // disposes them too. Plain controls are owned through the Controls collections
            // instead.
            this.xw = new System.ComponentModel.Container();
            // The splash screen manager gets this form as its parent and no splash form type, with
            // the two fade flags on. It is kept only in this local variable, and its one further
            // setting is the 500 ms ClosingDelay below.
            DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, null, true, true);
            // Every ApplyResources, GetObject and GetString call in this method reads from the
            // resource set tied to SMMStandardIndicators, so keys such as "aaq" or
            // "acw.Properties.Buttons2" must exist there. A missing key makes GetObject return
            // null, and the unboxing casts to int or bool further down then throw a
            // NullReferenceException.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMMStandardIndicators));
            // Each editor button built later takes one image-options object and four appearance
            // objects in a fixed order: set 1 with appearances 1-4 goes to acw, set 2 with 5-8 to
            // aal, and set 3 with 9-12 to acv. All start with default values, so each button's
            // look rests on these defaults plus the resource values passed beside them.
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            // All fields are created before any is configured, because later assignments point at
            // one another. For example, abo.Root = abr, acw.MenuManager = zt, and aff.PopupControl
            // = aen each need both objects to exist already.
            this.aaq = new DevExpress.XtraEditors.SplitContainerControl();
            this.ace = new DevExpress.XtraTab.XtraTabControl();
            this.acg = new DevExpress.XtraTab.XtraTabPage();
            this.abo = new DevExpress.XtraLayout.LayoutControl();
            this.aao = new DevExpress.XtraEditors.SimpleButton();
            this.act = new DevExpress.XtraTreeList.TreeList();
            this.ack = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.aci = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.acj = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.adw = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            // acw and acv are created with the same type, 컰.켶. Later both get a grid view as
            // Properties.View and a layout control as StyleController, and each has its Properties
            // wrapped in BeginInit and EndInit.
            this.acw = new 컰.켶();
            // zt is the bar manager for the main menu bar xz and for most bar items. Passing xw
            // registers it with the container so it is disposed along with the form's components.
            this.zt = new DevExpress.XtraBars.BarManager(this.xw);
            this.xz = new DevExpress.XtraBars.Bar();
            this.aac = new DevExpress.XtraBars.BarSubItem();
            this.yv = new DevExpress.XtraBars.BarButtonItem();
            this.yu = new DevExpress.XtraBars.BarButtonItem();
            this.yt = new DevExpress.XtraBars.BarButtonItem();
            this.yq = new DevExpress.XtraBars.BarButtonItem();
            this.yp = new DevExpress.XtraBars.BarButtonItem();
            this.zz = new DevExpress.XtraBars.BarSubItem();
            this.ys = new DevExpress.XtraBars.BarButtonItem();
            this.adt = new DevExpress.XtraBars.BarButtonItem();
            this.yr = new DevExpress.XtraBars.BarButtonItem();
            this.afp = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.zq = new DevExpress.XtraBars.BarDockControl();
            this.zn = new DevExpress.XtraBars.BarDockControl();
            this.zo = new DevExpress.XtraBars.BarDockControl();
            this.zp = new DevExpress.XtraBars.BarDockControl();
            this.aea = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.aaf = new DevExpress.XtraBars.BarToolbarsListItem();
            this.aag = new DevExpress.XtraBars.BarToolbarsListItem();
            this.zv = new DevExpress.XtraBars.BarSubItem();
            this.zb = new DevExpress.XtraBars.BarCheckItem();
            this.zc = new DevExpress.XtraBars.BarCheckItem();
            this.yy = new DevExpress.XtraBars.BarButtonItem();
            this.aab = new DevExpress.XtraBars.BarSubItem();
            this.zh = new DevExpress.XtraBars.BarCheckItem();
            this.zf = new DevExpress.XtraBars.BarCheckItem();
            this.yd = new DevExpress.XtraBars.BarButtonItem();
            this.aad = new DevExpress.XtraBars.BarSubItem();
            this.yx = new DevExpress.XtraBars.BarButtonItem();
            this.za = new DevExpress.XtraBars.BarButtonItem();
            this.yo = new DevExpress.XtraBars.BarButtonItem();
            this.zr = new DevExpress.XtraBars.BarListItem();
            this.zx = new DevExpress.XtraBars.BarSubItem();
            this.zs = new DevExpress.XtraBars.BarListItem();
            this.yi = new DevExpress.XtraBars.BarButtonItem();
            this.yj = new DevExpress.XtraBars.BarButtonItem();
            this.yk = new DevExpress.XtraBars.BarButtonItem();
            this.zy = new DevExpress.XtraBars.BarSubItem();
            this.yh = new DevExpress.XtraBars.BarButtonItem();
            this.zg = new DevExpress.XtraBars.BarCheckItem();
            this.aaa = new DevExpress.XtraBars.BarSubItem();
            this.zd = new DevExpress.XtraBars.BarCheckItem();
            this.ze = new DevExpress.XtraBars.BarCheckItem();
            this.yl = new DevExpress.XtraBars.BarButtonItem();
            this.yz = new DevExpress.XtraBars.BarButtonItem();
            this.ym = new DevExpress.XtraBars.BarButtonItem();
            this.yn = new DevExpress.XtraBars.BarButtonItem();
            this.aae = new DevExpress.XtraBars.BarSubItem();
            this.yg = new DevExpress.XtraBars.BarButtonItem();
            this.yw = new DevExpress.XtraBars.BarButtonItem();
            this.zi = new DevExpress.XtraBars.BarCheckItem();
            this.adv = new DevExpress.XtraBars.BarCheckItem();
            this.adz = new DevExpress.XtraBars.BarStaticItem();
            this.aek = new DevExpress.XtraBars.BarButtonItem();
            this.afe = new DevExpress.XtraBars.BarEditItem();
            // aff is the popup container editor that bar item afe displays. Its popup content is
            // the PopupContainerControl aen and the layout aeo inside it, with the check boxes,
            // date editors and buttons created just below.
            this.aff = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.aen = new DevExpress.XtraEditors.PopupContainerControl();
            this.aeo = new DevExpress.XtraLayout.LayoutControl();
            this.afi = new DevExpress.XtraEditors.LabelControl();
            this.aep = new DevExpress.XtraEditors.CheckEdit();
            this.aeq = new DevExpress.XtraEditors.CheckEdit();
            this.aer = new DevExpress.XtraEditors.SimpleButton();
            this.aes = new DevExpress.XtraEditors.DateEdit();
            this.aet = new DevExpress.XtraEditors.DateEdit();
            this.afb = new DevExpress.XtraEditors.SimpleButton();
            this.afg = new DevExpress.XtraEditors.CheckEdit();
            this.afj = new DevExpress.XtraEditors.DateEdit();
            this.aeu = new DevExpress.XtraLayout.LayoutControlGroup();
            this.aev = new DevExpress.XtraLayout.LayoutControlItem();
            this.aew = new DevExpress.XtraLayout.LayoutControlItem();
            this.aey = new DevExpress.XtraLayout.LayoutControlItem();
            this.afc = new DevExpress.XtraLayout.LayoutControlItem();
            this.afd = new DevExpress.XtraLayout.EmptySpaceItem();
            this.aez = new DevExpress.XtraLayout.LayoutControlItem();
            this.aex = new DevExpress.XtraLayout.LayoutControlItem();
            this.afh = new DevExpress.XtraLayout.LayoutControlItem();
            this.afk = new DevExpress.XtraLayout.LayoutControlItem();
            this.afl = new DevExpress.XtraLayout.LayoutControlItem();
            this.afm = new DevExpress.XtraLayout.EmptySpaceItem();
            this.ady = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.ael = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.aem = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            // abj, abg and abi are the grid views that serve as popup views for acw, aal and acv.
            // They are configured almost alike later, and differ in which RowCellClick handler
            // they use.
            this.abj = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.abr = new DevExpress.XtraLayout.LayoutControlGroup();
            this.acc = new DevExpress.XtraLayout.LayoutControlItem();
            this.acb = new DevExpress.XtraLayout.LayoutControlItem();
            this.abu = new DevExpress.XtraLayout.LayoutControlItem();
            this.acf = new DevExpress.XtraTab.XtraTabPage();
            this.abn = new DevExpress.XtraLayout.LayoutControl();
            this.abl = new DevExpress.XtraLayout.LayoutControl();
            this.aam = new DevExpress.XtraEditors.SimpleButton();
            this.acr = new DevExpress.XtraTreeList.TreeList();
            this.acl = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.acm = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.acn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.aal = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.abg = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.abs = new DevExpress.XtraLayout.LayoutControlGroup();
            this.abz = new DevExpress.XtraLayout.LayoutControlItem();
            this.abw = new DevExpress.XtraLayout.LayoutControlItem();
            this.aby = new DevExpress.XtraLayout.LayoutControlItem();
            this.abp = new DevExpress.XtraLayout.LayoutControlGroup();
            this.abv = new DevExpress.XtraLayout.LayoutControlItem();
            this.ach = new DevExpress.XtraTab.XtraTabPage();
            this.abm = new DevExpress.XtraLayout.LayoutControl();
            this.aan = new DevExpress.XtraEditors.SimpleButton();
            this.acs = new DevExpress.XtraTreeList.TreeList();
            this.aco = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.acp = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.acq = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.acv = new 컰.켶();
            this.abi = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.abq = new DevExpress.XtraLayout.LayoutControlGroup();
            this.abt = new DevExpress.XtraLayout.LayoutControlItem();
            this.aca = new DevExpress.XtraLayout.LayoutControlItem();
            this.abx = new DevExpress.XtraLayout.LayoutControlItem();
            // acz is a standard WinForms SplitContainer rather than a DevExpress one. It is placed
            // in aaq.Panel2 and splits the right side between the abf area (Panel1) and the abe
            // area (Panel2).
            this.acz = new System.Windows.Forms.SplitContainer();
            this.abf = new DevExpress.XtraGrid.GridControl();
            this.abk = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.aav = new DevExpress.XtraGrid.Columns.GridColumn();
            this.aas = new DevExpress.XtraGrid.Columns.GridColumn();
            this.aaw = new DevExpress.XtraGrid.Columns.GridColumn();
            this.aak = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.aaz = new DevExpress.XtraGrid.Columns.GridColumn();
            this.abd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.aau = new DevExpress.XtraGrid.Columns.GridColumn();
            this.abb = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.aat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adx = new DevExpress.XtraGrid.Columns.GridColumn();
            this.aay = new DevExpress.XtraGrid.Columns.GridColumn();
            this.abc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.aba = new DevExpress.XtraGrid.Columns.GridColumn();
            this.aar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.aax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.adb = new System.Windows.Forms.ToolStrip();
            this.adg = new System.Windows.Forms.ToolStripButton();
            this.adh = new System.Windows.Forms.ToolStripButton();
            this.adq = new System.Windows.Forms.ToolStripSeparator();
            this.ade = new System.Windows.Forms.ToolStripButton();
            this.adf = new System.Windows.Forms.ToolStripButton();
            this.ado = new System.Windows.Forms.ToolStripSeparator();
            this.adm = new System.Windows.Forms.ToolStripButton();
            this.adl = new System.Windows.Forms.ToolStripButton();
            this.adj = new System.Windows.Forms.ToolStripButton();
            this.adk = new System.Windows.Forms.ToolStripButton();
            this.adr = new System.Windows.Forms.ToolStripSeparator();
            this.adn = new System.Windows.Forms.ToolStripButton();
            this.adp = new System.Windows.Forms.ToolStripSeparator();
            this.adi = new System.Windows.Forms.ToolStripButton();
            this.adc = new System.Windows.Forms.ToolStripButton();
            this.abe = new DevExpress.XtraGrid.GridControl();
            this.abh = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ada = new System.Windows.Forms.StatusStrip();
            // acu is a progress panel added straight to the form rather than to a panel. Being
            // added first puts it at the top of the z-order, so when visible it draws over the
            // split container.
            this.acu = new DevExpress.XtraWaitForm.ProgressPanel();
            // aah is a popup menu whose manager is zu, and its only links are ye and yf. Both aah
            // and aai take xw, so they are disposed with the other components.
            this.aah = new DevExpress.XtraBars.PopupMenu(this.xw);
            this.ye = new DevExpress.XtraBars.BarButtonItem();
            this.yf = new DevExpress.XtraBars.BarButtonItem();
            this.zu = new DevExpress.XtraBars.BarManager(this.xw);
            this.zj = new DevExpress.XtraBars.BarDockControl();
            this.zk = new DevExpress.XtraBars.BarDockControl();
            this.zl = new DevExpress.XtraBars.BarDockControl();
            this.zm = new DevExpress.XtraBars.BarDockControl();
            this.yc = new DevExpress.XtraBars.BarButtonItem();
            this.zw = new DevExpress.XtraBars.BarSubItem();
            this.aaj = new DevExpress.XtraBars.SkinBarSubItem();
            this.yb = new DevExpress.XtraBars.Bar();
            // acy is created before acx because acx later uses acy as its DataSource. Both join xw
            // for disposal.
            this.acy = new System.Windows.Forms.BindingSource(this.xw);
            this.acd = new DevExpress.XtraLayout.SimpleSeparator();
            // Two MVVM contexts are created. xy later gets a view model type and six bindings,
            // while xx only gets this form as its ContainerControl.
            this.xy = new DevExpress.Utils.MVVM.MVVMContext(this.xw);
            this.acx = new System.Windows.Forms.BindingSource(this.xw);
            this.xx = new DevExpress.Utils.MVVM.MVVMContext(this.xw);
            this.aai = new DevExpress.XtraBars.PopupMenu(this.xw);
            this.ads = new System.Windows.Forms.ToolTip(this.xw);
            this.aap = new DevExpress.XtraEditors.SimpleButton();
            this.aec = new DevExpress.XtraBars.BarManager(this.xw);
            this.aed = new DevExpress.XtraBars.Bar();
            this.afr = new DevExpress.XtraBars.BarStaticItem();
            this.afq = new DevExpress.XtraBars.BarStaticItem();
            this.afn = new DevExpress.XtraBars.BarEditItem();
            this.afo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.aee = new DevExpress.XtraBars.BarDockControl();
            this.aef = new DevExpress.XtraBars.BarDockControl();
            this.aeb = new DevExpress.XtraBars.BarDockControl();
            this.aeg = new DevExpress.XtraBars.BarDockControl();
            this.aeh = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.aej = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.aei = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.afa = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            ((System.ComponentModel.ISupportInitialize)(this.aaq)).BeginInit();
            this.aaq.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ace)).BeginInit();
            this.ace.SuspendLayout();
            this.acg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.abo)).BeginInit();
            this.abo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.act)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.acw.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aen)).BeginInit();
            this.aen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.aeo)).BeginInit();
            this.aeo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.aep.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aeq.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aes.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aet.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.afg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.afj.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.afj.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aeu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.afc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.afd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aez)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.afh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.afk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.afl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.afm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ady)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ady.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ael)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ael.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.abj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.abr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.acc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.acb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.abu)).BeginInit();
            this.acf.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.abn)).BeginInit();
            this.abn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.abl)).BeginInit();
            this.abl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.acr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.abg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.abs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.abz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.abw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aby)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.abp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.abv)).BeginInit();
            this.ach.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.abm)).BeginInit();
            this.abm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.acs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.acv.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.abi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.abq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.abt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aca)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.abx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.acz)).BeginInit();
            this.acz.Panel1.SuspendLayout();
            this.acz.Panel2.SuspendLayout();
            this.acz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.abf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.abk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aak)).BeginInit();
            this.adb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.abe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.abh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aah)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.acy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.acd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.acx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.afo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aeh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aeh.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aej)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aei.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.afa)).BeginInit();
            // The form suspends its own layout last. It resumes and lays itself out after every
            // child has finished initializing.
            this.SuspendLayout();
            // 
            // splashScreenManager1
            // 
            splashScreenManager1.ClosingDelay = 500;
            // 
            // aaq
            // 
            resources.ApplyResources(this.aaq, "aaq");
            this.aaq.Name = "aaq";
            this.aaq.Panel1.Controls.Add(this.ace);
            resources.ApplyResources(this.aaq.Panel1, "aaq.Panel1");
            this.aaq.Panel2.Controls.Add(this.acz);
            resources.ApplyResources(this.aaq.Panel2, "aaq.Panel2");
            // With the splitter at 343 px, the left panel fits the 337 px wide layout roots used
            // on each tab page, with a few pixels to spare.
            this.aaq.SplitterPosition = 343;
            // 
            // ace
            // 
            resources.ApplyResources(this.ace, "ace");
            this.ace.Name = "ace";
            // acg is the first of the three pages and is selected at start. The tab order of the
            // pages follows the AddRange order acg, acf, ach.
            this.ace.SelectedTabPage = this.acg;
            this.ace.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.acg,
            this.acf,
            this.ach});
            // 
            // acg
            // 
            this.acg.Controls.Add(this.abo);
            resources.ApplyResources(this.acg, "acg");
            this.acg.Name = "acg";
            // 
            // abo
            // 
            this.abo.Controls.Add(this.aao);
            this.abo.Controls.Add(this.act);
            this.abo.Controls.Add(this.acw);
            resources.ApplyResources(this.abo, "abo");
            this.abo.Name = "abo";
            // The layout root abr places acw at (0,0) with size 305×26, aao at (305,0) with size
            // 28×26, and act at (0,26) with size 333×682. That adds up to 333×708, and abr's
            // padding of 2 on every side brings it to the 337×712 set on abr.
            this.abo.Root = this.abr;
            // 
            // aao
            // 
            this.aao.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("aao.Appearance.BorderColor")));
            this.aao.Appearance.Options.UseBorderColor = true;
            this.aao.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("aao.ImageOptions.Image")));
            this.aao.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            resources.ApplyResources(this.aao, "aao");
            this.aao.Name = "aao";
            this.aao.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.aao.StyleController = this.abo;
            this.aao.TabStop = false;
            this.aao.Click += new System.EventHandler(this.켄);
            // 
            // act
            // 
            this.act.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(resources.GetObject("act.Appearance.FocusedCell.BackColor")));
            this.act.Appearance.FocusedCell.Options.UseBackColor = true;
            this.act.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.ack,
            this.aci,
            this.acj,
            this.adw});
            this.act.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.act, "act");
            this.act.Name = "act";
            this.act.OptionsBehavior.ReadOnly = true;
            this.act.OptionsCustomization.AllowFilter = false;
            this.act.OptionsView.ShowColumns = false;
            // 컰 is overloaded, and C# picks the overload by delegate type. Here it receives the
            // tree's PopupMenuShowing and both virtual-tree events. Elsewhere it takes bar
            // ItemClick, grid RowCellClick, MouseUp, CustomDrawRowIndicator, grid
            // PopupMenuShowing, FormClosing and Load. Changing one overload's signature can
            // silently move a subscription to another overload or break compilation.
            this.act.PopupMenuShowing += new DevExpress.XtraTreeList.PopupMenuShowingEventHandler(this.컰);
            // In virtual mode, TreeList raises VirtualTreeGetChildNodes for each node it expands
            // and VirtualTreeGetCellValue for each cell it paints. The tree's nodes and texts
            // therefore come from these two handlers instead of from bound rows.
            this.act.VirtualTreeGetChildNodes += new DevExpress.XtraTreeList.VirtualTreeGetChildNodesEventHandler(this.컰);
            this.act.VirtualTreeGetCellValue += new DevExpress.XtraTreeList.VirtualTreeGetCellValueEventHandler(this.컰);
            // DoubleClick is a plain EventHandler, so it resolves to the 콅 overload with that
            // signature. The tree's virtual events on acs resolve to other 콅 overloads.
            this.act.DoubleClick += new System.EventHandler(this.콅);
            // 
            // ack
            // 
            resources.ApplyResources(this.ack, "ack");
            // The three trees act, acr and acs use the same field names TNVLContainer, TNVLTag and
            // TNVLValue, and act adds Label. The grid column aar also uses TNVLContainer. Renaming
            // one breaks anything that matches these names as text.
            this.ack.FieldName = "TNVLContainer";
            this.ack.Name = "ack";
            this.ack.OptionsColumn.AllowEdit = false;
            this.ack.OptionsColumn.ReadOnly = true;
            // 
            // aci
            // 
            resources.ApplyResources(this.aci, "aci");
            this.aci.FieldName = "TNVLTag";
            this.aci.Name = "aci";
            // 
            // acj
            // 
            resources.ApplyResources(this.acj, "acj");
            this.acj.FieldName = "TNVLValue";
            this.acj.Name = "acj";
            // 
            // adw
            // 
            resources.ApplyResources(this.adw, "adw");
            this.adw.FieldName = "Label";
            this.adw.Name = "adw";
            // 
            // acw
            // 
            resources.ApplyResources(this.acw, "acw");
            // With zt as MenuManager, the editor's context menus are drawn by zt. AllowNullInput
            // lets the value be cleared to null, and the clear button stays hidden.
            this.acw.MenuManager = this.zt;
            this.acw.Name = "acw";
            this.acw.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.acw.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("acw.Properties.Appearance.ForeColor")));
            this.acw.Properties.Appearance.Options.UseForeColor = true;
            this.acw.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("acw.Properties.Buttons"))), resources.GetString("acw.Properties.Buttons1"), ((int)(resources.GetObject("acw.Properties.Buttons2"))), ((bool)(resources.GetObject("acw.Properties.Buttons3"))), ((bool)(resources.GetObject("acw.Properties.Buttons4"))), ((bool)(resources.GetObject("acw.Properties.Buttons5"))), editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, resources.GetString("acw.Properties.Buttons6"), resources.GetObject("acw.Properties.Buttons7"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("acw.Properties.Buttons8"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("acw.Properties.Buttons9"))))});
            // NullText is what shows when the value is null. NullValuePrompt is the grey hint, and
            // it is also shown while the editor has focus because ShowNullValuePromptWhenFocused
            // is true.
            this.acw.Properties.NullText = resources.GetString("acw.Properties.NullText");
            this.acw.Properties.NullValuePrompt = resources.GetString("acw.Properties.NullValuePrompt");
            this.acw.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("acw.Properties.NullValuePromptShowForEmptyValue")));
            this.acw.Properties.ShowClearButton = false;
            this.acw.Properties.ShowFooter = false;
            this.acw.Properties.ShowNullValuePromptWhenFocused = true;
            this.acw.Properties.ShowPopupShadow = false;
            this.acw.Properties.View = this.abj;
            this.acw.StyleController = this.abo;
            // Every change of acw's value, whether made by the user or by code, raises
            // EditValueChanged and reaches 켥. Code that sets the value during loading triggers it
            // as well.
            this.acw.EditValueChanged += new System.EventHandler(this.켥);
            // 
            // zt
            // 
            this.zt.AllowQuickCustomization = false;
            this.zt.AllowShowToolbarsPopup = false;
            this.zt.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.xz});
            this.zt.DockControls.Add(this.zq);
            this.zt.DockControls.Add(this.zn);
            this.zt.DockControls.Add(this.zo);
            this.zt.DockControls.Add(this.zp);
            this.zt.DockControls.Add(this.aea);
            this.zt.DockControls.Add(this.afp);
            this.zt.Form = this;
            // zt owns 48 items in this list. aab is one of them, yet it is also linked into the
            // bar aed of manager aec further down.
            this.zt.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.yp,
            this.yq,
            this.aaf,
            this.aag,
            this.zv,
            this.zb,
            this.zc,
            this.yy,
            this.aab,
            this.zh,
            this.zf,
            this.yd,
            this.aad,
            this.yx,
            this.zr,
            this.zx,
            this.zs,
            this.yi,
            this.yj,
            this.yk,
            this.zz,
            this.zy,
            this.ys,
            this.yr,
            this.yh,
            this.aac,
            this.yv,
            this.yu,
            this.zg,
            this.aaa,
            this.yl,
            this.zd,
            this.ze,
            this.za,
            this.yz,
            this.ym,
            this.yn,
            this.aae,
            this.yo,
            this.yg,
            this.yt,
            this.yw,
            this.zi,
            this.adt,
            this.adv,
            this.adz,
            this.aek,
            this.afe});
            // The highest Id among zt's items is afe's 60, so MaxItemId 61 means the next item
            // created through zt would get Id 61. Reusing an Id below 61 for a new item would
            // clash with an existing one.
            this.zt.MaxItemId = 61;
            // These four repository items are the editor settings zt owns. aff is the one used by
            // bar edit item afe in this method.
            this.zt.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ady,
            this.ael,
            this.aem,
            this.aff});
            // 
            // xz
            // 
            this.xz.BarName = "기본 메뉴";
            this.xz.DockCol = 0;
            this.xz.DockRow = 0;
            this.xz.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            // Four links are shown: aac, yq, yp and zz, each drawn with caption and glyph. The
            // fourth argument is true for yp and zz, which starts a new link group before each of
            // them.
            this.xz.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.aac, "", false, true, false, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.yq, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.yp, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.zz, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            // MinHeight 40 keeps the bar at least 40 px tall. DisableClose and
            // DisableCustomization stop users from closing or editing it. AutoPopupMode OnlyMenu
            // limits automatic popups to menu items.
            this.xz.Offset = 1;
            this.xz.OptionsBar.AllowQuickCustomization = false;
            this.xz.OptionsBar.AutoPopupMode = DevExpress.XtraBars.BarAutoPopupMode.OnlyMenu;
            this.xz.OptionsBar.DisableClose = true;
            this.xz.OptionsBar.DisableCustomization = true;
            this.xz.OptionsBar.DrawBorder = false;
            this.xz.OptionsBar.DrawDragBorder = false;
            this.xz.OptionsBar.MinHeight = 40;
            this.xz.StandaloneBarDockControl = this.afp;
            resources.ApplyResources(this.xz, "xz");
            // 
            // aac
            // 
            resources.ApplyResources(this.aac, "aac");
            // aac is a submenu with Id 26. It opens yv (Id 27, handler 컰), yu (Id 28, handler 콅)
            // and yt (Id 44, handler 컢). Ids need not be consecutive, only unique within zt and
            // below MaxItemId.
            this.aac.Id = 26;
            this.aac.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("aac.ImageOptions.Image")));
            this.aac.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.yv),
            new DevExpress.XtraBars.LinkPersistInfo(this.yu),
            new DevExpress.XtraBars.LinkPersistInfo(this.yt)});
            this.aac.Name = "aac";
            // 
            // yv
            // 
            resources.ApplyResources(this.yv, "yv");
            this.yv.Id = 27;
            this.yv.Name = "yv";
            this.yv.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.컰);
            // 
            // yu
            // 
            resources.ApplyResources(this.yu, "yu");
            this.yu.Id = 28;
            this.yu.Name = "yu";
            this.yu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.콅);
            // 
            // yt
            // 
            resources.ApplyResources(this.yt, "yt");
            this.yt.Id = 44;
            this.yt.Name = "yt";
            this.yt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.컢);
            // 
            // yq
            // 
            this.yq.Border = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            resources.ApplyResources(this.yq, "yq");
            this.yq.Id = 1;
            this.yq.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("yq.ImageOptions.Image")));
            this.yq.Name = "yq";
            this.yq.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.켌);
            // 
            // yp
            // 
            resources.ApplyResources(this.yp, "yp");
            this.yp.Id = 0;
            this.yp.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("yp.ImageOptions.Image")));
            this.yp.Name = "yp";
            // yp (Id 0) goes to the ItemClick overload of 컽. The tool strip button adh uses the
            // EventHandler overload of the same name.
            this.yp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.컽);
            // 
            // zz
            // 
            resources.ApplyResources(this.zz, "zz");
            this.zz.Id = 21;
            this.zz.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("zz.ImageOptions.Image")));
            // zz's submenu holds ys (Id 23, handler 켍), adt (Id 49, handler 콕) and yr (Id 24,
            // handler 켁). 켍 and 켁 also have EventHandler overloads, used by the grid abk's
            // LostFocus and ColumnFilterChanged.
            this.zz.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.ys),
            new DevExpress.XtraBars.LinkPersistInfo(this.adt),
            new DevExpress.XtraBars.LinkPersistInfo(this.yr)});
            this.zz.Name = "zz";
            // 
            // ys
            // 
            resources.ApplyResources(this.ys, "ys");
            this.ys.Id = 23;
            this.ys.Name = "ys";
            this.ys.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.켍);
            // 
            // adt
            // 
            resources.ApplyResources(this.adt, "adt");
            this.adt.Id = 49;
            this.adt.Name = "adt";
            this.adt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.콕);
            // 
            // yr
            // 
            resources.ApplyResources(this.yr, "yr");
            this.yr.Id = 24;
            this.yr.Name = "yr";
            this.yr.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.켁);
            // 
            // afp
            // 
            resources.ApplyResources(this.afp, "afp");
            // With CausesValidation false, giving focus to a bar dock control doesn't raise
            // Validating on the editor that had focus. Clicking a bar item therefore doesn't run
            // validation on a grid cell or editor being edited. The same setting repeats on every
            // dock control below.
            this.afp.CausesValidation = false;
            this.afp.Manager = this.zt;
            this.afp.Name = "afp";
            // 
            // zq
            // 
            this.zq.CausesValidation = false;
            resources.ApplyResources(this.zq, "zq");
            this.zq.Manager = this.zt;
            // 
            // zn
            // 
            this.zn.CausesValidation = false;
            resources.ApplyResources(this.zn, "zn");
            this.zn.Manager = this.zt;
            // 
            // zo
            // 
            this.zo.CausesValidation = false;
            resources.ApplyResources(this.zo, "zo");
            this.zo.Manager = this.zt;
            // 
            // zp
            // 
            this.zp.CausesValidation = false;
            resources.ApplyResources(this.zp, "zp");
            this.zp.Manager = this.zt;
            // 
            // aea
            // 
            resources.ApplyResources(this.aea, "aea");
            this.aea.CausesValidation = false;
            this.aea.Manager = this.zt;
            this.aea.Name = "aea";
            // 
            // aaf
            // 
            resources.ApplyResources(this.aaf, "aaf");
            this.aaf.Id = 2;
            this.aaf.Name = "aaf";
            // 
            // aag
            // 
            resources.ApplyResources(this.aag, "aag");
            this.aag.Id = 3;
            this.aag.Name = "aag";
            // 
            // zv
            // 
            resources.ApplyResources(this.zv, "zv");
            this.zv.Id = 4;
            // zv is a submenu holding the check items zb (Id 5) and zc (Id 6). Neither has a group
            // index or a handler here.
            this.zv.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.zb),
            new DevExpress.XtraBars.LinkPersistInfo(this.zc)});
            this.zv.Name = "zv";
            // 
            // zb
            // 
            resources.ApplyResources(this.zb, "zb");
            this.zb.Id = 5;
            this.zb.Name = "zb";
            // 
            // zc
            // 
            resources.ApplyResources(this.zc, "zc");
            this.zc.Id = 6;
            this.zc.Name = "zc";
            // 
            // yy
            // 
            resources.ApplyResources(this.yy, "yy");
            // yy starts disabled, with its disabled text color taken from resources. A disabled
            // bar item doesn't raise ItemClick, so 콋 is reached through yy only after yy.Enabled
            // is set to true.
            this.yy.Enabled = false;
            this.yy.Id = 7;
            this.yy.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("yy.ImageOptions.Image")));
            this.yy.ItemAppearance.Disabled.ForeColor = ((System.Drawing.Color)(resources.GetObject("yy.ItemAppearance.Disabled.ForeColor")));
            this.yy.ItemAppearance.Disabled.Options.UseForeColor = true;
            this.yy.Name = "yy";
            this.yy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.콋);
            // 
            // aab
            // 
            resources.ApplyResources(this.aab, "aab");
            this.aab.Id = 8;
            this.aab.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("aab.ImageOptions.Image")));
            // aab is the submenu for zh and zf. Its Enabled state is bound through xy to 설정.표시캡션,
            // and the bar aed also shows it.
            this.aab.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.zh),
            new DevExpress.XtraBars.LinkPersistInfo(this.zf)});
            this.aab.Name = "aab";
            // 
            // zh
            // 
            this.zh.BindableChecked = true;
            resources.ApplyResources(this.zh, "zh");
            this.zh.Checked = true;
            this.zh.GroupIndex = 1;
            this.zh.Id = 9;
            this.zh.Name = "zh";
            // 
            // zf
            // 
            resources.ApplyResources(this.zf, "zf");
            this.zf.GroupIndex = 1;
            this.zf.Id = 10;
            this.zf.Name = "zf";
            // 
            // yd
            // 
            resources.ApplyResources(this.yd, "yd");
            this.yd.Id = 11;
            this.yd.Name = "yd";
            // 
            // aad
            // 
            resources.ApplyResources(this.aad, "aad");
            this.aad.Id = 12;
            this.aad.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("aad.ImageOptions.Image")));
            // aad is a submenu of yx (Id 13), za (Id 36) and yo (Id 41). None of the three has a
            // handler in this method.
            this.aad.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.yx),
            new DevExpress.XtraBars.LinkPersistInfo(this.za),
            new DevExpress.XtraBars.LinkPersistInfo(this.yo)});
            this.aad.Name = "aad";
            // 
            // yx
            // 
            resources.ApplyResources(this.yx, "yx");
            this.yx.Id = 13;
            this.yx.Name = "yx";
            // 
            // za
            // 
            resources.ApplyResources(this.za, "za");
            this.za.Id = 36;
            this.za.Name = "za";
            // 
            // yo
            // 
            resources.ApplyResources(this.yo, "yo");
            this.yo.Id = 41;
            this.yo.Name = "yo";
            // 
            // zr
            // 
            resources.ApplyResources(this.zr, "zr");
            this.zr.Id = 14;
            this.zr.Name = "zr";
            // 
            // zx
            // 
            resources.ApplyResources(this.zx, "zx");
            this.zx.Id = 15;
            // zx holds the list item zs as its only link. zr is another list item that is
            // registered with zt but not linked into any menu here.
            this.zx.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.zs)});
            this.zx.Name = "zx";
            // 
            // zs
            // 
            resources.ApplyResources(this.zs, "zs");
            this.zs.Id = 16;
            this.zs.Name = "zs";
            // 
            // yi
            // 
            resources.ApplyResources(this.yi, "yi");
            this.yi.Id = 17;
            this.yi.Name = "yi";
            // 
            // yj
            // 
            resources.ApplyResources(this.yj, "yj");
            this.yj.Id = 18;
            this.yj.Name = "yj";
            // 
            // yk
            // 
            this.yk.Id = 19;
            this.yk.Name = "yk";
            // 
            // zy
            // 
            resources.ApplyResources(this.zy, "zy");
            this.zy.Id = 22;
            this.zy.Name = "zy";
            // 
            // yh
            // 
            resources.ApplyResources(this.yh, "yh");
            this.yh.Id = 25;
            this.yh.Name = "yh";
            // 
            // zg
            // 
            resources.ApplyResources(this.zg, "zg");
            this.zg.Id = 30;
            this.zg.Name = "zg";
            // 
            // aaa
            // 
            resources.ApplyResources(this.aaa, "aaa");
            this.aaa.Id = 32;
            this.aaa.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("aaa.ImageOptions.Image")));
            // aaa's submenu holds zd and ze, which share GroupIndex 2 as a mutually exclusive
            // pair, with zd checked at start. xy binds aaa's Enabled state and both
            // BindableChecked values to view model paths.
            this.aaa.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.zd),
            new DevExpress.XtraBars.LinkPersistInfo(this.ze)});
            this.aaa.Name = "aaa";
            // 
            // zd
            // 
            this.zd.BindableChecked = true;
            resources.ApplyResources(this.zd, "zd");
            this.zd.Checked = true;
            this.zd.GroupIndex = 2;
            this.zd.Id = 34;
            this.zd.Name = "zd";
            // 
            // ze
            // 
            resources.ApplyResources(this.ze, "ze");
            this.ze.GroupIndex = 2;
            this.ze.Id = 35;
            this.ze.Name = "ze";
            // 
            // yl
            // 
            resources.ApplyResources(this.yl, "yl");
            this.yl.Id = 33;
            this.yl.Name = "yl";
            // 
            // yz
            // 
            resources.ApplyResources(this.yz, "yz");
            this.yz.Id = 37;
            this.yz.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("yz.ImageOptions.Image")));
            this.yz.Name = "yz";
            // yz (Id 37) goes to the ItemClick overload of 켒. The image-only tool strip button adc
            // uses the EventHandler overload of the same name.
            this.yz.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.켒);
            // 
            // ym
            // 
            resources.ApplyResources(this.ym, "ym");
            this.ym.Id = 38;
            this.ym.Name = "ym";
            // 
            // yn
            // 
            resources.ApplyResources(this.yn, "yn");
            this.yn.Id = 39;
            this.yn.Name = "yn";
            // 
            // aae
            // 
            resources.ApplyResources(this.aae, "aae");
            this.aae.Id = 40;
            this.aae.Name = "aae";
            // 
            // yg
            // 
            resources.ApplyResources(this.yg, "yg");
            this.yg.Id = 43;
            this.yg.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("yg.ImageOptions.Image")));
            this.yg.Name = "yg";
            // yg is drawn with caption and glyph and goes to 콗. The tool strip button adj reaches
            // the EventHandler overload of the same name.
            this.yg.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.yg.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.콗);
            // 
            // yw
            // 
            resources.ApplyResources(this.yw, "yw");
            this.yw.Id = 45;
            this.yw.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("yw.ImageOptions.Image")));
            this.yw.Name = "yw";
            // yw's ItemClick goes to one overload of 켱. The tree acr's DoubleClick goes to the
            // EventHandler overload of 켱.
            this.yw.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.켱);
            // 
            // zi
            // 
            resources.ApplyResources(this.zi, "zi");
            // CheckBoxVisibility BeforeText draws an actual check box before the caption instead
            // of showing the checked state as a pressed button. Glyph skinning is turned off for
            // zi's image.
            this.zi.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            this.zi.Id = 48;
            this.zi.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this.zi.Name = "zi";
            // 
            // adv
            // 
            resources.ApplyResources(this.adv, "adv");
            this.adv.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            this.adv.Id = 51;
            this.adv.Name = "adv";
            // adv also shows a check box. Its CheckedChanged, not ItemClick, reaches 켯, so setting
            // Checked from code raises it too.
            this.adv.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.켯);
            // 
            // adz
            // 
            resources.ApplyResources(this.adz, "adz");
            this.adz.Id = 53;
            this.adz.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.adz.Name = "adz";
            // 
            // aek
            // 
            this.aek.Id = 57;
            this.aek.Name = "aek";
            // 
            // afe
            // 
            this.afe.Edit = this.aff;
            resources.ApplyResources(this.afe, "afe");
            this.afe.Id = 60;
            this.afe.Name = "afe";
            // 
            // aff
            // 
            resources.ApplyResources(this.aff, "aff");
            // aff has a single button whose kind comes from resources. The popup can't be resized,
            // has no close button and no shadow, so it closes only through the editor's normal
            // popup handling.
            this.aff.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("aff.Buttons"))))});
            this.aff.Name = "aff";
            this.aff.PopupControl = this.aen;
            this.aff.PopupSizeable = false;
            this.aff.ShowPopupCloseButton = false;
            this.aff.ShowPopupShadow = false;
            // 
            // aen
            // 
            resources.ApplyResources(this.aen, "aen");
            this.aen.Controls.Add(this.aeo);
            this.aen.Name = "aen";
            // 
            // aeo
            // 
            this.aeo.AllowCustomization = false;
            this.aeo.Controls.Add(this.afi);
            this.aeo.Controls.Add(this.aep);
            this.aeo.Controls.Add(this.aeq);
            this.aeo.Controls.Add(this.aer);
            this.aeo.Controls.Add(this.aes);
            this.aeo.Controls.Add(this.aet);
            this.aeo.Controls.Add(this.afb);
            this.aeo.Controls.Add(this.afg);
            this.aeo.Controls.Add(this.afj);
            resources.ApplyResources(this.aeo, "aeo");
            this.aeo.Name = "aeo";
            this.aeo.Root = this.aeu;
            // 
            // afi
            // 
            this.afi.Appearance.Options.UseTextOptions = true;
            this.afi.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.afi.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.afi, "afi");
            this.afi.Name = "afi";
            this.afi.ShowLineShadow = false;
            this.afi.ShowToolTips = false;
            this.afi.StyleController = this.aeo;
            // 
            // aep
            // 
            resources.ApplyResources(this.aep, "aep");
            this.aep.Name = "aep";
            this.aep.Properties.Caption = resources.GetString("aep.Properties.Caption");
            // NullStyle Inactive draws a null or indeterminate state as an unchecked box rather
            // than a grayed one.
            this.aep.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Inactive;
            // aep, aeq and afg share RadioGroupIndex 1, so checking one unchecks the other two.
            // Each has its own CheckStateChanged handler (켷, 켐, 켉). Checking aeq while aep is
            // checked therefore raises the event on both.
            this.aep.Properties.RadioGroupIndex = 1;
            this.aep.StyleController = this.aeo;
            // aep and afg are skipped by the Tab key, while aeq keeps TabStop, so keyboard focus
            // in the popup can land on aeq.
            this.aep.TabStop = false;
            this.aep.CheckStateChanged += new System.EventHandler(this.켷);
            // 
            // aeq
            // 
            resources.ApplyResources(this.aeq, "aeq");
            this.aeq.Name = "aeq";
            this.aeq.Properties.Caption = resources.GetString("aeq.Properties.Caption");
            this.aeq.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Inactive;
            this.aeq.Properties.RadioGroupIndex = 1;
            this.aeq.StyleController = this.aeo;
            this.aeq.CheckStateChanged += new System.EventHandler(this.켐);
            // 
            // aer
            // 
            resources.ApplyResources(this.aer, "aer");
            this.aer.Name = "aer";
            this.aer.StyleController = this.aeo;
            // The two popup buttons aer and afb are wired to 컾 and 컠. No event is wired on the
            // date editors aes, aet and afj here, so changing a date runs no handler of its own.
            this.aer.Click += new System.EventHandler(this.컾);
            // 
            // aes
            // 
            resources.ApplyResources(this.aes, "aes");
            this.aes.Name = "aes";
            this.aes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("aes.Properties.Buttons"))))});
            this.aes.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("aes.Properties.CalendarTimeProperties.Buttons"))))});
            this.aes.StyleController = this.aeo;
            // 
            // aet
            // 
            resources.ApplyResources(this.aet, "aet");
            this.aet.Name = "aet";
            this.aet.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("aet.Properties.Buttons"))))});
            this.aet.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("aet.Properties.CalendarTimeProperties.Buttons"))))});
            this.aet.StyleController = this.aeo;
            // 
            // afb
            // 
            resources.ApplyResources(this.afb, "afb");
            this.afb.Name = "afb";
            this.afb.StyleController = this.aeo;
            this.afb.Click += new System.EventHandler(this.컠);
            // 
            // afg
            // 
            resources.ApplyResources(this.afg, "afg");
            this.afg.Name = "afg";
            this.afg.Properties.Caption = resources.GetString("afg.Properties.Caption");
            this.afg.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Inactive;
            this.afg.Properties.RadioGroupIndex = 1;
            this.afg.StyleController = this.aeo;
            this.afg.TabStop = false;
            this.afg.CheckStateChanged += new System.EventHandler(this.켉);
            // 
            // afj
            // 
            resources.ApplyResources(this.afj, "afj");
            this.afj.Name = "afj";
            this.afj.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("afj.Properties.Buttons"))))});
            this.afj.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("afj.Properties.CalendarTimeProperties.Buttons"))))});
            this.afj.StyleController = this.aeo;
            // 
            // aeu
            // 
            this.aeu.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.aeu.GroupBordersVisible = false;
            this.aeu.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.aev,
            this.aew,
            this.aey,
            this.afc,
            this.afd,
            this.aez,
            this.aex,
            this.afh,
            this.afk,
            this.afl,
            this.afm});
            this.aeu.Location = new System.Drawing.Point(0, 0);
            this.aeu.Name = "Root";
            this.aeu.Size = new System.Drawing.Size(327, 134);
            this.aeu.TextVisible = false;
            // 
            // aev
            // 
            this.aev.Control = this.aer;
            this.aev.Location = new System.Drawing.Point(268, 88);
            this.aev.Name = "aev";
            this.aev.Size = new System.Drawing.Size(39, 26);
            this.aev.TextSize = new System.Drawing.Size(0, 0);
            this.aev.TextVisible = false;
            // 
            // aew
            // 
            this.aew.Control = this.aeq;
            this.aew.Location = new System.Drawing.Point(0, 0);
            this.aew.Name = "aew";
            this.aew.Size = new System.Drawing.Size(307, 23);
            this.aew.TextSize = new System.Drawing.Size(0, 0);
            this.aew.TextVisible = false;
            // 
            // aey
            // 
            this.aey.Control = this.aes;
            // ShowInCustomizationForm false keeps this item out of the layout customization list.
            // Its text is hidden with a zero text size, so only the date editor shows.
            this.aey.Location = new System.Drawing.Point(205, 47);
            this.aey.Name = "aey";
            this.aey.ShowInCustomizationForm = false;
            this.aey.Size = new System.Drawing.Size(102, 24);
            resources.ApplyResources(this.aey, "aey");
            this.aey.TextSize = new System.Drawing.Size(0, 0);
            this.aey.TextVisible = false;
            // 
            // afc
            // 
            this.afc.Control = this.afb;
            this.afc.Location = new System.Drawing.Point(228, 88);
            this.afc.Name = "afc";
            this.afc.Size = new System.Drawing.Size(40, 26);
            this.afc.TextSize = new System.Drawing.Size(0, 0);
            this.afc.TextVisible = false;
            // 
            // afd
            // 
            this.afd.AllowHotTrack = false;
            this.afd.Location = new System.Drawing.Point(0, 88);
            this.afd.Name = "afd";
            this.afd.Size = new System.Drawing.Size(228, 26);
            this.afd.TextSize = new System.Drawing.Size(0, 0);
            // 
            // aez
            // 
            this.aez.Control = this.aet;
            this.aez.Location = new System.Drawing.Point(86, 23);
            this.aez.Name = "aez";
            this.aez.Size = new System.Drawing.Size(221, 24);
            resources.ApplyResources(this.aez, "aez");
            this.aez.TextSize = new System.Drawing.Size(0, 0);
            this.aez.TextVisible = false;
            // 
            // aex
            // 
            this.aex.Control = this.aep;
            this.aex.Location = new System.Drawing.Point(0, 23);
            this.aex.Name = "aex";
            this.aex.Size = new System.Drawing.Size(86, 24);
            this.aex.TextSize = new System.Drawing.Size(0, 0);
            this.aex.TextVisible = false;
            // 
            // afh
            // 
            this.afh.Control = this.afg;
            resources.ApplyResources(this.afh, "afh");
            this.afh.Location = new System.Drawing.Point(0, 47);
            this.afh.Name = "afh";
            this.afh.Size = new System.Drawing.Size(86, 24);
            this.afh.TextSize = new System.Drawing.Size(0, 0);
            this.afh.TextVisible = false;
            // 
            // afk
            // 
            this.afk.Control = this.afj;
            resources.ApplyResources(this.afk, "afk");
            this.afk.Location = new System.Drawing.Point(86, 47);
            this.afk.Name = "afk";
            this.afk.Size = new System.Drawing.Size(102, 24);
            this.afk.TextSize = new System.Drawing.Size(0, 0);
            this.afk.TextVisible = false;
            // 
            // afl
            // 
            this.afl.Control = this.afi;
            this.afl.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.afl.Location = new System.Drawing.Point(188, 47);
            this.afl.MinSize = new System.Drawing.Size(8, 18);
            this.afl.Name = "afl";
            this.afl.Size = new System.Drawing.Size(17, 24);
            // With custom size constraints, the label cell may shrink to its 8×18 MinSize while
            // starting at 17×24. TrimClientAreaToControl false lets the cell keep its full area
            // around the centered label.
            this.afl.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.afl.TextSize = new System.Drawing.Size(0, 0);
            this.afl.TextVisible = false;
            this.afl.TrimClientAreaToControl = false;
            // 
            // afm
            // 
            this.afm.AllowHotTrack = false;
            this.afm.Location = new System.Drawing.Point(0, 71);
            this.afm.Name = "afm";
            this.afm.Size = new System.Drawing.Size(307, 17);
            this.afm.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ady
            // 
            resources.ApplyResources(this.ady, "ady");
            // Each date repository item gets one drop-down button and one calendar-time button,
            // with their kinds taken from resources. These repository items belong to zt.
            this.ady.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ady.Buttons"))))});
            this.ady.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ady.CalendarTimeProperties.Buttons"))))});
            this.ady.Name = "ady";
            // 
            // ael
            // 
            resources.ApplyResources(this.ael, "ael");
            this.ael.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ael.Buttons"))))});
            this.ael.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ael.CalendarTimeProperties.Buttons"))))});
            this.ael.Name = "ael";
            // 
            // aem
            // 
            resources.ApplyResources(this.aem, "aem");
            this.aem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("aem.Buttons"))))});
            this.aem.Name = "aem";
            // 
            // abj
            // 
            this.abj.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.abj.Name = "abj";
            this.abj.OptionsCustomization.AllowSort = false;
            this.abj.OptionsFind.ShowClearButton = false;
            this.abj.OptionsHint.ShowFooterHints = false;
            this.abj.OptionsMenu.EnableColumnMenu = false;
            this.abj.OptionsMenu.EnableFooterMenu = false;
            this.abj.OptionsPrint.PrintFooter = false;
            this.abj.OptionsPrint.PrintGroupFooter = false;
            this.abj.OptionsPrint.PrintHorzLines = false;
            this.abj.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.abj.OptionsView.ShowColumnHeaders = false;
            this.abj.OptionsView.ShowGroupPanel = false;
            this.abj.OptionsView.ShowIndicator = false;
            this.abj.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.컰);
            // 
            // abr
            // 
            this.abr.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.abr.GroupBordersVisible = false;
            this.abr.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.acc,
            this.acb,
            this.abu});
            this.abr.Location = new System.Drawing.Point(0, 0);
            this.abr.Name = "abr";
            this.abr.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.abr.Size = new System.Drawing.Size(337, 712);
            this.abr.TextLocation = DevExpress.Utils.Locations.Default;
            this.abr.TextVisible = false;
            // 
            // acc
            // 
            this.acc.Control = this.act;
            this.acc.Location = new System.Drawing.Point(0, 26);
            this.acc.Name = "acc";
            this.acc.Size = new System.Drawing.Size(333, 682);
            this.acc.TextSize = new System.Drawing.Size(0, 0);
            this.acc.TextVisible = false;
            // 
            // acb
            // 
            this.acb.Control = this.acw;
            // FillControlToClientArea false and MiddleLeft alignment keep acw at its own height
            // inside the 305×26 cell instead of stretching it. ShowInCustomizationForm false hides
            // the cell from the customization list.
            this.acb.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.acb.FillControlToClientArea = false;
            this.acb.Location = new System.Drawing.Point(0, 0);
            this.acb.Name = "acb";
            this.acb.ShowInCustomizationForm = false;
            this.acb.Size = new System.Drawing.Size(305, 26);
            this.acb.TextSize = new System.Drawing.Size(0, 0);
            this.acb.TextVisible = false;
            this.acb.TrimClientAreaToControl = false;
            // 
            // abu
            // 
            this.abu.Control = this.aao;
            this.abu.FillControlToClientArea = false;
            this.abu.Location = new System.Drawing.Point(305, 0);
            this.abu.MinSize = new System.Drawing.Size(28, 26);
            this.abu.Name = "abu";
            this.abu.ShowInCustomizationForm = false;
            this.abu.Size = new System.Drawing.Size(28, 26);
            // Custom size constraints with MinSize equal to Size pin the button cell at 28×26, so
            // extra width goes to the tree and editor cells.
            this.abu.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.abu.TextSize = new System.Drawing.Size(0, 0);
            this.abu.TextVisible = false;
            this.abu.TrimClientAreaToControl = false;
            // 
            // acf
            // 
            this.acf.Controls.Add(this.abn);
            resources.ApplyResources(this.acf, "acf");
            this.acf.Name = "acf";
            // 
            // abn
            // 
            this.abn.Controls.Add(this.abl);
            resources.ApplyResources(this.abn, "abn");
            this.abn.Name = "abn";
            this.abn.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(603, 447, 450, 400);
            this.abn.Root = this.abp;
            // 
            // abl
            // 
            this.abl.AllowCustomization = false;
            this.abl.Controls.Add(this.aam);
            this.abl.Controls.Add(this.acr);
            this.abl.Controls.Add(this.aal);
            resources.ApplyResources(this.abl, "abl");
            this.abl.Name = "abl";
            this.abl.Root = this.abs;
            // 
            // aam
            // 
            this.aam.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("aam.ImageOptions.Image")));
            this.aam.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            resources.ApplyResources(this.aam, "aam");
            this.aam.Name = "aam";
            this.aam.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.aam.StyleController = this.abl;
            // aam's Click reaches 켞. Unlike aao on the first page, it keeps TabStop, so the Tab
            // key can focus it.
            this.aam.Click += new System.EventHandler(this.켞);
            // 
            // acr
            // 
            this.acr.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.acl,
            this.acm,
            this.acn});
            resources.ApplyResources(this.acr, "acr");
            this.acr.Name = "acr";
            this.acr.OptionsBehavior.ReadOnly = true;
            this.acr.OptionsCustomization.AllowFilter = false;
            this.acr.OptionsView.ShowColumns = false;
            this.acr.DoubleClick += new System.EventHandler(this.켱);
            this.acr.MouseUp += new System.Windows.Forms.MouseEventHandler(this.컰);
            // 
            // acl
            // 
            resources.ApplyResources(this.acl, "acl");
            this.acl.FieldName = "TNVLContainer";
            this.acl.Name = "acl";
            this.acl.OptionsColumn.AllowEdit = false;
            this.acl.OptionsColumn.ReadOnly = true;
            // 
            // acm
            // 
            resources.ApplyResources(this.acm, "acm");
            this.acm.FieldName = "TNVLTag";
            this.acm.Name = "acm";
            // 
            // acn
            // 
            resources.ApplyResources(this.acn, "acn");
            this.acn.FieldName = "TNVLValue";
            this.acn.Name = "acn";
            // 
            // aal
            // 
            resources.ApplyResources(this.aal, "aal");
            this.aal.MenuManager = this.zt;
            this.aal.Name = "aal";
            this.aal.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("aal.Properties.Appearance.ForeColor")));
            this.aal.Properties.Appearance.Options.UseForeColor = true;
            this.aal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("aal.Properties.Buttons"))), resources.GetString("aal.Properties.Buttons1"), ((int)(resources.GetObject("aal.Properties.Buttons2"))), ((bool)(resources.GetObject("aal.Properties.Buttons3"))), ((bool)(resources.GetObject("aal.Properties.Buttons4"))), ((bool)(resources.GetObject("aal.Properties.Buttons5"))), editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, resources.GetString("aal.Properties.Buttons6"), resources.GetObject("aal.Properties.Buttons7"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("aal.Properties.Buttons8"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("aal.Properties.Buttons9"))))});
            this.aal.Properties.NullText = resources.GetString("aal.Properties.NullText");
            this.aal.Properties.NullValuePrompt = resources.GetString("aal.Properties.NullValuePrompt");
            this.aal.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("aal.Properties.NullValuePromptShowForEmptyValue")));
            // StartsWith filtering keeps only rows whose text begins with what was typed. For
            // example, typing "AB" keeps "ABC" and drops "XAB". aal has no EditValueChanged
            // handler, and its popup clicks arrive through abg.RowCellClick at 콋.
            this.aal.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
            this.aal.Properties.ShowClearButton = false;
            this.aal.Properties.ShowFooter = false;
            this.aal.Properties.ShowPopupShadow = false;
            this.aal.Properties.View = this.abg;
            this.aal.StyleController = this.abl;
            // 
            // abg
            // 
            this.abg.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.abg.Name = "abg";
            this.abg.OptionsCustomization.AllowSort = false;
            this.abg.OptionsFind.ShowClearButton = false;
            this.abg.OptionsHint.ShowFooterHints = false;
            this.abg.OptionsMenu.EnableColumnMenu = false;
            this.abg.OptionsMenu.EnableFooterMenu = false;
            this.abg.OptionsPrint.PrintFooter = false;
            this.abg.OptionsPrint.PrintGroupFooter = false;
            this.abg.OptionsPrint.PrintHorzLines = false;
            this.abg.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.abg.OptionsView.ShowColumnHeaders = false;
            this.abg.OptionsView.ShowGroupPanel = false;
            this.abg.OptionsView.ShowIndicator = false;
            this.abg.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.콋);
            // 
            // abs
            // 
            this.abs.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.abs.GroupBordersVisible = false;
            this.abs.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.abz,
            this.abw,
            this.aby});
            this.abs.Location = new System.Drawing.Point(0, 0);
            // abs has zero padding, so its items must sum to its size exactly: 305 + 28 = 333 wide
            // and 26 + 682 = 708 high. abr and abq instead add 2 px of padding to reach 337×712.
            this.abs.Name = "Root";
            this.abs.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.abs.Size = new System.Drawing.Size(333, 708);
            this.abs.TextVisible = false;
            // 
            // abz
            // 
            this.abz.Control = this.aal;
            this.abz.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.abz.FillControlToClientArea = false;
            this.abz.Location = new System.Drawing.Point(0, 0);
            this.abz.Name = "abz";
            this.abz.ShowInCustomizationForm = false;
            this.abz.Size = new System.Drawing.Size(305, 26);
            this.abz.TextSize = new System.Drawing.Size(0, 0);
            this.abz.TextVisible = false;
            this.abz.TrimClientAreaToControl = false;
            // 
            // abw
            // 
            this.abw.Control = this.acr;
            this.abw.Location = new System.Drawing.Point(0, 26);
            this.abw.Name = "abw";
            this.abw.Size = new System.Drawing.Size(333, 682);
            this.abw.TextSize = new System.Drawing.Size(0, 0);
            this.abw.TextVisible = false;
            // 
            // aby
            // 
            this.aby.Control = this.aam;
            this.aby.Location = new System.Drawing.Point(305, 0);
            this.aby.MinSize = new System.Drawing.Size(28, 26);
            this.aby.Name = "aby";
            this.aby.Size = new System.Drawing.Size(28, 26);
            this.aby.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.aby.TextSize = new System.Drawing.Size(0, 0);
            this.aby.TextVisible = false;
            // 
            // abp
            // 
            this.abp.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.abp.GroupBordersVisible = false;
            this.abp.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.abv});
            this.abp.Location = new System.Drawing.Point(0, 0);
            this.abp.Name = "Root";
            this.abp.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.abp.Size = new System.Drawing.Size(337, 712);
            // 
            // abv
            // 
            this.abv.Control = this.abl;
            this.abv.Location = new System.Drawing.Point(0, 0);
            this.abv.Name = "abv";
            this.abv.Size = new System.Drawing.Size(337, 712);
            this.abv.TextSize = new System.Drawing.Size(0, 0);
            this.abv.TextVisible = false;
            // 
            // ach
            // 
            this.ach.Controls.Add(this.abm);
            resources.ApplyResources(this.ach, "ach");
            this.ach.Name = "ach";
            // 
            // abm
            // 
            this.abm.AllowCustomization = false;
            this.abm.Controls.Add(this.aan);
            this.abm.Controls.Add(this.acs);
            this.abm.Controls.Add(this.acv);
            resources.ApplyResources(this.abm, "abm");
            this.abm.Name = "abm";
            this.abm.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(803, 447, 450, 400);
            this.abm.Root = this.abq;
            // 
            // aan
            // 
            this.aan.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("aan.ImageOptions.Image")));
            this.aan.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            resources.ApplyResources(this.aan, "aan");
            this.aan.Name = "aan";
            this.aan.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.aan.StyleController = this.abm;
            this.aan.Click += new System.EventHandler(this.컣);
            // 
            // acs
            // 
            this.acs.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(resources.GetObject("acs.Appearance.FocusedCell.BackColor")));
            this.acs.Appearance.FocusedCell.Options.UseBackColor = true;
            this.acs.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.aco,
            this.acp,
            this.acq});
            resources.ApplyResources(this.acs, "acs");
            this.acs.Name = "acs";
            this.acs.OptionsBehavior.Editable = false;
            this.acs.OptionsBehavior.ReadOnly = true;
            this.acs.OptionsFilter.AllowFilterEditor = false;
            this.acs.OptionsView.ShowColumns = false;
            // Both virtual-tree events of acs go to 콅 overloads, while act's go to 컰 overloads.
            // The two trees therefore get nodes and cell texts from different methods even though
            // their columns share field names.
            this.acs.VirtualTreeGetChildNodes += new DevExpress.XtraTreeList.VirtualTreeGetChildNodesEventHandler(this.콅);
            this.acs.VirtualTreeGetCellValue += new DevExpress.XtraTreeList.VirtualTreeGetCellValueEventHandler(this.콅);
            this.acs.DoubleClick += new System.EventHandler(this.켤);
            // 
            // aco
            // 
            resources.ApplyResources(this.aco, "aco");
            this.aco.FieldName = "TNVLContainer";
            this.aco.Name = "aco";
            // 
            // acp
            // 
            resources.ApplyResources(this.acp, "acp");
            this.acp.FieldName = "TNVLTag";
            this.acp.Name = "acp";
            // 
            // acq
            // 
            resources.ApplyResources(this.acq, "acq");
            this.acq.FieldName = "TNVLValue";
            this.acq.Name = "acq";
            // 
            // acv
            // 
            resources.ApplyResources(this.acv, "acv");
            this.acv.MenuManager = this.zt;
            this.acv.Name = "acv";
            this.acv.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("acv.Properties.Appearance.ForeColor")));
            this.acv.Properties.Appearance.Options.UseForeColor = true;
            this.acv.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("acv.Properties.Buttons"))), resources.GetString("acv.Properties.Buttons1"), ((int)(resources.GetObject("acv.Properties.Buttons2"))), ((bool)(resources.GetObject("acv.Properties.Buttons3"))), ((bool)(resources.GetObject("acv.Properties.Buttons4"))), ((bool)(resources.GetObject("acv.Properties.Buttons5"))), editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, resources.GetString("acv.Properties.Buttons6"), resources.GetObject("acv.Properties.Buttons7"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("acv.Properties.Buttons8"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("acv.Properties.Buttons9"))))});
            this.acv.Properties.NullText = resources.GetString("acv.Properties.NullText");
            this.acv.Properties.NullValuePrompt = resources.GetString("acv.Properties.NullValuePrompt");
            this.acv.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("acv.Properties.NullValuePromptShowForEmptyValue")));
            this.acv.Properties.ShowFooter = false;
            this.acv.Properties.ShowPopupShadow = false;
            this.acv.Properties.View = this.abi;
            this.acv.StyleController = this.abm;
            // 
            // abi
            // 
            this.abi.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.abi.Name = "abi";
            this.abi.OptionsCustomization.AllowSort = false;
            this.abi.OptionsFind.ShowClearButton = false;
            this.abi.OptionsHint.ShowFooterHints = false;
            this.abi.OptionsMenu.EnableColumnMenu = false;
            this.abi.OptionsMenu.EnableFooterMenu = false;
            this.abi.OptionsPrint.PrintFooter = false;
            this.abi.OptionsPrint.PrintGroupFooter = false;
            this.abi.OptionsPrint.PrintHorzLines = false;
            this.abi.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.abi.OptionsView.ShowColumnHeaders = false;
            this.abi.OptionsView.ShowGroupPanel = false;
            this.abi.OptionsView.ShowIndicator = false;
            this.abi.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.콅);
            // 
            // abq
            // 
            this.abq.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.abq.GroupBordersVisible = false;
            this.abq.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.abt,
            this.aca,
            this.abx});
            this.abq.Location = new System.Drawing.Point(0, 0);
            this.abq.Name = "Root";
            this.abq.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.abq.Size = new System.Drawing.Size(337, 712);
            this.abq.TextVisible = false;
            // 
            // abt
            // 
            this.abt.Control = this.acs;
            this.abt.Location = new System.Drawing.Point(0, 26);
            this.abt.Name = "abt";
            this.abt.Size = new System.Drawing.Size(333, 682);
            this.abt.TextSize = new System.Drawing.Size(0, 0);
            this.abt.TextVisible = false;
            // 
            // aca
            // 
            this.aca.Control = this.acv;
            this.aca.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.aca.FillControlToClientArea = false;
            this.aca.Location = new System.Drawing.Point(0, 0);
            this.aca.Name = "aca";
            this.aca.ShowInCustomizationForm = false;
            this.aca.Size = new System.Drawing.Size(305, 26);
            this.aca.TextSize = new System.Drawing.Size(0, 0);
            this.aca.TextVisible = false;
            this.aca.TrimClientAreaToControl = false;
            // 
            // abx
            // 
            this.abx.Control = this.aan;
            this.abx.Location = new System.Drawing.Point(305, 0);
            this.abx.MinSize = new System.Drawing.Size(28, 26);
            this.abx.Name = "abx";
            this.abx.Size = new System.Drawing.Size(28, 26);
            this.abx.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.abx.TextSize = new System.Drawing.Size(0, 0);
            this.abx.TextVisible = false;
            // 
            // acz
            // 
            resources.ApplyResources(this.acz, "acz");
            this.acz.BackColor = System.Drawing.SystemColors.ControlLight;
            this.acz.Name = "acz";
            // 
            // acz.Panel1
            // 
            this.acz.Panel1.Controls.Add(this.abf);
            this.acz.Panel1.Controls.Add(this.adb);
            this.acz.Panel1.Controls.Add(this.afp);
            // 
            // acz.Panel2
            // 
            this.acz.Panel2.Controls.Add(this.aen);
            this.acz.Panel2.Controls.Add(this.abe);
            this.acz.Panel2.Controls.Add(this.ada);
            this.acz.Panel2.Controls.Add(this.aea);
            // 
            // abf
            // 
            resources.ApplyResources(this.abf, "abf");
            this.abf.EmbeddedNavigator.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("abf.EmbeddedNavigator.Margin")));
            // abk is both the MainView and the only view in ViewCollection. aak is registered in
            // the grid's RepositoryItems, which column aaw needs in order to use it as ColumnEdit.
            this.abf.MainView = this.abk;
            this.abf.Name = "abf";
            this.abf.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.aak});
            this.abf.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.abk});
            // DataSourceChanged takes a plain EventHandler, so it reaches the EventHandler
            // overload of 컢. abk.RowCellClick and yt.ItemClick reach the other overloads of that
            // name.
            this.abf.DataSourceChanged += new System.EventHandler(this.컢);
            // 
            // abk
            // 
            this.abk.Appearance.ViewCaption.BackColor = ((System.Drawing.Color)(resources.GetObject("abk.Appearance.ViewCaption.BackColor")));
            this.abk.Appearance.ViewCaption.BackColor2 = ((System.Drawing.Color)(resources.GetObject("abk.Appearance.ViewCaption.BackColor2")));
            this.abk.Appearance.ViewCaption.BorderColor = ((System.Drawing.Color)(resources.GetObject("abk.Appearance.ViewCaption.BorderColor")));
            this.abk.Appearance.ViewCaption.Font = ((System.Drawing.Font)(resources.GetObject("abk.Appearance.ViewCaption.Font")));
            this.abk.Appearance.ViewCaption.ForeColor = ((System.Drawing.Color)(resources.GetObject("abk.Appearance.ViewCaption.ForeColor")));
            this.abk.Appearance.ViewCaption.Options.UseBackColor = true;
            this.abk.Appearance.ViewCaption.Options.UseBorderColor = true;
            this.abk.Appearance.ViewCaption.Options.UseFont = true;
            this.abk.Appearance.ViewCaption.Options.UseForeColor = true;
            // The grid has 15 columns. Eleven get a FieldName (IsActive, Division, ItemCode,
            // ItemName, Spec, RSRC, CompareItemType, Label, NodeCode, TNVLContainer, PlantGroup),
            // and aav, aaw, abc and aba get none in this code.
            this.abk.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.aav,
            this.aas,
            this.aaw,
            this.aaz,
            this.abd,
            this.aau,
            this.abb,
            this.adu,
            this.aat,
            this.adx,
            this.aay,
            this.abc,
            this.aba,
            this.aar,
            this.aax});
            this.abk.GridControl = this.abf;
            // A 30 px indicator leaves room for whatever the CustomDrawRowIndicator handler, an
            // overload of 컰, paints in each row header.
            this.abk.IndicatorWidth = 30;
            this.abk.Name = "abk";
            this.abk.OptionsBehavior.AlignGroupSummaryInGroupRow = DevExpress.Utils.DefaultBoolean.False;
            // Rows can't be added or deleted through the view, and MultiSelect allows more than
            // one row to be selected. ColumnAutoWidth false keeps each column at its own width,
            // and a horizontal scroll bar appears once their sum exceeds the grid.
            this.abk.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.abk.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.abk.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.False;
            this.abk.OptionsMenu.EnableFooterMenu = false;
            this.abk.OptionsMenu.EnableGroupPanelMenu = false;
            this.abk.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.abk.OptionsSelection.MultiSelect = true;
            this.abk.OptionsView.ColumnAutoWidth = false;
            this.abk.OptionsView.ShowGroupPanel = false;
            this.abk.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.True;
            this.abk.ViewCaptionHeight = 30;
            this.abk.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.컢);
            this.abk.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.컰);
            this.abk.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.컰);
            // All 15 columns set OptionsFilter.AllowFilter false, which hides the header filter
            // buttons. Filter changes still raise ColumnFilterChanged into 켁 when the filter is
            // set by other means. EndSorting goes to 켰, and LostFocus to the EventHandler overload
            // of 켍.
            this.abk.EndSorting += new System.EventHandler(this.켰);
            this.abk.ColumnFilterChanged += new System.EventHandler(this.켁);
            this.abk.LostFocus += new System.EventHandler(this.켍);
            // 
            // aav
            // 
            this.aav.Name = "aav";
            this.aav.OptionsFilter.AllowFilter = false;
            resources.ApplyResources(this.aav, "aav");
            // 
            // aas
            // 
            this.aas.AppearanceHeader.Options.UseTextOptions = true;
            this.aas.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.aas, "aas");
            this.aas.FieldName = "IsActive";
            this.aas.Name = "aas";
            this.aas.OptionsFilter.AllowFilter = false;
            // 
            // aaw
            // 
            this.aaw.AppearanceCell.Options.UseTextOptions = true;
            this.aaw.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.aaw.AppearanceHeader.Options.UseTextOptions = true;
            this.aaw.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.aaw, "aaw");
            // aaw displays its cell through the hyperlink editor aak. It is one of the three
            // columns (with aav and aas) that don't set AllowEdit false.
            this.aaw.ColumnEdit = this.aak;
            this.aaw.Name = "aaw";
            this.aaw.OptionsFilter.AllowFilter = false;
            // 
            // aak
            // 
            resources.ApplyResources(this.aak, "aak");
            this.aak.Name = "aak";
            // SingleClick makes one click on the link activate it. The editor's Click reaches the
            // EventHandler overload of 콋.
            this.aak.SingleClick = true;
            this.aak.Click += new System.EventHandler(this.콋);
            // 
            // aaz
            // 
            this.aaz.AppearanceHeader.Options.UseTextOptions = true;
            this.aaz.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.aaz, "aaz");
            this.aaz.FieldName = "Division";
            this.aaz.Name = "aaz";
            // From aaz through aax, each bound column is centered and has AllowEdit false. All of
            // them except aar are also ReadOnly, so their values can't be changed through the
            // grid.
            this.aaz.OptionsColumn.AllowEdit = false;
            this.aaz.OptionsColumn.ReadOnly = true;
            this.aaz.OptionsFilter.AllowFilter = false;
            // 
            // abd
            // 
            this.abd.AppearanceCell.Options.UseTextOptions = true;
            this.abd.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.abd.AppearanceHeader.Options.UseTextOptions = true;
            this.abd.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.abd, "abd");
            this.abd.FieldName = "ItemCode";
            this.abd.Name = "abd";
            this.abd.OptionsColumn.AllowEdit = false;
            this.abd.OptionsColumn.ReadOnly = true;
            this.abd.OptionsFilter.AllowFilter = false;
            // 
            // aau
            // 
            this.aau.AppearanceCell.Options.UseTextOptions = true;
            this.aau.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.aau.AppearanceHeader.Options.UseTextOptions = true;
            this.aau.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.aau, "aau");
            this.aau.FieldName = "ItemName";
            this.aau.Name = "aau";
            this.aau.OptionsColumn.AllowEdit = false;
            this.aau.OptionsColumn.ReadOnly = true;
            this.aau.OptionsFilter.AllowFilter = false;
            // 
            // abb
            // 
            this.abb.AppearanceCell.Options.UseTextOptions = true;
            this.abb.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.abb.AppearanceHeader.Options.UseTextOptions = true;
            this.abb.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.abb, "abb");
            this.abb.FieldName = "Spec";
            this.abb.Name = "abb";
            this.abb.OptionsColumn.AllowEdit = false;
            this.abb.OptionsColumn.ReadOnly = true;
            this.abb.OptionsFilter.AllowFilter = false;
            // 
            // adu
            // 
            this.adu.AppearanceCell.Options.UseTextOptions = true;
            this.adu.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.adu.AppearanceHeader.Options.UseTextOptions = true;
            this.adu.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.adu, "adu");
            this.adu.FieldName = "RSRC";
            this.adu.Name = "adu";
            this.adu.OptionsColumn.AllowEdit = false;
            this.adu.OptionsColumn.ReadOnly = true;
            this.adu.OptionsFilter.AllowFilter = false;
            // 
            // aat
            // 
            this.aat.AppearanceCell.Options.UseTextOptions = true;
            this.aat.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.aat.AppearanceHeader.Options.UseTextOptions = true;
            this.aat.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.aat, "aat");
            this.aat.FieldName = "CompareItemType";
            this.aat.Name = "aat";
            this.aat.OptionsColumn.AllowEdit = false;
            this.aat.OptionsColumn.ReadOnly = true;
            this.aat.OptionsFilter.AllowFilter = false;
            // 
            // adx
            // 
            this.adx.AppearanceCell.Options.UseTextOptions = true;
            this.adx.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.adx.AppearanceHeader.Options.UseTextOptions = true;
            this.adx.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.adx, "adx");
            this.adx.FieldName = "Label";
            this.adx.Name = "adx";
            this.adx.OptionsColumn.AllowEdit = false;
            this.adx.OptionsColumn.ReadOnly = true;
            this.adx.OptionsFilter.AllowFilter = false;
            // 
            // aay
            // 
            this.aay.AppearanceCell.Options.UseTextOptions = true;
            this.aay.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.aay.AppearanceHeader.Options.UseTextOptions = true;
            this.aay.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.aay, "aay");
            this.aay.FieldName = "NodeCode";
            this.aay.Name = "aay";
            this.aay.OptionsColumn.AllowEdit = false;
            this.aay.OptionsColumn.ReadOnly = true;
            this.aay.OptionsFilter.AllowFilter = false;
            // 
            // abc
            // 
            resources.ApplyResources(this.abc, "abc");
            // abc and aba have no FieldName and no centering, only AllowEdit false. Their caption,
            // width and visibility come from resources alone.
            this.abc.Name = "abc";
            this.abc.OptionsColumn.AllowEdit = false;
            this.abc.OptionsFilter.AllowFilter = false;
            // 
            // aba
            // 
            resources.ApplyResources(this.aba, "aba");
            this.aba.Name = "aba";
            this.aba.OptionsColumn.AllowEdit = false;
            this.aba.OptionsFilter.AllowFilter = false;
            // 
            // aar
            // 
            this.aar.AppearanceCell.Options.UseTextOptions = true;
            this.aar.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.aar.AppearanceHeader.Options.UseTextOptions = true;
            this.aar.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.aar, "aar");
            // aar binds the same TNVLContainer field that the three trees show.
            this.aar.FieldName = "TNVLContainer";
            this.aar.Name = "aar";
            this.aar.OptionsColumn.AllowEdit = false;
            this.aar.OptionsFilter.AllowFilter = false;
            // 
            // aax
            // 
            this.aax.AppearanceCell.Options.UseTextOptions = true;
            this.aax.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.aax.AppearanceHeader.Options.UseTextOptions = true;
            this.aax.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.aax, "aax");
            this.aax.FieldName = "PlantGroup";
            this.aax.Name = "aax";
            this.aax.OptionsColumn.AllowEdit = false;
            this.aax.OptionsColumn.ReadOnly = true;
            this.aax.OptionsFilter.AllowFilter = false;
            // 
            // adb
            // 
            resources.ApplyResources(this.adb, "adb");
            // A zero grip margin and 20×20 image scaling size the items. Flow layout wraps buttons
            // onto a new row when Panel1 is too narrow, instead of moving them into an overflow
            // menu.
            this.adb.GripMargin = new System.Windows.Forms.Padding(0);
            this.adb.ImageScalingSize = new System.Drawing.Size(20, 20);
            // Of the 15 items, four are separators (adq, ado, adr, adp). Nine buttons show text
            // only, and adi and adc show their image only.
            this.adb.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.adg,
            this.adh,
            this.adq,
            this.ade,
            this.adf,
            this.ado,
            this.adm,
            this.adl,
            this.adj,
            this.adk,
            this.adr,
            this.adn,
            this.adp,
            this.adi,
            this.adc});
            this.adb.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.adb.Name = "adb";
            // 
            // adg
            // 
            this.adg.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.adg, "adg");
            this.adg.Name = "adg";
            // adg goes to the method 켶. That is a member of this form, separate from the type 컰.켶
            // used for acw and acv.
            this.adg.Click += new System.EventHandler(this.켶);
            // 
            // adh
            // 
            this.adh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.adh, "adh");
            this.adh.Name = "adh";
            this.adh.Click += new System.EventHandler(this.컽);
            // 
            // adq
            // 
            this.adq.Name = "adq";
            resources.ApplyResources(this.adq, "adq");
            // 
            // ade
            // 
            this.ade.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.ade, "ade");
            this.ade.Name = "ade";
            this.ade.Click += new System.EventHandler(this.켌);
            // 
            // adf
            // 
            this.adf.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.adf, "adf");
            this.adf.Name = "adf";
            this.adf.Click += new System.EventHandler(this.켣);
            // 
            // ado
            // 
            this.ado.Name = "ado";
            resources.ApplyResources(this.ado, "ado");
            // 
            // adm
            // 
            this.adm.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.adm, "adm");
            this.adm.Name = "adm";
            // adm and adk both subscribe Click with the same EventHandler type, so they land in
            // the very same 콐 method, with sender set to the button that was clicked.
            this.adm.Click += new System.EventHandler(this.콐);
            // 
            // adl
            // 
            this.adl.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.adl, "adl");
            this.adl.Name = "adl";
            this.adl.Click += new System.EventHandler(this.콕);
            // 
            // adj
            // 
            this.adj.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.adj, "adj");
            this.adj.Name = "adj";
            this.adj.Click += new System.EventHandler(this.콗);
            // 
            // adk
            // 
            this.adk.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.adk, "adk");
            this.adk.Name = "adk";
            this.adk.Click += new System.EventHandler(this.콐);
            // 
            // adr
            // 
            this.adr.Name = "adr";
            resources.ApplyResources(this.adr, "adr");
            // 
            // adn
            // 
            this.adn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.adn, "adn");
            this.adn.Name = "adn";
            // adn goes to 컮 and adi to 컪. Neither name is subscribed anywhere else in this method.
            this.adn.Click += new System.EventHandler(this.컮);
            // 
            // adp
            // 
            this.adp.Name = "adp";
            resources.ApplyResources(this.adp, "adp");
            // 
            // adi
            // 
            this.adi.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.adi, "adi");
            this.adi.Name = "adi";
            this.adi.Click += new System.EventHandler(this.컪);
            // 
            // adc
            // 
            this.adc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.adc, "adc");
            this.adc.Name = "adc";
            this.adc.Click += new System.EventHandler(this.켒);
            // 
            // abe
            // 
            resources.ApplyResources(this.abe, "abe");
            this.abe.EmbeddedNavigator.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("abe.EmbeddedNavigator.Margin")));
            // abe has no columns defined here. With the grid's default auto-population, columns
            // are created from the data source's fields when one is assigned.
            this.abe.MainView = this.abh;
            this.abe.Name = "abe";
            this.abe.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.abh});
            // 
            // abh
            // 
            this.abh.GridControl = this.abe;
            this.abh.Name = "abh";
            // abh is read-only, with no filtering, column menu or group panel. Even rows get their
            // own appearance, and Fast best-fit mode measures only visible rows when columns are
            // fitted.
            this.abh.OptionsBehavior.ReadOnly = true;
            this.abh.OptionsCustomization.AllowFilter = false;
            this.abh.OptionsMenu.EnableColumnMenu = false;
            this.abh.OptionsView.BestFitMode = DevExpress.XtraGrid.Views.Grid.GridBestFitMode.Fast;
            this.abh.OptionsView.ColumnAutoWidth = false;
            this.abh.OptionsView.EnableAppearanceEvenRow = true;
            this.abh.OptionsView.ShowGroupPanel = false;
            // 
            // ada
            // 
            resources.ApplyResources(this.ada, "ada");
            // The status strip gets 20×20 image scaling, and no items are added to it in this
            // method.
            this.ada.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.ada.Name = "ada";
            // 
            // acu
            // 
            this.acu.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("acu.Appearance.BackColor")));
            this.acu.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("acu.Appearance.BackColor2")));
            this.acu.Appearance.Options.UseBackColor = true;
            this.acu.AutoHeight = true;
            this.acu.AutoWidth = true;
            this.acu.BarAnimationElementThickness = 2;
            this.acu.CaptionToDescriptionDistance = 2;
            resources.ApplyResources(this.acu, "acu");
            this.acu.Name = "acu";
            this.acu.TabStop = false;
            // 
            // aah
            // 
            this.aah.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.ye),
            new DevExpress.XtraBars.LinkPersistInfo(this.yf)});
            this.aah.Manager = this.zu;
            this.aah.Name = "aah";
            // 
            // ye
            // 
            resources.ApplyResources(this.ye, "ye");
            this.ye.Id = 1;
            this.ye.Name = "ye";
            // 
            // yf
            // 
            resources.ApplyResources(this.yf, "yf");
            this.yf.Id = 3;
            this.yf.Name = "yf";
            // 
            // zu
            // 
            this.zu.AllowMoveBarOnToolbar = false;
            this.zu.AllowQuickCustomization = false;
            this.zu.AllowShowToolbarsPopup = false;
            this.zu.DockControls.Add(this.zj);
            this.zu.DockControls.Add(this.zk);
            this.zu.DockControls.Add(this.zl);
            this.zu.DockControls.Add(this.zm);
            this.zu.Form = this;
            this.zu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.yc,
            this.ye,
            this.zw,
            this.yf,
            this.aaj});
            this.zu.MaxItemId = 5;
            // 
            // zj
            // 
            this.zj.CausesValidation = false;
            resources.ApplyResources(this.zj, "zj");
            this.zj.Manager = this.zu;
            // 
            // zk
            // 
            this.zk.CausesValidation = false;
            resources.ApplyResources(this.zk, "zk");
            this.zk.Manager = this.zu;
            // 
            // zl
            // 
            this.zl.CausesValidation = false;
            resources.ApplyResources(this.zl, "zl");
            this.zl.Manager = this.zu;
            // 
            // zm
            // 
            this.zm.CausesValidation = false;
            resources.ApplyResources(this.zm, "zm");
            this.zm.Manager = this.zu;
            // 
            // yc
            // 
            resources.ApplyResources(this.yc, "yc");
            this.yc.Id = 0;
            this.yc.Name = "yc";
            // 
            // zw
            // 
            resources.ApplyResources(this.zw, "zw");
            this.zw.Id = 2;
            this.zw.Name = "zw";
            // 
            // aaj
            // 
            resources.ApplyResources(this.aaj, "aaj");
            this.aaj.Id = 4;
            this.aaj.Name = "aaj";
            // 
            // yb
            // 
            this.yb.DockCol = 0;
            // 
            // acy
            // 
            this.acy.DataSource = typeof(GalmeDor.ProRespQuotaType);
            // 
            // acd
            // 
            this.acd.AllowHide = false;
            this.acd.AllowHotTrack = false;
            this.acd.AppearanceItemCaption.BackColor = ((System.Drawing.Color)(resources.GetObject("acd.AppearanceItemCaption.BackColor")));
            this.acd.AppearanceItemCaption.Options.UseBackColor = true;
            this.acd.Location = new System.Drawing.Point(0, 50);
            this.acd.Name = "acd";
            this.acd.Size = new System.Drawing.Size(337, 2);
            // 
            // xy
            // 
            this.xy.BindingExpressions.AddRange(new DevExpress.Utils.MVVM.BindingExpression[] {
            DevExpress.Utils.MVVM.BindingExpression.CreatePropertyBinding(typeof(SMMQuotaDataViewModel), "설정.표시캡션", this.aab, "Enabled"),
            DevExpress.Utils.MVVM.BindingExpression.CreatePropertyBinding(typeof(SMMQuotaDataViewModel), "설정.모두확장", this.zh, "BindableChecked"),
            DevExpress.Utils.MVVM.BindingExpression.CreatePropertyBinding(typeof(SMMQuotaDataViewModel), "설정.모두접기", this.zf, "BindableChecked"),
            DevExpress.Utils.MVVM.BindingExpression.CreatePropertyBinding(typeof(SMMQuotaDataViewModel), "설정.표시용량", this.aaa, "Enabled"),
            DevExpress.Utils.MVVM.BindingExpression.CreatePropertyBinding(typeof(SMMQuotaDataViewModel), "설정.전체코드", this.zd, "BindableChecked"),
            DevExpress.Utils.MVVM.BindingExpression.CreatePropertyBinding(typeof(SMMQuotaDataViewModel), "설정.구분코드", this.ze, "BindableChecked")});
            this.xy.ContainerControl = this;
            // ViewModelType names the type whose instance xy provides to the bindings above. A
            // property renamed in that class would no longer match the binding paths.
            this.xy.ViewModelType = typeof(SMMQuotaDataViewModel);
            // 
            // acx
            // 
            this.acx.DataMember = "SMMKPINode";
            // Chaining acx to acy with DataMember SMMKPINode makes acx's list the SMMKPINode
            // property of acy's current item. When acy's position moves, acx follows.
            this.acx.DataSource = this.acy;
            // 
            // xx
            // 
            this.xx.ContainerControl = this;
            // 
            // aai
            // 
            this.aai.Manager = this.zt;
            this.aai.Name = "aai";
            // 
            // aap
            // 
            this.aap.Name = "aap";
            resources.ApplyResources(this.aap, "aap");
            this.aap.StyleController = this.abm;
            // 
            // aec
            // 
            this.aec.AllowCustomization = false;
            this.aec.AllowQuickCustomization = false;
            this.aec.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.aed});
            this.aec.DockControls.Add(this.aee);
            this.aec.DockControls.Add(this.aef);
            this.aec.DockControls.Add(this.aeb);
            this.aec.DockControls.Add(this.aeg);
            this.aec.Form = this;
            this.aec.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.afn,
            this.afq,
            this.afr});
            this.aec.MaxItemId = 10;
            this.aec.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.aeh,
            this.aej,
            this.aei,
            this.afa,
            this.afo});
            // 
            // aed
            // 
            this.aed.BarName = "기본 메뉴";
            this.aed.DockCol = 0;
            this.aed.DockRow = 0;
            this.aed.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.aed.FloatLocation = new System.Drawing.Point(1021, 233);
            // aed shows five links in order: afr, afe at width 190, afq, afn at width 97, and aab
            // with caption and glyph. afe and aab are items of zt, not of aec.
            this.aed.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.afr),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.afe, "", false, true, true, 190),
            new DevExpress.XtraBars.LinkPersistInfo(this.afq),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.afn, "", false, true, true, 97),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.aab, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.aed.OptionsBar.AllowQuickCustomization = false;
            this.aed.OptionsBar.AutoPopupMode = DevExpress.XtraBars.BarAutoPopupMode.OnlyMenu;
            this.aed.OptionsBar.DisableClose = true;
            this.aed.OptionsBar.DisableCustomization = true;
            this.aed.OptionsBar.DrawBorder = false;
            this.aed.OptionsBar.DrawDragBorder = false;
            // aed docks into aea, which sits in acz.Panel2, so this bar sits with the grid abe,
            // apart from the main menu bar xz in Panel1. FloatLocation matters only if the bar is
            // ever floated.
            this.aed.StandaloneBarDockControl = this.aea;
            resources.ApplyResources(this.aed, "aed");
            // 
            // afr
            // 
            this.afr.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.afr, "afr");
            this.afr.Id = 9;
            // The image is the return value of 컰.컽.콋 cast to Image. A non-Image result throws
            // InvalidCastException, while null passes and leaves the item without a glyph.
            this.afr.ImageOptions.Image = ((System.Drawing.Image)(global::컰.컽.콋()));
            this.afr.Name = "afr";
            this.afr.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // afq
            // 
            this.afq.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.afq, "afq");
            this.afq.Id = 8;
            this.afq.Name = "afq";
            // afr shows caption and glyph, while afq shows its caption only. Both are drawn
            // without a border.
            this.afq.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            // 
            // afn
            // 
            this.afn.Edit = this.afo;
            resources.ApplyResources(this.afn, "afn");
            this.afn.Id = 6;
            this.afn.Name = "afn";
            // afn edits through the combo box afo, and each value change raises EditValueChanged
            // into 켑, whether the value was picked by the user or set by code.
            this.afn.EditValueChanged += new System.EventHandler(this.켑);
            // 
            // afo
            // 
            resources.ApplyResources(this.afo, "afo");
            this.afo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("afo.Buttons"))))});
            this.afo.Name = "afo";
            // HideTextEditor lets the user only pick from the drop-down list, not type a value.
            this.afo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // aee
            // 
            this.aee.CausesValidation = false;
            resources.ApplyResources(this.aee, "aee");
            this.aee.Manager = this.aec;
            // 
            // aef
            // 
            this.aef.CausesValidation = false;
            resources.ApplyResources(this.aef, "aef");
            this.aef.Manager = this.aec;
            // 
            // aeb
            // 
            this.aeb.CausesValidation = false;
            resources.ApplyResources(this.aeb, "aeb");
            this.aeb.Manager = this.aec;
            // 
            // aeg
            // 
            this.aeg.CausesValidation = false;
            resources.ApplyResources(this.aeg, "aeg");
            this.aeg.Manager = this.aec;
            // 
            // aeh
            // 
            resources.ApplyResources(this.aeh, "aeh");
            this.aeh.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("aeh.Buttons"))))});
            this.aeh.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("aeh.CalendarTimeProperties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("aeh.CalendarTimeProperties.Buttons1"))))});
            // Vista calendar view with VistaDisplayMode false uses the Vista-style calendar layout
            // without its extra display mode. The two calendar-time buttons take their kinds from
            // resources.
            this.aeh.CalendarView = DevExpress.XtraEditors.Repository.CalendarView.Vista;
            this.aeh.Name = "aeh";
            this.aeh.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.False;
            // 
            // aej
            // 
            resources.ApplyResources(this.aej, "aej");
            this.aej.Name = "aej";
            // 
            // aei
            // 
            resources.ApplyResources(this.aei, "aei");
            this.aei.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("aei.Buttons"))))});
            this.aei.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("aei.CalendarTimeProperties.Buttons"))))});
            this.aei.Name = "aei";
            // 
            // afa
            // 
            resources.ApplyResources(this.afa, "afa");
            this.afa.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("afa.Buttons"))))});
            this.afa.Name = "afa";
            // 
            // SMMMultiDimensionalData
            // 
            resources.ApplyResources(this, "$this");
            // Font-based auto scaling resizes the form and children when the system font size
            // differs from the one in the resources.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // Add order sets z-order: acu, added first, is topmost, and the dock controls of zt,
            // zu and aec follow aaq. The split container and the edge dock areas then share the
            // client area as docking dictates.
            this.Controls.Add(this.acu);
            this.Controls.Add(this.aaq);
            this.Controls.Add(this.zo);
            this.Controls.Add(this.zp);
            this.Controls.Add(this.zn);
            this.Controls.Add(this.zq);
            this.Controls.Add(this.zl);
            this.Controls.Add(this.zm);
            this.Controls.Add(this.zk);
            this.Controls.Add(this.zj);
            this.Controls.Add(this.aeb);
            this.Controls.Add(this.aeg);
            this.Controls.Add(this.aef);
            this.Controls.Add(this.aee);
            // Double buffering paints the form off-screen first, which cuts flicker when the grids
            // and trees redraw.
            this.DoubleBuffered = true;
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Default;
            this.MinimizeBox = false;
            this.Name = "SMMMultiDimensionalData";
            this.ShowIcon = false;
            // Load and FormClosing both go to 컰 overloads. Load is raised only when the form is
            // shown, after this method has returned, so every field is set by the time that
            // handler runs.
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.컰);
            this.Load += new System.EventHandler(this.컰);
            ((System.ComponentModel.ISupportInitialize)(this.aaq)).EndInit();
            this.aaq.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ace)).EndInit();
            this.ace.ResumeLayout(false);
            this.acg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.abo)).EndInit();
            this.abo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.act)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.acw.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aen)).EndInit();
            this.aen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.aeo)).EndInit();
            this.aeo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.aep.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aeq.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aes.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aet.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.afg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.afj.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.afj.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aeu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aev)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.afc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.afd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aez)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.afh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.afk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.afl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.afm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ady.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ady)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ael.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ael)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.abj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.abr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.acc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.acb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.abu)).EndInit();
            this.acf.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.abn)).EndInit();
            this.abn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.abl)).EndInit();
            this.abl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.acr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.abg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.abs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.abz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.abw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aby)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.abp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.abv)).EndInit();
            this.ach.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.abm)).EndInit();
            this.abm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.acs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.acv.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.abi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.abq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.abt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.abx)).EndInit();
            // The SplitContainer panels and the tool strip call PerformLayout right after
            // resuming, so their docked children and flow-wrapped buttons are arranged before the
            // outer containers lay out.
            this.acz.Panel1.ResumeLayout(false);
            this.acz.Panel1.PerformLayout();
            this.acz.Panel2.ResumeLayout(false);
            this.acz.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.acz)).EndInit();
            this.acz.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.abf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.abk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aak)).EndInit();
            this.adb.ResumeLayout(false);
            this.adb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.abe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.abh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aah)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.acy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.acd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.acx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.afo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aeh.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aeh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aej)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aei.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.afa)).EndInit();
            // Resuming with false and then calling PerformLayout gives the form one full layout
            // pass, with every child already configured and every dock control in place.
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
