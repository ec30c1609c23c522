/*
 * Modal progress dialog that runs an IBackWork on a BackgroundWorker and closes itself after a
 * countdown. Loading the form starts the worker; the work item receives the worker and an empty
 * list, reports progress through the worker, and may fill the list with ProUnAuthMessage entries,
 * which are then logged and shown in an SMMMessageBox. When the worker ends, the completion
 * handler writes an outcome line, makes the dialog closable by click and starts a one-second
 * countdown timer. OverLimitException and UnAuthException are shown as warnings from the worker
 * via Invoke; other exceptions reach the completion handler as e.Error.
 */
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using SharpRaven.Data;
using GalmeDor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BrabeLia
{
    public class SmmProcShow : Form
    {
        private BackgroundWorker bgWork;
        private IBackWork bgCmd;
        private Timer timer;
        /// <summary>
        /// Seconds left in the closing countdown; timer_Tick shows it and then decrements it.
        /// </summary>
        private int ticket = 3;
        /// <summary>
        /// Set once the worker completes; until then clicks on the form are ignored.
        /// </summary>
        private bool success;
        private IContainer components = null;
        private Label lb_Info;
        private ProgressBar proBar;

        public SmmProcShow(IBackWork bgCmd)
        {
            this.InitializeComponent();
            // bgCmd is assigned before Load, which is when the work starts, so Work_DoWork always
            // finds it set.
            this.bgCmd = bgCmd;
        }

        private void SmmProcShow_Load(object sender, EventArgs e)
        {
            this.myBackgroundWorkerRun();
        }

        private void myBackgroundWorkerRun()
        {
            // Because the worker is started from the UI thread during Load, ProgressChanged and
            // RunWorkerCompleted are raised back on the UI thread and may touch controls directly.
            this.bgWork = new BackgroundWorker();
            this.bgWork.WorkerReportsProgress = true;
            this.bgWork.WorkerSupportsCancellation = true;
            this.bgWork.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Work_DoWork);
            this.bgWork.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.Work_ProgressChanged);
            this.bgWork.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Worker_RunWorkerCompleted);
            bgWork.RunWorkerAsync();
        }

        private void Worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                // An error takes precedence; the label then shows e.Error.ToString(), which
                // includes the stack trace. Without an error, the not-cancelled path shows the
                // Terminated text and the cancelled path the Operate text.
                if ((e.Error != null))
                {
                    this.lb_Info.Text = e.Error.ToString();
                    LogUtil.WriteLog(Language.BgWorkError(), e.Error);
                }
                else if (!e.Cancelled)
                {
                    this.lb_Info.Text = this.transLang(Language.Terminated());
                    LogUtil.WriteLog(Language.BgWorkFinish(), Language.Terminated());
                }
                else
                {
                    this.lb_Info.Text = this.transLang(Language.Operate());
                    LogUtil.WriteLog(Language.UserOperate(), Language.Operate());
                }
            }
            catch (Exception ex)
            {
                LogUtil.WriteLog(Language.BgWorkEx(), ex.Message);
            }
            finally
            {
                // Runs even if updating the label throws, so the countdown starts whenever the
                // worker ends.
                success = true;
                this.timer = new System.Windows.Forms.Timer();
                this.timer.Interval = 1000;
                this.timer.Tick += new EventHandler(this.timer_Tick);
                this.timer.Start();
            }
        }

        /// <summary>
        /// Only under en_US, and only for three exact Chinese phrases, is the text replaced by
        /// LangTaskFinish, LangTaskBreak or LangTaskExiting; anything else comes back unchanged.
        /// ToLower leaves these phrases as they are but throws on null text.
        /// </summary>
        private string transLang(string text)
        {
            if (Basis.SmmBaseLang.GetLang() == LangString.en_US)
            {
                switch (text.ToLower())
                {
                    case "任务完成":
                        {
                            return Language.LangTaskFinish();
                        }
                    case "操作中止":
                        {
                            return Language.LangTaskBreak();
                        }
                    case "操作中止，正在退出":
                        {
                            return Language.LangTaskExiting();
                        }
                    default:
                        {
                            return text;
                        }
                }
            }
            return text;
        }

        /// <summary>
        /// With ticket starting at 3, ticks at 1, 2 and 3 seconds show 3, 2 and 1; the fourth tick
        /// finds 0, stops the timer and closes the form about four seconds after completion. The
        /// first tick replaces the outcome text with the countdown message.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (ticket <= 0)
            {
                this.timer.Stop();
                this.Close();
            }
            else
            {
                this.lb_Info.Text = string.Format(Language.ExitAfter(), transLang("操作中止，正在退出"), ticket);
                ticket--;
            }
        }

        /// <summary>
        /// Preconditions on the work item's progress reports: the percentage must lie in the bar's
        /// range, 0 to 100 by default, or setting Value throws, and a user state must be supplied
        /// because ToString is called on it.
        /// </summary>
        private void Work_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.proBar.Value = e.ProgressPercentage;
            this.lb_Info.Text = e.UserState.ToString();
            LogUtil.WriteLog(Language.BgWorkProgress(), e.UserState.ToString());
        }

        private void Work_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The list starts empty on every run, and bgCmd.run fills it in place.
            List<ProUnAuthMessage> list = new List<ProUnAuthMessage>();
            if (bgCmd != null)
            {
                try
                {
                    // run executes on the worker thread, so it must not touch UI controls
                    // directly; it gets bgWork so it can report progress.
                    bgCmd.run(this.bgWork, list);
                    if (list != null && list.Count > 0)
                    {
                        var kk = JsonConvert.SerializeObject(list);
                        // The logged line is the account from Basis.SmmBaseAcc, a space, then the
                        // list as JSON.
                        string josn = Basis.SmmBaseAcc + " " + kk;
                        LogUtil.WriteLog(josn, ErrorLevel.Info);
                        // Invoke blocks the worker thread until the modal box is closed, so
                        // completion and the countdown wait for the user.
                        this.Invoke(new Action(() =>
                        {
                            SMMMessageBox box = new SMMMessageBox(Basis.SmmBaseLang);
                            box.ShowUnAuthList(list);
                            box.ShowDialog(this);
                        }));
                    }
                }
                catch (OverLimitException oe)
                {
                    // Handled exceptions end DoWork normally, so completion takes the no-error
                    // path once the warning is dismissed.
                    this.Invoke(new Action(() =>
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(this, oe.Message, Basis.TransMsg(SmmMsgBoxTitle.Title), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }));
                }
                catch (UnAuthException ue)
                {
                    this.Invoke(new Action(() =>
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(this, ue.Message, Basis.TransMsg(SmmMsgBoxTitle.Title), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }));
                }
                catch (Exception)
                {
                    // Rethrowing lets BackgroundWorker capture the exception and hand it to
                    // Worker_RunWorkerCompleted as e.Error.
                    throw;
                }
            }
        }

        /// <summary>
        /// Click-to-close works only after completion, so the dialog cannot be dismissed while work
        /// is running.
        /// </summary>
        private void SmmProcShow_Click(object sender, EventArgs e)
        {
            if (success)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lb_Info = new System.Windows.Forms.Label();
            this.proBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lb_Info
            // 
            this.lb_Info.AutoSize = true;
            this.lb_Info.Font = new System.Drawing.Font(this.Font.FontFamily, 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lb_Info.Location = new System.Drawing.Point(19, 68);
            this.lb_Info.Name = "lb_Info";
            this.lb_Info.Size = new System.Drawing.Size(0, 20);
            this.lb_Info.TabIndex = 1;
            // 
            // proBar
            // 
            this.proBar.Location = new System.Drawing.Point(12, 21);
            this.proBar.Name = "proBar";
            this.proBar.Size = new System.Drawing.Size(442, 23);
            this.proBar.TabIndex = 2;
            // 
            // SmmProcShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(466, 103);
            this.ControlBox = false;
            this.Controls.Add(this.proBar);
            this.Controls.Add(this.lb_Info);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SmmProcShow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.TransparencyKey = System.Drawing.Color.White;
            this.Load += new System.EventHandler(this.SmmProcShow_Load);
            this.Click += new System.EventHandler(this.SmmProcShow_Click);
            this.DoubleClick += new System.EventHandler(this.SmmProcShow_DoubleClick);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void SmmProcShow_DoubleClick(object sender, EventArgs e)
        {
        }
    }
}
