/*
 * Shows a dialog that loads a saved list of ExcelOption records for the current language's ApiCode
 * and lays them out as a two-column tree: option name and chosen value. The user picks values and
 * then confirms, and the list is saved back under the same key. The constructor sets up the
 * language and translates captions. Load builds the tree and hooks a per-cell editor callback,
 * which gives lookup nodes a shared drop-down filled from JSON in the app settings. Focusing a
 * node shows its tips in the status bar, and confirming walks the tree to collect every option
 * before closing with OK.
 */
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Newtonsoft.Json;
using GalmeDor;
using JaldeRix.Commons;
using JaldeRix.Entity;
using EvroRel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;

namespace JaldeRix.Views
{
    public class EVRIVOOption2 : Form
    {
        /// <summary>
        /// 所有单元格编辑器
        /// </summary>
        private Dictionary<string, RepositoryItem> dicItems;

        private IContainer components = null;
        private TreeList gridControl1;
        private Button Button1;
        private Button Button2;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel stTips;

        /// <summary>
        /// A null language falls back to the parameterless LangMan. SetLang runs after
        /// InitializeComponent because it writes to buttons that must already exist.
        /// </summary>
        public EVRIVOOption2(LANG_TYPE? lang)
        {
            InitializeComponent();

            if (lang == null)
            {
                _lang = new LangMan();
            }
            else
            {
                _lang = new LangMan(lang.Value);
            }
            SetLang();
        }

        /// <summary>
        /// 多语言
        /// </summary>
        public LangMan _lang { get; set; }

        private void Button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            // The options collected here are the same objects stored as node tags, now holding the
            // chosen values, and they are saved under the ApiCode that InitControl loaded from.
            List<ExcelOption> list = GetExcelOptionList(this.gridControl1.Nodes);
            Utils.SaveOptions<List<ExcelOption>>(_lang.ApiCode, list);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void SetLang()
        {
            this.Text = TransText("对应表设置v1.2");
            this.Button1.Text = TransText("确认");
            
            this.Button2.Text = TransText("取消");
            
        }

        private string TransText(string text)
        {
            return _lang.TransText(text);
        }

