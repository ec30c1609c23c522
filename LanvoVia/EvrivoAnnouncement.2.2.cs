using AntdUI;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using ElveMex;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GalmeDor;

namespace LanvoVia
{
	public partial class EvrivoAnnouncement : XtraForm
	{
		private void MarkSelectedButton_Click(object sender, EventArgs e)
		{
			string text = ((SimpleButton)sender).Tag.ToString();
			if (text == Pub.EvrivoAnnouncement_quotaNOtv)
			{
				List<string> list = (from x in ei
				where !x.HasRead
				select x).Select((QuotaNewNoticeShow x) => x.NoticeGuid).ToList<string>();
				if (list.Count == 0)
				{
					return;
				}
				MarkNoticesAsRead(Pub.EvrivoAnnouncement_quotaNOtv, Pub.EvrivoAnnouncement_quotaNOItv, list);
			}
			else if (text == Pub.EvrivoAnnouncement_quotaSNtv)
			{
				List<string> list2 = (from x in ej
				where !x.HasRead
				select x).Select((QuotaStopNoticeShow x) => x.NoticeGuid).ToList<string>();
				if (list2.Count == 0)
				{
					return;
				}
				MarkNoticesAsRead(Pub.EvrivoAnnouncement_quotaSNtv, Pub.EvrivoAnnouncement_quotaSNItv, list2);
			}
			else if (text == Pub.EvrivoAnnouncement_quotaRNtv)
			{
				List<string> list3 = (from x in ek
				where !x.HasRead
				select x).Select((QuotaInfoNoticeShow x) => x.NoticeGuid).ToList<string>();
				if (list3.Count == 0)
				{
					return;
				}
				MarkNoticesAsRead(Pub.EvrivoAnnouncement_quotaRNtv, Pub.EvrivoAnnouncement_quotaRNItv, list3);
			}
			else if (text == Pub.EvrivoAnnouncement_dataChTv)
			{
				List<string> list4 = new List<string>();
				foreach (DataChangeNoticePane dataChangeNoticePane in this.ga.Controls)
				{
					if (dataChangeNoticePane.Checked)
					{
						list4.Add(dataChangeNoticePane.Tag.ToString());
					}
				}
				if (list4.Count == 0)
				{
					return;
				}
				MarkNoticesAsRead(Pub.EvrivoAnnouncement_dataChTv, Pub.EvrivoAnnouncement_dataChWtv, list4);
			}
			else if (text == Pub.EvrivoAnnouncement_innerNttv)
			{
				List<string> list5 = (from x in el
				where !x.HasRead
				select x).Select((InnerNoticeShow x) => x.InnerNoticeGuid).ToList<string>();
				if (list5.Count == 0)
				{
					return;
				}
				MarkNoticesAsRead(Pub.EvrivoAnnouncement_innerNttv, Pub.EvrivoAnnouncement_mainTitletv, list5);
			}
		}

		private void MarkAllButton_Click(object sender, EventArgs e)
		{
			string text = ((SimpleButton)sender).Tag.ToString();
			if (text == Pub.EvrivoAnnouncement_quotaNOtv)
			{
				this.MarkAllNoticesAsRead(Pub.EvrivoAnnouncement_quotaNOtv, Pub.EvrivoAnnouncement_quotaNOItv);
			}
			else if (text == Pub.EvrivoAnnouncement_quotaSNtv)
			{
				this.MarkAllNoticesAsRead(Pub.EvrivoAnnouncement_quotaSNtv, Pub.EvrivoAnnouncement_quotaSNItv);
			}
			else if (text == Pub.EvrivoAnnouncement_quotaRNtv)
			{
				this.MarkAllNoticesAsRead(Pub.EvrivoAnnouncement_quotaRNtv, Pub.EvrivoAnnouncement_quotaRNItv);
			}
			else if (text == Pub.EvrivoAnnouncement_dataChTv)
			{
				this.MarkAllNoticesAsRead(Pub.EvrivoAnnouncement_dataChTv, Pub.EvrivoAnnouncement_dataChWtv);
			}
			else if (text == Pub.EvrivoAnnouncement_innerNttv)
			{
				this.MarkAllNoticesAsRead(Pub.EvrivoAnnouncement_innerNttv, Pub.EvrivoAnnouncement_mainTitletv);
			}
		}

