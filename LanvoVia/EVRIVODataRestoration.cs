/*
 * A dialog over the active Excel worksheet that shows the quotas of a ProDefine, highlights their
 * columns and, on request, fetches fresh data and rewrites the block at the definition's start
 * cell. Form_Load shows the progress panel, translates captions, then RefreshAction clears any old
 * highlight, rebuilds the grid list and colours the columns in GetSelectedPosition, and fills the
 * settings text in DrawConfig. The button runs RestoreBlock, which calls RedrawBlock and DrawQuota
 * to write the data and then sorts failures by exception type into close-or-stay paths.
 * currentPositionRange is the state shared between the selection step and ChangeRangeColor. The
 * constructor subscribes to Basis.UserChanged, and FormClosing clears the highlight and removes
 * that subscription.
 */
using DevExpress.Mvvm;
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraWaitForm;
using NetOffice.ExcelApi;
using GalmeDor;
using EvroRel;
using ElveMex;
using BrabeLia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace LanvoVia
{
    //数据大整理
    public class EVRIVODataRestoration : XtraForm
    {

        /// <summary>
        /// Raised from RestoreBlock with the message text after the separator, for the two
        /// UnAuthException codes that close the window.
        /// </summary>
        public delegate void DataTransferDelegate(string strErr);
        public event DataTransferDelegate DataTransferEvent;   //数据回传时间

        /// <summary>
        /// Lets ChangeLoadState pass itself to Invoke when it is called off the UI thread.
        /// </summary>
        public delegate void waitFormSate(bool bShow);   //设置等候画面


        /// <summary>
        /// The definition given to the constructor; quotaInfo, startPos, titles and the date, sort
        /// and fill settings all come from it.
        /// </summary>
        private ProDefine proDefine;
        /// <summary>
        /// Only ever reset to Guid.Empty in RestoreBlock.
        /// </summary>
        private Guid proGuid;

        /// <summary>
        /// Null until GetSelectedPosition runs; ChangeRangeColor colours or resets this range.
        /// </summary>
        Range currentPositionRange;
        /// <summary>
        /// The sheet that was active when GetSelectedPosition last ran.
        /// </summary>
        Worksheet PositionSheet;

        //选中的指标列表
        List<ProDefineDetail> selectedQuotaInfo;
        /// <summary>
        /// Replaced by a new list on each GetSelectedPosition; it is still null when the
        /// constructor binds it, so the grid has no rows until Form_Load.
        /// </summary>
        public List<ProDefineDetail> SelectedQuotaInfo
        {
            get { return this.selectedQuotaInfo; }
            set { this.selectedQuotaInfo = value; }
        }

        ProDataOperation pro;
        /// <summary>
        /// Created in the constructor and exposed to callers; DrawQuota builds its own
        /// ProDataOperation for the refresh.
        /// </summary>
        public ProDataOperation Pro
        {
            get { return this.pro; }
            set { this.pro = value; }
        }

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraGrid.Columns.GridColumn colQuotaName;
        private DevExpress.XtraGrid.Columns.GridColumn colDataUnit;
        private DevExpress.XtraGrid.Columns.GridColumn colIndex;
        private DevExpress.XtraGrid.Columns.GridColumn colCheck;
        private DevExpress.XtraGrid.Columns.GridColumn colPosition;
        private DevExpress.XtraGrid.Columns.GridColumn colBlank;
        /// <summary>
        /// The layout that holds the grid, the settings box and the button; ChangeLoadState
        /// disables it while the progress panel shows, so the button cannot be pressed again
        /// mid-run.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl barWaiting;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlRoot;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemGrid;
        private DevExpress.XtraEditors.SimpleButton btnZo;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemButton;
        /// <summary>
        /// Read-only; its text is rebuilt by DrawConfig on each refresh.
        /// </summary>
        private System.Windows.Forms.RichTextBox rtbConfig;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemConfig;
        private DevExpress.XtraLayout.LayoutControl layoutControlOuter;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlOuterRoot;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator;
        private DevExpress.XtraLayout.LayoutControl layoutControlInner;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlInnerRoot;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupSpare;
        private DevExpress.Utils.MVVM.MVVMContext mvvmContext;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemInner;
        private DevExpress.XtraGrid.Columns.GridColumn colQuotaUnit;
        private DevExpress.XtraWaitForm.ProgressPanel wpWaiting;


        /// <summary>
        /// The UserChanged subscription made here is removed in EVRIVODataRestoration_FormClosing.
        /// </summary>
        public EVRIVODataRestoration(ProDefine proDef)
        {
            this.Pro = new ProDataOperation();
            this.proDefine = proDef;
            //
            InitializeComponent();
            //
            gridControl.DataSource = SelectedQuotaInfo;
            //
            Basis.UserChanged += Basis_UserChanged;
        }


        /// <summary>
        /// This handler only disables buttons; nothing here enables them again.
        /// </summary>
        private void Basis_UserChanged(bool isSameUser, bool isSameToken)
        {
            // Without a username or token, the buttons are disabled whatever the flags say.
            if (string.IsNullOrEmpty(Basis.EVRIVOBaseUsername) || string.IsNullOrEmpty(Basis.EVRIVOBaseToken))
            {
                Ultimate.CloseButtons(this);
            }
            else
            {
                // The buttons stay enabled only when both isSameUser and isSameToken are true.
                if (!isSameUser || !isSameToken)
                {
                    Ultimate.CloseButtons(this);//改变指令授权状态，可再刷新，标记灰显
                }
            }
        }


        #region 窗口载入时事件
        /// <summary>
        /// Captions are translated before RefreshAction, and the panel is hidden only after the
        /// sheet and settings text are ready.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            ChangeLoadState(true);

            ApplyLanguage();

            RefreshAction();

            ChangeLoadState(false);
        }

        //重做
        private void RefreshAction()
        {

            // The old highlight is cleared first, so a second run does not leave the previous
            // block coloured.
            if (this.currentPositionRange != null)
            {
                ChangeRangeColor(0);
            }

            GetSelectedPosition();

            DrawConfig();

        }

        /// <summary>
        /// Show and Hide are paired around a unit of work: Form_Load wraps its own steps, while
        /// btnZo_Click shows the panel and leaves the hiding to RestoreBlock's non-closing paths.
        /// </summary>
        private void ChangeLoadState(bool bShow)
        {

            // Called from another thread, the call is passed to the UI thread and returns early,
            // so the controls are only touched on that thread.
            if (wpWaiting.InvokeRequired)
            {

                waitFormSate bInvoke = ChangeLoadState;
                wpWaiting.Invoke(bInvoke, new object[] { bShow });

                return;
            }

            if (bShow)
            {
                //开始执行刷新
                this.barWaiting.Enabled = false;
                this.wpWaiting.Show();
            }
            else
            {
                //结束执行刷新
                this.wpWaiting.Hide();
                this.barWaiting.Enabled = true;
            }
        }


        #endregion



        #region 应用语言包
        /// <summary>
        /// Every caption and label in this form goes through here.
        /// </summary>
        string TransLang(string defVal)
        {
            // Without a language pack, the default text is returned unchanged.
            if (Basis.EVRIVOBaseLang != null)
            {
                return Basis.EVRIVOBaseLang.TransText(defVal);
            }
            return defVal;
        }


        /// <summary>
        /// Each caption is translated in place from its current text, so the input is the designer
        /// text set in InitializeComponent.
        /// </summary>
        void ApplyLanguage()
        {
            //重新
            this.Text = TransLang(this.Text);
            btnZo.Text = TransLang(btnZo.Text);
            gridView.ViewCaption = TransLang(gridView.ViewCaption);


            DataGridHeaderTranslate();
        }





        /// <summary>
        /// Only colQuotaName, colQuotaUnit and colDataUnit are in gridView.Columns, so the other
        /// column fields keep their designer captions.
        /// </summary>
        void DataGridHeaderTranslate()
        {
            foreach (Object objCol in gridView.Columns)
            {
                // Only GridColumn entries get a caption, so any other column type is skipped.
                if (objCol is GridColumn)
                {
                    GridColumn ctlCol = (GridColumn)objCol;
                    ctlCol.Caption = TransLang(ctlCol.Caption);
                }
            }
        }


        #endregion

        //根据指定的列的数据源获取当前选择的列，处理默认选中的数据
        void GetSelectedPosition()
        {
            // Entries with myIndex 0 are left out of the list, and every entry kept is marked as
            // checked before it is bound to the grid.
            List<ProDefineDetail> currList = new List<ProDefineDetail>(proDefine.quotaInfo.Where(qd => qd.myIndex != 0));

            // If the active sheet is not a Worksheet, the as cast gives null and the Range call
            // below throws.
            PositionSheet = Basis.ExcelApp.ActiveSheet as Worksheet;

            // This spans whole worksheet columns from startCol across every quota, not only the
            // filtered ones. For example, startCol 3 with 4 quotas gives columns 3 to 6.
            this.currentPositionRange =
                PositionSheet.Range(ProXlUtils.OneExcelColumnAlike(proDefine.startPos.startCol),
                    ProXlUtils.OneExcelColumnAlike(proDefine.startPos.startCol + proDefine.quotaInfo.Count - 1));

            // This is an RGB Color value, not a ColorIndex; any nonzero value takes the Color
            // branch of ChangeRangeColor.
            ChangeRangeColor(16243671);// 浅蓝色

            foreach (ProDefineDetail proDetail in currList)
            {
                // The list copies references, so these are the same objects held in
                // proDefine.quotaInfo and the flag is set there too.
                proDetail.checkState = true;
            }

            SelectedQuotaInfo = currList;

            gridControl.DataSource = SelectedQuotaInfo;

            // The data source is replaced with a new list, so the grid is told to reload its rows.
            gridControl.RefreshDataSource();
        }

        /// <summary>
        /// Writes at the definition's own start row and column.
        /// </summary>
        void RedrawBlock(List<ProDefineDetail> proDefineDetails)
        {
            DrawQuota(null, proDefine.startPos.startRow, proDefine.startPos.startCol);
        }

        /// <summary>
        /// The refresh result is a three-part tuple: the OLE data, a message and a numeric code.
        /// </summary>
        void DrawQuota(proReqExportQuotaData reqData, int startRow, int startCol)
        {
            var refreshResult = new ProDataOperation().RefreshStdDataOLE(proDefine);

            var xlOleData = refreshResult.Item1;
            var strErr = refreshResult.Item2;
            var errCode = refreshResult.Item3;

            // For this code, the message from the refresh call is shown as it is, without
            // translation.
            if (errCode == 100024001)
            {
                throw new ApplicationException(strErr);
            }

            // These checks run in order: headers, then content, then permission. Any failure
            // throws before the sheet is touched, so the existing block is left as it is.
            if (xlOleData == null || xlOleData.Heads == null || xlOleData.Heads.Count <= 0)//差异为空的时候该过滤掉
            {
                throw new ApplicationException(TransLang(Basis.GATHER_TRANSFER_STRING));
            }

            if (xlOleData.Content == null || xlOleData.Content.Count <= 0)//差异为空的时候该过滤掉
            {
                throw new ApplicationException(TransLang(Basis.ZERO_DATE_STRING));
            }

            // Auth being true means permission is insufficient, not granted.
            if (xlOleData.Auth)
            {
                throw new ApplicationException(TransLang(Basis.PERMISSION_INSUFFICIENT_STRING));
            }

            // The active sheet is read again here rather than reusing PositionSheet, so the block
            // is written to whichever sheet is active at click time.
            Worksheet currSheet = Basis.ExcelApp.ActiveSheet as Worksheet;

            NetOffice.ExcelApi.Range startPosCell = currSheet.Cells[startRow, startCol];

            ProXlOperation proXlOper = new ProXlOperation(currSheet, false);

            // Only the start cell is cleared here, and the writer then fills the block from that
            // cell.
            startPosCell.ClearFormats();
            startPosCell.ClearContents();
            proXlOper.WriteStandardOLEDataToXl(proDefine, xlOleData, startRow, startCol, false, false);

            // All columns of the sheet are fitted, not only the rewritten block.
            currSheet.Columns.AutoFit();

            if (startPosCell != null)
            {
                startPosCell.Select();
            }
        }

        /// <summary>
        /// Callers pass 0 to clear and an RGB Color value to highlight.
        /// </summary>
        public void ChangeRangeColor(int colorIndex)
        {
            //填充
            if (colorIndex == 0)
            {
                // Zero resets through ColorIndex, and that only happens when a range is already
                // held.
                if (this.currentPositionRange != null)
                {
                    this.currentPositionRange.Interior.ColorIndex = 0;
                }

            }
            else
            {
                // Any nonzero value writes Color directly, so currentPositionRange must already be
                // set, as GetSelectedPosition does before calling this.
                this.currentPositionRange.Interior.Color = colorIndex;
            }
        }

        void RestoreBlock()
        {
            try
            {
                // Steps run in order: rewrite, drop the guid, unbind the grid, rebuild the
                // selection, clear the highlight, then close. If the rewrite throws, none of the
                // later steps run.
                RedrawBlock(this.SelectedQuotaInfo);

                this.proGuid = Guid.Empty;

                // The grid is unbound before RefreshAction binds it to the rebuilt list.
                gridControl.DataSource = null;//清理操作内容

                RefreshAction();

                // RefreshAction has just re-coloured the range, so it is cleared again and the
                // window closes with no highlight.
                ChangeRangeColor(0);

                this.Close();

            }
            catch (UnAuthException ex)
            {
                // With a one-character separator, "10066" + separator + "No access" gives errCode
                // 10066 and appendInfo "No access". The +1 skips exactly one character, and a code
                // above 32767 makes Convert.ToInt16 throw inside this catch.
                string strErr = ex.Message;

                // The message must read "code, SPLIT_SYMBOL2, text": the part before the first
                // separator has to parse as an Int16, and the text after it is what is passed on
                // and shown.
                int errCode = Convert.ToInt16(strErr.Substring(0, strErr.IndexOf(Basis.SPLIT_SYMBOL2)));
                string appendInfo = strErr.Substring(strErr.IndexOf(Basis.SPLIT_SYMBOL2) + 1);

                // Only these two codes raise DataTransferEvent, warn and close; any other
                // UnAuthException code is shown and the window stays open, as on the generic
                // error path.
                if (errCode == 10003 ||
                    errCode == 10066)
                {
                    // Listeners get the message before the warning box appears and the window
                    // closes.
                    DataTransferEvent(appendInfo);

                    LogUtil.Warn(Basis.STR_MODULE_WARN, Basis.STR_XL_OPER_ERR);

                    ChangeRangeColor(0);

                    XtraMessageBox.Show(this, appendInfo, TransLang(Basis.WARNING_TITLE), MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    this.Close();
                }
                else
                {
                    XtraMessageBox.Show(this, appendInfo, TransLang(Basis.WARNING_TITLE), MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    ChangeLoadState(false);
                }
            }
            catch (ApplicationException ex)
            {
                // Validation and permission failures are logged, the highlight is cleared and the
                // window closes.
                LogUtil.Error(Basis.STR_MOD_ERR, ex.Message, ex);

                ChangeRangeColor(0);

                XtraMessageBox.Show(this, ex.Message, TransLang(Basis.WARNING_TITLE), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Close();
            }
            catch (Exception ex)
            {
                // Any other error only hides the progress panel, so the window stays open and can
                // be run again.
                XtraMessageBox.Show(this, ex.Message, TransLang(Basis.WARNING_TITLE), MessageBoxButtons.OK, MessageBoxIcon.Warning);

                ChangeLoadState(false);
            }
        }

        /// <summary>
        /// The panel is shown before RestoreBlock so it is visible during the refresh and sheet
        /// write.
        /// </summary>
        private void btnZo_Click(object sender, EventArgs e)
        {
            // The panel is hidden again on the error paths that keep the window open; the other
            // paths close the window.
            ChangeLoadState(true);

            RestoreBlock();
        }

        /// <summary>
        /// The settings text has five lines: a header, then time range, checked titles, sort order
        /// and fill mode, each a translated label followed by its value.
        /// </summary>
        private void DrawConfig()
        {

            ProDefine proDef = this.proDefine;

            string strSeparatorLine = TransLang("属性");
            string upTimeShow = TransLang("时间：");
            string strChoosedAttrConfig = TransLang("指标内容：");
            string strSortConfig = TransLang("排序方式：");
            string strFillByForecastConfig = TransLang("处理方式：");

            string upTimeRangeType = ProUtils.GetTimeShow(proDef.DateRangeType, proDef.startDate, proDef.endDate);
            string upAttrDesc = string.Empty;
            // Basis.EVRIVOBaseLang is read here without the null check TransLang makes, so this
            // line needs a language pack loaded.
            string upSortDesc = ProUtils.GetSortName(proDef.dataSort, Basis.EVRIVOBaseLang.Lang);
            //填补方式
            string fillModeText = proDef.FillByCalendarDay ? TransLang("按造历法填补") : TransLang("按缺省值填补");

            // Only titles with checkState true are listed, each name translated before it is
            // appended.
            foreach (TitleInfo title in proDef.titles)
            {
                if (title.checkState)
                {
                    upAttrDesc = upAttrDesc + "," + TransLang(title.titleName);
                }
            }

            // Every name was added with a leading comma, so the first character is removed. For
            // example, ",A,B" becomes "A,B". With no checked titles the text stays empty.
            if (upAttrDesc.Length > 1)
            {
                upAttrDesc = upAttrDesc.Substring(1);
            }

            // Thirteen parts alternate label, value and NewLine; with time "2020-2021" and titles
            // "A,B", the second and third lines read "时间：2020-2021" and "指标内容：A,B" after
            // translation.
            this.rtbConfig.Text = string.Format("{0}{1}{2}{3}{4}{5}{6}{7}{8}{9}{10}{11}{12}",
                strSeparatorLine,
                System.Environment.NewLine,
                upTimeShow, upTimeRangeType,
                System.Environment.NewLine,
                strChoosedAttrConfig, upAttrDesc,
                System.Environment.NewLine,
                strSortConfig, upSortDesc,
                System.Environment.NewLine,
                strFillByForecastConfig, fillModeText);
        }



        private void gridView_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Before the first load no list is bound, and the default indicator is drawn.
            if (SelectedQuotaInfo == null)
            {
                return;
            }

            int _min_width = 30;
            int _addon_width = 8;
            // The indicator widens by 8 pixels per digit beyond the first. For example, 120 rows
            // has 3 digits, giving 30 + 2 * 8 = 46.
            int digitLength = SelectedQuotaInfo.Count.ToString().Length - 1;

            // The width is written only when it differs, so most redraws leave it alone.
            if (this.gridView.IndicatorWidth != _min_width + digitLength * _addon_width)
            {
                this.gridView.IndicatorWidth = _min_width + digitLength * _addon_width;
            }

            if (e.Info.IsRowIndicator)
            {
                if (e.RowHandle >= 0)
                {
                    // Row handles start at 0, so the number shown starts at 1. Negative handles,
                    // such as the header, keep their default text.
                    e.Info.DisplayText = (e.RowHandle + 1).ToString();
                }
            }
        }

        /// <summary>
        /// Runs on every close path, including RestoreBlock's own closes that already cleared the
        /// colour.
        /// </summary>
        private void EVRIVODataRestoration_FormClosing(object sender, FormClosingEventArgs e)
        {
            //清除所有选择
            ChangeRangeColor(0);

            //移除用户事件
            Basis.UserChanged -= new UserChangedEventHandler(Basis_UserChanged);
        }

        /// <summary>
        /// Disposes the designer container, which owns mvvmContext.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: barWaiting fills the form and holds the grid, settings box and
        /// button, and wpWaiting sits on the form beside it. Only the three unit and name columns
        /// are added to the view, and colDataUnit is not set visible. Sorting, filtering, adding
        /// and deleting rows are turned off. The MVVM context is tied to EVRIVOQuotaDataViewModel,
        /// and Load and FormClosing are wired to this form's handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colQuotaName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuotaUnit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDataUnit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIndex = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCheck = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPosition = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBlank = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControlOuter = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlInner = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlInnerRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlOuterRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutItemInner = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupSpare = new DevExpress.XtraLayout.LayoutControlGroup();
            this.barWaiting = new DevExpress.XtraLayout.LayoutControl();
            this.rtbConfig = new System.Windows.Forms.RichTextBox();
            this.btnZo = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutItemGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemButton = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemConfig = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator = new DevExpress.XtraLayout.SimpleSeparator();
            this.mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            this.wpWaiting = new DevExpress.XtraWaitForm.ProgressPanel();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlOuter)).BeginInit();
            this.layoutControlOuter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlInner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlInnerRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlOuterRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemInner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupSpare)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barWaiting)).BeginInit();
            this.barWaiting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemConfig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mvvmContext)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.Location = new System.Drawing.Point(5, 5);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(472, 232);
            this.gridControl.TabIndex = 3;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.Appearance.ViewCaption.ForeColor = System.Drawing.Color.Green;
            this.gridView.Appearance.ViewCaption.Options.UseForeColor = true;
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colQuotaName,
            this.colQuotaUnit,
            this.colDataUnit});
            this.gridView.CustomizationFormBounds = new System.Drawing.Rectangle(718, 429, 210, 179);
            this.gridView.GridControl = this.gridControl;
            this.gridView.IndicatorWidth = 30;
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.AlignGroupSummaryInGroupRow = DevExpress.Utils.DefaultBoolean.False;
            this.gridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.False;
            this.gridView.OptionsBehavior.AllowSortAnimation = DevExpress.Utils.DefaultBoolean.False;
            this.gridView.OptionsBehavior.KeepGroupExpandedOnSorting = false;
            this.gridView.OptionsCustomization.AllowSort = false;
            this.gridView.OptionsFilter.AllowFilterEditor = false;
            this.gridView.OptionsMenu.EnableFooterMenu = false;
            this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gridView.OptionsSelection.MultiSelect = true;
            this.gridView.OptionsView.BestFitMode = DevExpress.XtraGrid.Views.Grid.GridBestFitMode.Full;
            this.gridView.OptionsView.ColumnAutoWidth = false;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowViewCaption = true;
            this.gridView.ViewCaption = "选中的指标";
            this.gridView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView_CustomDrawRowIndicator);
            // 
            // colQuotaName
            // 
            this.colQuotaName.AppearanceHeader.Options.UseTextOptions = true;
            this.colQuotaName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colQuotaName.Caption = "指标名称";
            this.colQuotaName.FieldName = "quotaName";
            this.colQuotaName.Name = "colQuotaName";
            this.colQuotaName.OptionsColumn.AllowEdit = false;
            this.colQuotaName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colQuotaName.OptionsColumn.ReadOnly = true;
            this.colQuotaName.OptionsFilter.AllowFilter = false;
            this.colQuotaName.OptionsFilter.FilterBySortField = DevExpress.Utils.DefaultBoolean.False;
            this.colQuotaName.Visible = true;
            this.colQuotaName.VisibleIndex = 0;
            this.colQuotaName.Width = 260;
            // 
            // colQuotaUnit
            // 
            this.colQuotaUnit.AppearanceCell.Options.UseTextOptions = true;
            this.colQuotaUnit.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colQuotaUnit.AppearanceHeader.Options.UseTextOptions = true;
            this.colQuotaUnit.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colQuotaUnit.Caption = "单位";
            this.colQuotaUnit.FieldName = "quotaUnit";
            this.colQuotaUnit.Name = "colQuotaUnit";
            this.colQuotaUnit.OptionsColumn.AllowEdit = false;
            this.colQuotaUnit.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colQuotaUnit.OptionsColumn.ReadOnly = true;
            this.colQuotaUnit.OptionsFilter.AllowFilter = false;
            this.colQuotaUnit.OptionsFilter.FilterBySortField = DevExpress.Utils.DefaultBoolean.False;
            this.colQuotaUnit.Visible = true;
            this.colQuotaUnit.VisibleIndex = 1;
            // 
            // colDataUnit
            // 
            this.colDataUnit.AppearanceCell.Options.UseTextOptions = true;
            this.colDataUnit.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDataUnit.AppearanceHeader.Options.UseTextOptions = true;
            this.colDataUnit.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDataUnit.Caption = "单位";
            this.colDataUnit.FieldName = "dataUnit";
            this.colDataUnit.Name = "colDataUnit";
            this.colDataUnit.OptionsColumn.AllowEdit = false;
            this.colDataUnit.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDataUnit.OptionsColumn.ReadOnly = true;
            this.colDataUnit.OptionsFilter.AllowFilter = false;
            this.colDataUnit.OptionsFilter.FilterBySortField = DevExpress.Utils.DefaultBoolean.False;
            this.colDataUnit.Width = 147;
            // 
            // colIndex
            // 
            this.colIndex.AppearanceCell.Options.UseTextOptions = true;
            this.colIndex.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colIndex.AppearanceHeader.Options.UseTextOptions = true;
            this.colIndex.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colIndex.Caption = "序号";
            this.colIndex.FieldName = "myIndex";
            this.colIndex.Name = "colIndex";
            this.colIndex.OptionsColumn.AllowEdit = false;
            this.colIndex.OptionsColumn.ReadOnly = true;
            this.colIndex.Width = 35;
            // 
            // colCheck
            // 
            this.colCheck.AppearanceCell.Options.UseTextOptions = true;
            this.colCheck.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCheck.AppearanceHeader.Options.UseTextOptions = true;
            this.colCheck.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCheck.Caption = "选择";
            this.colCheck.FieldName = "checkState";
            this.colCheck.Name = "colCheck";
            this.colCheck.OptionsColumn.AllowEdit = false;
            this.colCheck.Width = 121;
            // 
            // colPosition
            // 
            this.colPosition.AppearanceCell.Options.UseTextOptions = true;
            this.colPosition.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPosition.AppearanceHeader.Options.UseTextOptions = true;
            this.colPosition.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPosition.Caption = "位置";
            this.colPosition.FieldName = "position";
            this.colPosition.Name = "colPosition";
            this.colPosition.OptionsColumn.AllowEdit = false;
            this.colPosition.OptionsColumn.ReadOnly = true;
            // 
            // colBlank
            // 
            this.colBlank.Caption = "列";
            this.colBlank.Name = "colBlank";
            // 
            // layoutControlOuter
            // 
            this.layoutControlOuter.AllowCustomization = false;
            this.layoutControlOuter.Controls.Add(this.layoutControlInner);
            this.layoutControlOuter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlOuter.Location = new System.Drawing.Point(0, 0);
            this.layoutControlOuter.Name = "layoutControlOuter";
            this.layoutControlOuter.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(603, 447, 450, 400);
            this.layoutControlOuter.Root = this.layoutControlOuterRoot;
            this.layoutControlOuter.Size = new System.Drawing.Size(324, 552);
            this.layoutControlOuter.TabIndex = 0;
            this.layoutControlOuter.Text = "layoutControl";
            // 
            // layoutControlInner
            // 
            this.layoutControlInner.AllowCustomization = false;
            this.layoutControlInner.Location = new System.Drawing.Point(2, 2);
            this.layoutControlInner.Name = "layoutControlInner";
            this.layoutControlInner.Root = this.layoutControlInnerRoot;
            this.layoutControlInner.Size = new System.Drawing.Size(320, 548);
            this.layoutControlInner.TabIndex = 4;
            this.layoutControlInner.Text = "layoutControl";
            // 
            // layoutControlInnerRoot
            // 
            this.layoutControlInnerRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlInnerRoot.GroupBordersVisible = false;
            this.layoutControlInnerRoot.Name = "layoutControlInnerRoot";
            this.layoutControlInnerRoot.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlInnerRoot.Size = new System.Drawing.Size(320, 548);
            this.layoutControlInnerRoot.TextVisible = false;
            // 
            // layoutControlOuterRoot
            // 
            this.layoutControlOuterRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlOuterRoot.GroupBordersVisible = false;
            this.layoutControlOuterRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutItemInner});
            this.layoutControlOuterRoot.Name = "layoutControlOuterRoot";
            this.layoutControlOuterRoot.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlOuterRoot.Size = new System.Drawing.Size(324, 552);
            // 
            // layoutItemInner
            // 
            this.layoutItemInner.Control = this.layoutControlInner;
            this.layoutItemInner.Location = new System.Drawing.Point(0, 0);
            this.layoutItemInner.Name = "layoutItemInner";
            this.layoutItemInner.Size = new System.Drawing.Size(324, 552);
            this.layoutItemInner.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemInner.TextVisible = false;
            // 
            // layoutControlGroupSpare
            // 
            this.layoutControlGroupSpare.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupSpare.GroupBordersVisible = false;
            this.layoutControlGroupSpare.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupSpare.Name = "layoutControlGroupSpare";
            this.layoutControlGroupSpare.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroupSpare.Size = new System.Drawing.Size(324, 552);
            this.layoutControlGroupSpare.TextVisible = false;
            // 
            // barWaiting
            // 
            this.barWaiting.AllowCustomization = false;
            this.barWaiting.Controls.Add(this.rtbConfig);
            this.barWaiting.Controls.Add(this.btnZo);
            this.barWaiting.Controls.Add(this.gridControl);
            this.barWaiting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.barWaiting.Location = new System.Drawing.Point(0, 0);
            this.barWaiting.Margin = new System.Windows.Forms.Padding(0);
            this.barWaiting.Name = "barWaiting";
            this.barWaiting.Root = this.layoutControlRoot;
            this.barWaiting.Size = new System.Drawing.Size(482, 405);
            this.barWaiting.TabIndex = 15;
            this.barWaiting.Text = "layoutControl";
            // 
            // rtbConfig
            // 
            this.rtbConfig.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rtbConfig.Location = new System.Drawing.Point(5, 241);
            this.rtbConfig.Name = "rtbConfig";
            this.rtbConfig.ReadOnly = true;
            this.rtbConfig.Size = new System.Drawing.Size(472, 133);
            this.rtbConfig.TabIndex = 15;
            this.rtbConfig.Text = string.Empty;
            // 
            // btnZo
            // 
            this.btnZo.Location = new System.Drawing.Point(5, 378);
            this.btnZo.Name = "btnZo";
            this.btnZo.Size = new System.Drawing.Size(472, 22);
            this.btnZo.StyleController = this.barWaiting;
            this.btnZo.TabIndex = 12;
            this.btnZo.Text = "执行整理";
            this.btnZo.Click += new System.EventHandler(this.btnZo_Click);
            // 
            // layoutControlRoot
            // 
            this.layoutControlRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlRoot.GroupBordersVisible = false;
            this.layoutControlRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutItemGrid,
            this.layoutItemButton,
            this.layoutItemConfig});
            this.layoutControlRoot.Name = "layoutControlRoot";
            this.layoutControlRoot.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlRoot.Size = new System.Drawing.Size(482, 405);
            this.layoutControlRoot.TextVisible = false;
            // 
            // layoutItemGrid
            // 
            this.layoutItemGrid.Control = this.gridControl;
            this.layoutItemGrid.Location = new System.Drawing.Point(0, 0);
            this.layoutItemGrid.Name = "layoutItemGrid";
            this.layoutItemGrid.Size = new System.Drawing.Size(476, 236);
            this.layoutItemGrid.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemGrid.TextVisible = false;
            // 
            // layoutItemButton
            // 
            this.layoutItemButton.Control = this.btnZo;
            this.layoutItemButton.Location = new System.Drawing.Point(0, 373);
            this.layoutItemButton.MinSize = new System.Drawing.Size(1, 2);
            this.layoutItemButton.Name = "layoutItemButton";
            this.layoutItemButton.Size = new System.Drawing.Size(476, 26);
            this.layoutItemButton.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemButton.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemButton.TextVisible = false;
            // 
            // layoutItemConfig
            // 
            this.layoutItemConfig.Control = this.rtbConfig;
            this.layoutItemConfig.Location = new System.Drawing.Point(0, 236);
            this.layoutItemConfig.Name = "layoutItemConfig";
            this.layoutItemConfig.Size = new System.Drawing.Size(476, 137);
            this.layoutItemConfig.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemConfig.TextVisible = false;
            // 
            // simpleSeparator
            // 
            this.simpleSeparator.AllowHotTrack = false;
            this.simpleSeparator.Location = new System.Drawing.Point(0, 50);
            this.simpleSeparator.Name = "simpleSeparator";
            this.simpleSeparator.Size = new System.Drawing.Size(337, 2);
            // 
            // mvvmContext
            // 
            this.mvvmContext.ContainerControl = this;
            this.mvvmContext.ViewModelType = typeof(EVRIVOQuotaDataViewModel);
            // 
            // wpWaiting
            // 
            this.wpWaiting.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.wpWaiting.Appearance.BackColor2 = System.Drawing.Color.Transparent;
            this.wpWaiting.Appearance.Options.UseBackColor = true;
            this.wpWaiting.AutoHeight = true;
            this.wpWaiting.AutoWidth = true;
            this.wpWaiting.CaptionToDescriptionDistance = 2;
            this.wpWaiting.Location = new System.Drawing.Point(177, 184);
            this.wpWaiting.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.wpWaiting.Name = "wpWaiting";
            this.wpWaiting.Size = new System.Drawing.Size(133, 39);
            this.wpWaiting.TabIndex = 16;
            this.wpWaiting.TabStop = false;
            this.wpWaiting.Text = "wpWaiting";
            // 
            // EVRIVODataRestoration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(482, 405);
            this.Controls.Add(this.wpWaiting);
            this.Controls.Add(this.barWaiting);
            this.IconOptions.ShowIcon = false;
            this.LookAndFeel.SkinName = "Office 2019 Colorful";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MinimizeBox = false;
            this.Name = "EVRIVODataRestoration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "数据大整理";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EVRIVODataRestoration_FormClosing);
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlOuter)).EndInit();
            this.layoutControlOuter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlInner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlInnerRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlOuterRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemInner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupSpare)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barWaiting)).EndInit();
            this.barWaiting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemConfig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mvvmContext)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