        private void EVRIVOOption2_Load(object sender, EventArgs e)
        {
            // The cache must exist before InitControl hooks CustomNodeCellEdit, because that
            // handler reads it.
            dicItems = new Dictionary<string, RepositoryItem>();
            InitControl();
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="nodes"></param>
        /// <returns></returns>
        private List<ExcelOption> GetExcelOptionList(TreeListNodes nodes)
        {
            // Walks the tree depth-first in pre-order: each tagged node's option gets its select
            // cell as a string (a null cell stays null), then its children's options follow it.
            // For example, root A with children B and C gives [A, B, C].
            List<ExcelOption> list = new List<ExcelOption>();
            if (nodes != null && nodes.Count > 0)
            {
                foreach (TreeListNode node in nodes)
                {
                    if (node.Tag != null)
                    {
                        ExcelOption option = node.Tag as ExcelOption;
                        object value = node.GetValue(Constants.COLUMN_FIELD_SELECT);
                        option.optionValue = (value == null) ? null : value.ToString();
                        list.Add(option);
                    }
                    if (node.Nodes != null && node.Nodes.Count > 0)
                    {
                        List<ExcelOption> childList = GetExcelOptionList(node.Nodes);
                        if (childList != null && childList.Count > 0)
                        {
                            list.AddRange(childList);
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// 初始化选项树
        /// </summary>
        private void InitControl()
        {
            try
            {
                var list = Utils.LoadOptions<List<ExcelOption>>(_lang.ApiCode);
                if (list != null && list.Count > 0)
                {
                    // Columns are added only when options exist; the select column's field name is
                    // the key GetExcelOptionList and tree_CustomNodeCellEdit use to find it.
                    TreeListColumn col1 = this.gridControl1.Columns.AddVisible(Constants.COLUMN_FIELD_OPTION_NAME);
                    col1.OptionsColumn.AllowEdit = false;
                    col1.Caption = this.TransText("选项名称");

                    TreeListColumn col2 = this.gridControl1.Columns.AddVisible(Constants.COLUMN_FIELD_SELECT);
                    col2.OptionsColumn.AllowEdit = true;
                    col2.Caption = this.TransText("请选择对应项");

                    // Maps optionCode to its created node so later items can find their parent. It
                    // is filled in list order, so an item whose parent appears later in the list,
                    // or whose parent had hasSonNode other than 1, is not added to the tree. For
                    // example, [R parent ExRoot, X parent R hasSonNode 1, Y parent X] gives R,
                    // then X under R, then Y under X.
                    Dictionary<string, TreeListNode> nodeDic = new Dictionary<string, TreeListNode>();

                    this.gridControl1.CustomNodeCellEdit += new GetCustomNodeCellEditEventHandler(tree_CustomNodeCellEdit);
                    foreach (ExcelOption item in list)
                    {
                        if (item.parentCode != "ExRoot")
                        {
                            if (nodeDic.ContainsKey(item.parentCode))
                            {
                                TreeListNode parent = nodeDic[item.parentCode];
                                TreeListNode node = this.gridControl1.AppendNode(new object[] { item.optionName, item.optionValue }, parent, item);
                                if (item.hasSonNode == 1 && !nodeDic.ContainsKey(item.optionCode))
                                {
                                    nodeDic.Add(item.optionCode, node);
                                }
                            }
                        }
                        else
                        {
                            TreeListNode parent = null;
                            // Root rows get only the name, so their select cell starts empty. A
                            // root is registered as a parent regardless of hasSonNode, and for a
                            // duplicate optionCode the first node is kept.
                            TreeListNode node = this.gridControl1.AppendNode(new object[] { item.optionName }, parent, item);
                            if (!nodeDic.ContainsKey(item.optionCode))
                            {
                                nodeDic.Add(item.optionCode, node);
                            }
                        }
                    }

                    this.gridControl1.ExpandAll();
                }
                else
                {
                    // With no saved options the tree stays without columns and only a warning is
                    // logged.
                    LogUtil.Warn(Constants.LOG_TITLE_EXCEL, Constants.LOG_CONTENT_SEARCH_DATA);
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading or building the tree is logged, and the dialog stays
                // open with whatever was built so far.
                LogUtil.Error(Constants.LOG_TITLE_EXCEL, Constants.LOG_CONTENT_READ_EXCEL, ex);
            }
        }

        void tree_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            // Only select cells of lookup-type nodes with a key get a custom editor; every other
            // cell keeps the tree's default editor.
            TreeListColumn selectCol = this.gridControl1.Columns[Constants.COLUMN_FIELD_SELECT];
            if (e.Column == selectCol && e.Node.Tag != null)
            {
                ExcelOption excelOption = e.Node.Tag as ExcelOption;
                if (excelOption != null
                    && excelOption.sourceType == Constants.COLUMN_EDIT_LOOKUP
                    && !String.IsNullOrEmpty(excelOption.sourceTypeKey))
                {
                    RepositoryItem item;
                    if (dicItems.ContainsKey(excelOption.sourceTypeKey))
                    {
                        item = dicItems[excelOption.sourceTypeKey];
                    }
                    else
                    {
                        item = new RepositoryItemLookUpEdit();
                        RepositoryItemLookUpEdit lookUpEdit = item as RepositoryItemLookUpEdit;
                        lookUpEdit.Columns.AddRange(new LookUpColumnInfo[] {
                                    new LookUpColumnInfo(Constants.COLUMN_FIELD_EVRIVO_NAME_CN, Constants.COLUMN_NAME_VALUE),
                                    new LookUpColumnInfo(Constants.COLUMN_FIELD_EVRIVO_ID, Constants.COLUMN_NAME_SMMID)});
                        // With the ID column hidden and no header, the drop-down lists names only,
                        // while the stored cell value is the ID that GetExcelOptionList later
                        // turns into a string.
                        lookUpEdit.Columns[Constants.COLUMN_FIELD_EVRIVO_ID].Visible = false;
                        lookUpEdit.ShowHeader = false;
                        lookUpEdit.DataSource = GetAppsettingValue(excelOption.sourceTypeKey);
                        lookUpEdit.DisplayMember = Constants.COLUMN_FIELD_EVRIVO_NAME_CN;
                        lookUpEdit.ValueMember = Constants.COLUMN_FIELD_EVRIVO_ID;
                        // The editor is registered with the tree before it is handed out through
                        // e.RepositoryItem.
                        this.gridControl1.RepositoryItems.AddRange(new RepositoryItem[] { item });
                        if (!dicItems.ContainsKey(excelOption.sourceTypeKey))
                        {
                            dicItems.Add(excelOption.sourceTypeKey, item);
                        }
                    }
                    e.RepositoryItem = item;
                }
            }

            return;
        }

        /// <summary>
        /// 读取配置文件
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private List<EvrivoValue> GetAppsettingValue(string key)
        {
            // The app setting named by sourceTypeKey supplies the drop-down rows.
            string jsonStr = System.Configuration.ConfigurationManager.AppSettings[key];

            // A missing or empty setting gives a null data source and an empty drop-down.
            // Otherwise the value must be a JSON array of EvrivoValue.
            if (!string.IsNullOrEmpty(jsonStr))
            {
                return JsonConvert.DeserializeObject<List<EvrivoValue>>(jsonStr);
            }
            return null;
        }

        private void gridControl1_AfterFocusNode(object sender, NodeEventArgs e)
        {
          
            // A node without a tag leaves the previous tip in place; a tagged node with empty tips
            // clears the label.
            if (e.Node.Tag != null)
            {
                ExcelOption excelOption = e.Node.Tag as ExcelOption;
                if (!String.IsNullOrEmpty(excelOption.tips))
                {
                    this.stTips.Text = excelOption.tips;
                    return;
                }
                this.stTips.Text = "";
            }
         

        }

        /// <summary>
        /// Releases the designer container, if one was created, before the base form cleans up its
        /// controls.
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
        /// Builds the fixed layout: the tree is docked at the top with a 405-pixel height, the
        /// buttons sit below it and the status strip is at the bottom. It wires the focus, click
        /// and Load handlers. The captions set here are replaced by SetLang.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControl1 = new TreeList();
            this.Button1 = new Button();
            this.Button2 = new Button();
            this.statusStrip1 = new StatusStrip();
            this.stTips = new ToolStripStatusLabel();
            ((ISupportInitialize)(this.gridControl1)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = DockStyle.Top;
            this.gridControl1.Location = new Point(0, 0);
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new Size(548, 405);
            this.gridControl1.TabIndex = 1;
            this.gridControl1.AfterFocusNode += new NodeEventHandler(this.gridControl1_AfterFocusNode);
            // 
            // Button1
            // 
            this.Button1.Location = new Point(178, 421);
            this.Button1.Name = "Button1";
            this.Button1.Size = new Size(75, 23);
            this.Button1.TabIndex = 2;
            this.Button1.Text = "确认";
            this.Button1.UseVisualStyleBackColor = true;
            this.Button1.Click += new EventHandler(this.Button1_Click);
            // 
            // Button2
            // 
            this.Button2.Location = new Point(292, 421);
            this.Button2.Name = "Button2";
            this.Button2.Size = new Size(75, 23);
            this.Button2.TabIndex = 3;
            this.Button2.Text = "取消";
            this.Button2.UseVisualStyleBackColor = true;
            this.Button2.Click += new EventHandler(this.Button2_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.stTips });
            this.statusStrip1.Location = new Point(0, 463);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(548, 22);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // stTips
            // 
            this.stTips.ForeColor = SystemColors.ButtonShadow;
            this.stTips.Name = "stTips";
            this.stTips.Size = new Size(39, 17);
            this.stTips.Text = "";
            // 
            // EVRIVOOption2
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(548, 485);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.Button2);
            this.Controls.Add(this.Button1);
            this.Controls.Add(this.gridControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EVRIVOOption2";
            this.Text = "对应表设置v1.2";
            this.Load += new EventHandler(this.EVRIVOOption2_Load);
            ((ISupportInitialize)(this.gridControl1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
