/*
 * Shows a captcha image in a small fixed dialog and, when OK is pressed, returns the typed text
 * through verfyCode.
 */
using DevExpress.XtraEditors;
using GalmeDor;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JaldeRix.Views
{
    /// <summary>
    /// 图形验证码输入框：显示验证码图片，确定后 verfyCode 为输入的文本
    /// </summary>
    public class EVRIVOMessage : XtraForm
    {
        private PictureBox pictureBox_code;
        private TextEdit txt_code;
        private SimpleButton btn_ok;
        private SimpleButton btn_cancel;

        public string verfyCode { get; private set; }

        public EVRIVOMessage(LangMan lang, Image img)
        {
            InitializeComponent();
            this.pictureBox_code.Image = img;
            // Translation runs after InitializeComponent because it reads the Chinese texts set
            // there and uses them as LangMan keys.
            this.Text = lang.TransText(this.Text);
            this.btn_ok.Text = lang.TransText(this.btn_ok.Text);
            this.btn_cancel.Text = lang.TransText(this.btn_cancel.Text);
        }

        /// <summary>
        /// Cancel closes the dialog through its DialogResult alone, which leaves verfyCode null.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            this.verfyCode = this.txt_code.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.pictureBox_code = new PictureBox();
            this.txt_code = new TextEdit();
            this.btn_ok = new SimpleButton();
            this.btn_cancel = new SimpleButton();
            this.SuspendLayout();
            this.pictureBox_code.Location = new Point(12, 12);
            this.pictureBox_code.Size = new Size(200, 60);
            this.pictureBox_code.SizeMode = PictureBoxSizeMode.Zoom;
            this.txt_code.Location = new Point(12, 80);
            this.txt_code.Size = new Size(200, 20);
            this.btn_ok.Location = new Point(12, 110);
            this.btn_ok.Size = new Size(95, 24);
            this.btn_ok.Text = "确定";
            this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
            this.btn_cancel.DialogResult = DialogResult.Cancel;
            this.btn_cancel.Location = new Point(117, 110);
            this.btn_cancel.Size = new Size(95, 24);
            this.btn_cancel.Text = "取消";
            this.AcceptButton = this.btn_ok;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new Size(224, 146);
            this.Controls.Add(this.pictureBox_code);
            this.Controls.Add(this.txt_code);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "验证码";
            this.ResumeLayout(false);
        }
    }
}
