using System;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;
using GalmeDor;
using BrabeLia;

namespace JaldeRix
{
    public partial class FrmOption: Form
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.treeView_Setting = new System.Windows.Forms.TreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(79, 381);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "剪切运算(&O)";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(196, 381);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 2;
            this.button2.Text = "可视化";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // treeView_Setting
            // 
            this.treeView_Setting.Dock = System.Windows.Forms.DockStyle.Top;
            this.treeView_Setting.Font = new System.Drawing.Font("Microsoft YaHei UI", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeView_Setting.Location = new System.Drawing.Point(0, 0);
            this.treeView_Setting.Name = "treeView_Setting";
            this.treeView_Setting.Size = new System.Drawing.Size(351, 302);
            this.treeView_Setting.TabIndex = 3;
            this.treeView_Setting.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_Setting_AfterSelect);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(0, 308);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(351, 50);
            this.panel1.TabIndex = 4;
            // 
            // FrmOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(351, 429);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.treeView_Setting);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOption";
            this.Text = "配置工具";
            this.Load += new System.EventHandler(this.FrmOption_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private Button button1;
        private Button button2;
        private TreeView treeView_Setting;
        private Panel panel1;
    }
}
