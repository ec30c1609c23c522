/*
 * Displays two strings passed to the constructor in multiline scrolling text boxes, each with a
 * label; control names, label captions and the window title come from StringTable.
 */
using System.Drawing;
using System.Windows.Forms;
using GalmeDor.Internal;

namespace GalmeDor
{
    public class EVRIVODebug : Form
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox jsonResult;
        private TextBox urlencodeStr;
        private Label jsonLabel;
        private Label urlencodeLabel;

        public EVRIVODebug(string json, string urlencode)
        {
            // InitializeComponent must run first, because it creates the text boxes whose Text is
            // set next.
            InitializeComponent();
            this.jsonResult.Text = json;
            this.urlencodeStr.Text = urlencode;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.jsonResult = new TextBox();
            this.urlencodeStr = new TextBox();
            this.jsonLabel = new Label();
            this.urlencodeLabel = new Label();
            this.SuspendLayout();
            // 
            // jsonResult
            // 
            this.jsonResult.BorderStyle = BorderStyle.FixedSingle;
            this.jsonResult.Location = new Point(126, 12);
            this.jsonResult.Multiline = true;
            this.jsonResult.Name = StringTable.String72();
            this.jsonResult.ScrollBars = ScrollBars.Both;
            this.jsonResult.Size = new Size(662, 212);
            this.jsonResult.TabIndex = 4;
            // 
            // urlencodeStr
            // 
            this.urlencodeStr.BorderStyle = BorderStyle.FixedSingle;
            this.urlencodeStr.Location = new Point(126, 230);
            this.urlencodeStr.Multiline = true;
            this.urlencodeStr.Name = StringTable.String73();
            this.urlencodeStr.ScrollBars = ScrollBars.Both;
            this.urlencodeStr.Size = new Size(662, 208);
            this.urlencodeStr.TabIndex = 5;
            // 
            // jsonLabel
            // 
            this.jsonLabel.AutoSize = true;
            this.jsonLabel.Location = new Point(13, 12);
            this.jsonLabel.Name = StringTable.String74();
            this.jsonLabel.Size = new Size(29, 12);
            this.jsonLabel.TabIndex = 6;
            this.jsonLabel.Text = StringTable.String75();
            // 
            // urlencodeLabel
            // 
            this.urlencodeLabel.AutoSize = true;
            this.urlencodeLabel.Location = new Point(15, 230);
            this.urlencodeLabel.Name = StringTable.String76();
            this.urlencodeLabel.Size = new Size(59, 12);
            this.urlencodeLabel.TabIndex = 7;
            this.urlencodeLabel.Text = StringTable.String77();
            // 
            // EVRIVODebug
            // 
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.urlencodeLabel);
            this.Controls.Add(this.jsonLabel);
            this.Controls.Add(this.urlencodeStr);
            this.Controls.Add(this.jsonResult);
            this.Name = StringTable.String78();
            this.Text = StringTable.String78();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