		private void MarkNoticesAsRead(string noticeMark, string panelName, List<string> noticeGuidList)
		{
			try
			{
				(string defaultResult, int _) = ef.MarkNoticeAsRead(noticeMark, noticeGuidList, false);
				if (!string.IsNullOrEmpty(defaultResult))
				{
					XtraMessageBox.Show(this, Basis.TransMsg(defaultResult), Basis.TransMsg(Pub.promptWindowTitle), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				else
				{
					int currentPage = this.eh[panelName].CurrentPage;
					int pageSize = this.eh[panelName].PageSize;
					defaultResult = this.LoadNoticePage(currentPage, pageSize, panelName, false);
					if (!string.IsNullOrEmpty(defaultResult))
					{
						XtraMessageBox.Show(this, Basis.TransMsg(defaultResult), Basis.TransMsg(Pub.promptWindowTitle), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
					else
					{
						AntdUI.Message.success(this, Basis.TransMsg(Pub.EvrivoAnnouncement_messagetv), this.Font, new int?(3));
					}
				}
			}
			catch (Exception ex)
			{
				LogUtil.WriteLog(Pub.EvrivoAnnouncement_markReadLogtv, ex);
			}
		}

		private void MarkAllNoticesAsRead(string noticeMark, string panelName)
		{
			try
			{
				(string text, int _) = ef.MarkNoticeAsRead(noticeMark, new List<string>(), true);
				if (!string.IsNullOrEmpty(text))
				{
					XtraMessageBox.Show(this, Basis.TransMsg(text), Basis.TransMsg(Pub.promptWindowTitle), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				else
				{
					int currentPage = this.eh[panelName].CurrentPage;
					int pageSize = this.eh[panelName].PageSize;
					text = this.LoadNoticePage(currentPage, pageSize, panelName, false);
					if (!string.IsNullOrEmpty(text))
					{
						XtraMessageBox.Show(this, Basis.TransMsg(text), Basis.TransMsg(Pub.promptWindowTitle), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
					else
					{
						AntdUI.Message.success(this, Basis.TransMsg(Pub.EvrivoAnnouncement_messagetv), this.Font, new int?(3));
					}
				}
			}
			catch (Exception ex)
			{
				LogUtil.WriteLog(Pub.EvrivoAnnouncement_markAllReadLogtv, ex);
			}
		}

		private void SearchButton_Click(object sender, EventArgs e)
		{
			string text = ((SimpleButton)sender).Tag.ToString();
			if (text == Pub.EvrivoAnnouncement_quotaNOItv)
			{
				this.en = this.fz.Text;
				this.SearchNoticePage(1, 20, Pub.EvrivoAnnouncement_quotaNOItv, true);
			}
			else if (text == Pub.EvrivoAnnouncement_quotaSNItv)
			{
				this.eo = this.fy.Text;
				this.SearchNoticePage(1, 20, Pub.EvrivoAnnouncement_quotaSNItv, true);
			}
			else if (text == Pub.EvrivoAnnouncement_quotaRNItv)
			{
				this.ep = this.fx.Text;
				this.SearchNoticePage(1, 20, Pub.EvrivoAnnouncement_quotaRNItv, true);
			}
		}

		private void ResetButton_Click(object sender, EventArgs e)
		{
			string text = ((SimpleButton)sender).Tag.ToString();
			if (text == Pub.EvrivoAnnouncement_quotaNOItv)
			{
				this.fz.Text = Pub.title;
				this.en = Pub.title;
				this.SearchNoticePage(1, 20, Pub.EvrivoAnnouncement_quotaNOItv, true);
			}
			else if (text == Pub.EvrivoAnnouncement_quotaSNItv)
			{
				this.fy.Text = Pub.title;
				this.eo = Pub.title;
				this.SearchNoticePage(1, 20, Pub.EvrivoAnnouncement_quotaSNItv, true);
			}
			else if (text == Pub.EvrivoAnnouncement_quotaRNItv)
			{
				this.fx.Text = Pub.title;
				this.ep = Pub.title;
				this.SearchNoticePage(1, 20, Pub.EvrivoAnnouncement_quotaRNItv, true);
			}
		}

		private void GridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
		{
			GridView gridView = sender as GridView;
			if (e.Column.FieldName == Pub.EvrivoAnnouncement_formatTv)
			{
				int rowHandle = e.RowHandle;
				Font font = e.Appearance.GetFont();
				string text = gridView.Tag.ToString();
				if (text == Pub.EvrivoAnnouncement_quotaNOtv)
				{
					if (rowHandle >= 0 && rowHandle < this.ei.Count && !this.ei[rowHandle].HasRead)
					{
						e.Appearance.Font = new Font(font.FontFamily, font.Size, FontStyle.Bold);
					}
				}
				else if (text == Pub.EvrivoAnnouncement_quotaSNtv)
				{
					if (rowHandle >= 0 && rowHandle < this.ej.Count && !this.ej[rowHandle].HasRead)
					{
						e.Appearance.Font = new Font(font.FontFamily, font.Size, FontStyle.Bold);
					}
				}
				else if (text == Pub.EvrivoAnnouncement_quotaRNtv)
				{
					if (rowHandle >= 0 && rowHandle < this.ek.Count && !this.ek[rowHandle].HasRead)
					{
						e.Appearance.Font = new Font(font.FontFamily, font.Size, FontStyle.Bold);
					}
				}
			}
		}

		private void GridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
		}

		private void HyperLink_Click(object sender, EventArgs e)
		{
			HyperLinkEdit hyperLinkEdit = sender as HyperLinkEdit;
			if (!hyperLinkEdit.Text.StartsWith(Pub.EvrivoAnnouncement_EvrivoAnnouncementtv))
			{
				return;
			}
			Process.Start(hyperLinkEdit.Text);
		}

		private void SearchText_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				string text = ((TextEdit)sender).Tag.ToString();
				if (text == Pub.EvrivoAnnouncement_quotaNOItv)
				{
					this.젹.PerformClick();
				}
				else if (text == Pub.EvrivoAnnouncement_quotaSNItv)
				{
					this.졃.PerformClick();
				}
				else if (text == Pub.EvrivoAnnouncement_quotaRNItv)
				{
					this.fw.PerformClick();
				}
			}
		}

		private void GridView_ShowingEditor(object sender, CancelEventArgs e)
		{
			GridView gridView = sender as GridView;
			int focusedRowHandle = gridView.FocusedRowHandle;
			string text = gridView.Tag.ToString();
			if (text == Pub.EvrivoAnnouncement_quotaNOItv)
			{
				if (focusedRowHandle >= 0 && focusedRowHandle < this.ei.Count && !this.ei[focusedRowHandle].HasRead)
				{
					e.Cancel = true;
				}
			}
			else if (text == Pub.EvrivoAnnouncement_mainTitletv)
			{
				if (focusedRowHandle >= 0 && focusedRowHandle < this.el.Count && this.el[focusedRowHandle].HasRead)
				{
					e.Cancel = true;
				}
			}
		}

		private void GridView_RowStyle(object sender, RowStyleEventArgs e)
		{
			GridView gridView = sender as GridView;
			int rowHandle = e.RowHandle;
			Font font = e.Appearance.GetFont();
			string text = gridView.Tag.ToString();
			if (text == Pub.EvrivoAnnouncement_quotaNOItv)
			{
				if (rowHandle >= 0 && rowHandle < this.ei.Count && !this.ei[rowHandle].HasRead)
				{
					e.Appearance.Font = new Font(font.FontFamily, font.Size, FontStyle.Bold);
				}
			}
			else if (text == Pub.EvrivoAnnouncement_quotaSNItv)
			{
				if (rowHandle >= 0 && rowHandle < this.ej.Count && !this.ej[rowHandle].HasRead)
				{
					e.Appearance.Font = new Font(font.FontFamily, font.Size, FontStyle.Bold);
				}
			}
			else if (text == Pub.EvrivoAnnouncement_quotaRNItv)
			{
				if (rowHandle >= 0 && rowHandle < this.ek.Count && !this.ek[rowHandle].HasRead)
				{
					e.Appearance.Font = new Font(font.FontFamily, font.Size, FontStyle.Bold);
				}
			}
			else if (text == Pub.EvrivoAnnouncement_mainTitletv)
			{
				if (rowHandle >= 0 && rowHandle < this.el.Count && !this.el[rowHandle].HasRead)
				{
					e.Appearance.Font = new Font(font.FontFamily, font.Size, FontStyle.Bold);
				}
			}
		}

		private void HyperLink_OpenLink(object sender, OpenLinkEventArgs e)
		{
			if (!((HyperLinkEdit)sender).Text.StartsWith(Pub.EvrivoAnnouncement_EvrivoAnnouncementtv))
			{
				e.Handled = true;
			}
		}

		private void EvrivoAnnouncement_FormClosing(object sender, FormClosingEventArgs e)
		{
			Basis.UserChanged -= this.OnUserChanged;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.er != null)
			{
				this.er.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
