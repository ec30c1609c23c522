/*
 * A small dialog with one label, one text box and two buttons. The constructor translates caption,
 * label and prompt through the given LangMan and seeds the box with initValue, and Cancel closes
 * with DialogResult.Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GalmeDor;

namespace LanvoVia
{
    /// <summary>
    /// 单行输入窗体（新建/重命名分组）：确定返回 DialogResult.Yes，输入内容在 InputInfo
    /// </summary>
    public class EVRIVOSingleInput : XtraForm
    {
        private readonly LangMan lang;
        private LabelControl lblInput;
        private TextEdit txtInput;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;

        public string InputInfo { get; private set; }

        public EVRIVOSingleInput(string caption, string label, string prompt, LangMan lang, string initValue)
        {
            this.lang = lang;
            // lang is assigned first because InitializeComponent already translates the button
            // texts; the controls exist only after it runs, so the texts are set afterwards.
            InitializeComponent();
            Text = TransText(caption);
            lblInput.Text = TransText(label);
            txtInput.Properties.NullValuePrompt = TransText(prompt);
            txtInput.EditValue = initValue;
        }

        /// <summary>
        /// A null LangMan or null text returns the text unchanged.
        /// </summary>
        private string TransText(string text)
        {
            if (lang != null && text != null)
            {
                return lang.TransText(text);
            }
            return text;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // An empty name is not accepted; the dialog stays open.
            if (string.IsNullOrWhiteSpace(txtInput.Text))
            {
                return;
            }
            // Surrounding spaces are dropped, e.g. "  Sales " is stored as "Sales".
            InputInfo = txtInput.Text.Trim();
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            lblInput = new LabelControl { Location = new Point(12, 15), Size = new Size(80, 20) };
            txtInput = new TextEdit { Location = new Point(100, 12), Size = new Size(220, 20) };
            btnOk = new SimpleButton { Location = new Point(164, 48), Size = new Size(75, 25), Text = TransText("确定") };
            btnCancel = new SimpleButton { Location = new Point(245, 48), Size = new Size(75, 25), Text = TransText("取消") };
            btnOk.Click += btnOk_Click;
            btnCancel.Click += btnCancel_Click;
            Controls.AddRange(new Control[] { lblInput, txtInput, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new Size(334, 85);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EVRIVOSingleInput";
        }
    }
}
