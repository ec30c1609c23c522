/*
 * Shows option groups and items read from INI data as a two-level tree and, when an item is
 * selected, puts an editor for it into the lower panel. The constructor translates the window
 * title, the Load event builds the tree and fills _optionInfos, and tree selection later looks
 * items up in that list by the keys kept in node tags. The title and node texts pass through
 * LangText, so they all use the single lang value. Both buttons close the form, but only one sets
 * DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using GalmeDor;
using JaldeRix.Internal;
using BrabeLia;

namespace JaldeRix {
    /// <summary>
    /// 配置界面，可以适配所有的语言。
    /// </summary>
    public partial class FrmOption : Form {
        #region 变量/属性

        /// <summary>
        /// Null until a caller sets it or until LangText first runs, which then fixes it to
        /// LNAG_ZH.
        /// </summary>
        private LANG_TYPE? _lang;

        public LANG_TYPE? lang {
            get { return _lang; }
            set { _lang = value; }
        }

        /// <summary>
        /// Group node tags start with this prefix and item node tags start with _itemTagPrefix, so a
        /// node's kind and key can be recovered from its tag.
        /// </summary>
        private string _groupTagPrefix = SMMAddin.GroupTagPrefix;
        private string _itemTagPrefix = ItemTagPrefix;
        /// <summary>
        /// One entry per group in INI order, filled in InitOption and searched by
        /// treeView_Setting_AfterSelect.
        /// </summary>
        List<OptionInfo> _optionInfos = new List<OptionInfo>();

        #endregion

        /// <summary>
        /// SetLang runs here, before any caller can assign lang, so the title is translated with
        /// the LNAG_ZH default; a lang assigned after construction but before Load still affects
        /// the tree texts.
        /// </summary>
        public FrmOption() {
            InitializeComponent();
            // 根据对方语言切换
            SetLang();
        }

        /// <summary>
        /// Group keys come as a comma-separated list under the GroupINfo key of the IntroducesIni
        /// section; each group's own section lists its item keys under ItemValues and stores each
        /// item's value under that item's key. For a list "A,B", two top nodes get the tags
        /// _groupTagPrefix+"A" and _groupTagPrefix+"B".
        /// </summary>
        private void InitOption() {
            var hGroup = IniHelper.ReadIniData(IntroducesIni, GroupINfo);
            if (!string.IsNullOrEmpty(hGroup)) {
                foreach (var groupKey in hGroup.Split(',')) {
                    OptionInfo TempOptionInfo = new OptionInfo();
                    TempOptionInfo.KeyValue = groupKey;

                    TreeNode groupNode = new TreeNode();
                    groupNode.Text = LangText(groupKey);
                    groupNode.Tag = _groupTagPrefix + groupKey;
                    treeView_Setting.Nodes.Add(groupNode);

                    var value = IniHelper.ReadIniData(groupKey, ItemValues); // 获取组内数据内容
                    if (!string.IsNullOrEmpty(value)) {
                        var values = value.Split(',');
                        List<OptionItem> _optionItems = new List<OptionItem>();

                        foreach (var inVal in values) {
                            var kv = IniHelper.ReadIniData(groupKey, inVal);
                            OptionItem TempOptionItem = new OptionItem();
                            TempOptionItem.KeyValue = inVal;
                            TempOptionItem.ItemOptionValue = kv;
                            _optionItems.Add(TempOptionItem);

                            TreeNode itemNode = new TreeNode();
                            itemNode.Text = LangText(inVal);
                            itemNode.Tag = _itemTagPrefix + inVal;
                            groupNode.Nodes.Add(itemNode);
                        }

                        // A group with an empty item list keeps OptionItems null; it then has no
                        // child nodes, so selection never looks into it.
                        TempOptionInfo.OptionItems = _optionItems;
                    }

                    _optionInfos.Add(TempOptionInfo);
                }
            }
        }

        private void FrmOption_Load(object sender, EventArgs e) {
            InitOption();
        }

        /// <summary>
        /// Creates a new LangMan on each call; an unset lang is defaulted to LNAG_ZH and keeps that
        /// value afterwards.
        /// </summary>
        private string LangText(string sTrans) {
            if (!lang.HasValue) {
                lang = LANG_TYPE.LNAG_ZH;
            }

            LangMan theLang = new LangMan((LANG_TYPE)lang);
            return theLang.TransText(sTrans);
        }

        private void SetLang() {
            this.Text = LangText("配置工具");
        }

        /// <summary>
        /// The panel is cleared for every node with a non-empty tag, so selecting a group node
        /// leaves it empty.
        /// </summary>
        private void treeView_Setting_AfterSelect(object sender, TreeViewEventArgs e) {
            TreeNode thisNode = e.Node;
            var tags = thisNode.Tag.ToString();
            if (string.IsNullOrEmpty(tags)) return;
            panel1.Controls.Clear();

            if (!tags.StartsWith(_itemTagPrefix)) {
                return;
            }

            var parentNode = thisNode.Parent;
            var parentTag = parentNode.Tag.ToString();
            // Stripping the prefixes recovers the keys InitOption put into the tags, which match
            // the KeyValue fields kept in _optionInfos.
            var ItemKey = tags.Replace(_itemTagPrefix, "");
            var ItemGroup = parentTag.Replace(_groupTagPrefix, "");

            // A non-empty value in the section named by the item key is parsed as a JSON list of
            // choices; otherwise the item gets a free text box.
            var value = IniHelper.ReadIniData(ItemKey, ItemValues);

            var sel = _optionInfos.FirstOrDefault(p => p.KeyValue == ItemGroup);
            if (sel == null) {
                return;
            }

            var selItem = sel.OptionItems.FirstOrDefault(p => p.KeyValue == ItemKey);
            if (selItem == null) {
                return;
            }

            if (!string.IsNullOrEmpty(value)) {
                List<Values> _valuesList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Values>>(value);

                // Only one editor exists at a time, since the panel was cleared above; both kinds
                // sit at the same spot in panel1.
                var _comboBox = new ComboBox();
                _comboBox.DataSource = _valuesList;
                _comboBox.DisplayMember = DisplayMemberTxt;
                _comboBox.ValueMember = keyMemberTxt;
                _comboBox.Location = new Point(10, 10);
                _comboBox.Name = "combobox1";
                _comboBox.SelectedValueChanged += new EventHandler(combobox1_ValueChanged);
                _comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                // Set after DataSource, and after the box joins the panel and so has a binding
                // context, so the stored value selects the matching entry.
                panel1.Controls.Add(_comboBox);
                _comboBox.SelectedValue = selItem.ItemOptionValue;
            }
            else {
                TextBox _textBox1 = new TextBox();
                // The text box shows the value read again from the group section, not the one
                // cached in selItem.
                _textBox1.Text = IniHelper.ReadIniData(ItemGroup, ItemKey);
                _textBox1.Location = new Point(10, 10);
                _textBox1.TextChanged += new EventHandler(textBox1_TextChanged);
                panel1.Controls.Add(_textBox1);
            }
        }

        private void textBox1_TextChanged(object sender, EventArgs e) {
        }

        private void combobox1_ValueChanged(object sender, EventArgs e) {
        }

        private void button2_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Only this button sets DialogResult.OK; the other one just closes, which leaves a modal
        /// caller with Cancel.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
