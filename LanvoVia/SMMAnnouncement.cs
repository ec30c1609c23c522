using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using GalmeDor;
using EvroRel;
using ElveMex;
using BrabeLia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace LanvoVia
{
    public partial class SMMAnnouncement : XtraForm
    {
        private void CloseWindow_Click(object sender, EventArgs e)
        {
            // Each button's Tag holds one of the Key_* grid keys, which selects the list and the
            // pageInfos key. An unmatched Tag does nothing.
            string txtkey = ((SimpleButton) sender).Tag.ToString();

            if (txtkey == Key_quotaNewGridView)
            {
                // Only rows whose HasRead flag is set are sent. If none are set, nothing is called
                // and no message is shown.
                List<string> quotaCodes = quotaNewNoticeShows.Where(x => x.HasRead).Select(x => x.Quota_Code).ToList();
                if (quotaCodes.Count == 0) return;

                MarkNoticeAsRead(Key_quotaNewGridView, NewQuotaPageParamKey, quotaCodes);
                return;
            }
            else if (txtkey == Key_quotaStopGridView)
            {
                List<string> quotaCodes = quotaStopNoticeShows.Where(x => x.HasRead).Select(x => x.Quota_Code).ToList();
                if (quotaCodes.Count == 0) return;
                MarkNoticeAsRead(Key_quotaStopGridView, StopQuotaPageParamKey, quotaCodes);
                return;
            }
            else if (txtkey == Key_quotaInfoGridView)
            {
                List<string> quotaCodes = quotaInfoNoticeShows.Where(x => x.HasRead).Select(x => x.Quota_Code).ToList();
                if (quotaCodes.Count == 0) return;
                MarkNoticeAsRead(Key_quotaInfoGridView, QuotaInfoPageParamKey, quotaCodes);
                return;
            }
            else if (txtkey == Key_datachangeCatalogView)
            {
                List<string> catalogs = new List<string>();
                // Every control in sc is cast to DataChangeNoticePane. Any other control type
                // placed in sc would throw an InvalidCastException here.
                foreach (DataChangeNoticePane pane in this.sc.Controls)
                {
                    if (pane.Checked)
                    {
                        // The pane Tag holds the catalog identifier that is sent to the mark call,
                        // so every pane needs a non-null Tag.
                        catalogs.Add(pane.Tag.ToString());
                    }
                }

                if (catalogs.Count == 0) return;

                MarkNoticeAsRead(Key_datachangeCatalogView, CatalogParamKey, catalogs);
                return;
            }
            else if (txtkey == Key_inner)
            {
                // Sends the pubId of each inner notice whose HasRead flag is set. An empty result
                // returns silently.
                List<string> unReadPubIds = innerNoticeShows.Where(x => x.HasRead).Select(x => x.pubId).ToList();
                if (unReadPubIds.Count == 0) return;

                MarkNoticeAsRead(Key_inner, InnerPageParamKey, unReadPubIds);
            }

        }

        private void MarkAllAsRead(object sender, EventArgs e)
        {
            string txtkey = ((SimpleButton) sender).Tag.ToString();

            if (txtkey == Key_quotaNewGridView)
            {
                MarkNoticeAsRead(Key_quotaNewGridView, NewQuotaPageParamKey);
                return;
            }
            else if (txtkey == Key_quotaStopGridView)
            {
                MarkNoticeAsRead(Key_quotaStopGridView, StopQuotaPageParamKey);
                return;
            }
            else if (txtkey == Key_quotaInfoGridView)
            {
                MarkNoticeAsRead(Key_quotaInfoGridView, QuotaInfoPageParamKey);
                return;
            }
            else if (txtkey == Key_datachangeCatalogView)
            {
                MarkNoticeAsRead(Key_datachangeCatalogView, CatalogParamKey);
                return;
            }
            else if (txtkey == Key_inner)
            {
                MarkNoticeAsRead(Key_inner, InnerPageParamKey);
            }
        }

        private void MarkNoticeAsRead(string txtkey, string paramKey, List<string> unReadPubIds)
        {

            try
            {

                (string errMsg, int readNum) result =
                    noticeOperation.MarkNoticeAsRead(txtkey, unReadPubIds, false);
                string errMsg = result.errMsg;
                if (!string.IsNullOrEmpty(errMsg))
                {
                    XtraMessageBox.Show(this, Basis.TransMsg(errMsg),
                        Basis.TransMsg(Language.NOTICENAME), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The mark succeeded before this point, so a failed refresh below still leaves the
                // items marked. Only the reload of the current page is reported.
                int pageIndex = this.pageInfos[paramKey].CurrentPage;
                int totalPage = this.pageInfos[paramKey].TotalPage;

                int pageSize = this.pageInfos[paramKey].PageSize;


                // Reloads the same page and page size rather than going back to page 1, so the
                // user stays where they were. The updated read flags then change which rows are
                // drawn bold.
                errMsg = RefreshDataByPage(pageIndex, pageSize, paramKey, false);
                if (!string.IsNullOrEmpty(errMsg))
                {
                    XtraMessageBox.Show(this, Basis.TransMsg(errMsg),
                        Basis.TransMsg(Language.NOTICENAME), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The success toast is shown only when both the mark call and the page reload
                // returned no error message.
                AntdUI.Message.success(this, Basis.TransMsg(Language.OPERATESUCCESS), Font, 3);
            }
            catch (Exception ex)
            {
                // Exceptions are only logged, not shown. The dialog stays open with whatever page
                // it last loaded.
                LogUtil.Error(Language.REFRESHSINGLEDATAFAIL, ex);
            }
            return;
        }

        private void MarkNoticeAsRead(string txtkey, string paramKey)
        {

            try
            {


                (string errMsg, int readNum) result = noticeOperation.MarkNoticeAsRead(txtkey, new List<string>(), true);
                string errMsg = result.errMsg;
                if (!string.IsNullOrEmpty(errMsg))
                {
                    XtraMessageBox.Show(this, Basis.TransMsg(errMsg),
                        Basis.TransMsg(Language.NOTICENAME), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                int pageIndex = this.pageInfos[paramKey].CurrentPage;
                int totalPage = this.pageInfos[paramKey].TotalPage;

                int pageSize = this.pageInfos[paramKey].PageSize;

                // The page position comes from pageInfos, so paramKey must already have an entry
                // there, or the indexer throws and the catch below logs it.
                errMsg = RefreshDataByPage(pageIndex, pageSize, paramKey, false);
                if (!string.IsNullOrEmpty(errMsg))
                {
                    XtraMessageBox.Show(this, Basis.TransMsg(errMsg),
                        Basis.TransMsg(Language.NOTICENAME), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                AntdUI.Message.success(this, Basis.TransMsg(Language.OPERATESUCCESS), Font, 3);
            }
            catch (Exception ex)
            {
                LogUtil.Error(Language.REFRESHSINGLECATABCHANGEFAIL, ex);
            }
            return;
        }

        private void OkSearch_Click(object sender, EventArgs e)
        {
            string txtkey = ((SimpleButton) sender).Tag.ToString();

            if (txtkey == NewQuotaPageParamKey)
            {
                // The filter text is copied into the field that the conditional refresh reads, so
                // it must be assigned before that call.
                quotaNewLatestReadLastIndataTime = tbLastestIndataTime.Text;

                // A new filter always restarts at page 1 with a page size of 20, whatever page was
                // shown before.
                RefreshDataByConditions(1, 20, NewQuotaPageParamKey, true);
                return;
            }
            else if (txtkey == StopQuotaPageParamKey)
            {
                quotaStopLatestReadNoticedTime = tbLatestNoticedTime.Text;

                RefreshDataByConditions(1, 20, StopQuotaPageParamKey, true);
                return;
            }
            else if (txtkey == QuotaInfoPageParamKey)
            {
                bookLatestReadBZPublicTime = tbLastestBZPublicTime.Text;

                RefreshDataByConditions(1, 20, QuotaInfoPageParamKey, true);
                return;
            }
        }

        private void Reset_Click(object sender, EventArgs e)
        {
            string txtkey = ((SimpleButton) sender).Tag.ToString();

            if (txtkey == NewQuotaPageParamKey)
            {
                // Both the text box and the stored condition are cleared. Clearing only the box
                // would leave the old filter in effect on the next refresh.
                tbLastestIndataTime.Text = Language.EMPTYSTRING;

                quotaNewLatestReadLastIndataTime = Language.EMPTYSTRING;

                RefreshDataByConditions(1, 20, NewQuotaPageParamKey, true);
                return;
            }
            else if (txtkey == StopQuotaPageParamKey)
            {
                tbLatestNoticedTime.Text = Language.EMPTYSTRING;
                quotaStopLatestReadNoticedTime = Language.EMPTYSTRING;

                RefreshDataByConditions(1, 20, StopQuotaPageParamKey, true);
                return;
            }
            else if (txtkey == QuotaInfoPageParamKey)
            {
                tbLastestBZPublicTime.Text = Language.EMPTYSTRING;
                bookLatestReadBZPublicTime = Language.EMPTYSTRING;

                RefreshDataByConditions(1, 20, QuotaInfoPageParamKey, true);
                return;
            }
        }

        private void GridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            GridView gridView = sender as GridView;
            // Only the subject column is styled here. GridView_RowStyle bolds whole rows for the
            // grids keyed by the page parameter keys.
            if (e.Column.FieldName == pushData_subjectField)
            {
                int rowHandle = e.RowHandle;
                Font font = e.Appearance.GetFont();

                switch (gridView.Tag.ToString())
                {
                    case Key_quotaNewGridView:
                        {
                            // Row handles index straight into the backing list. Group rows and the
                            // new-item row have negative handles, and a list can be shorter than
                            // the grid during a reload. The range check skips both cases.
                            if (rowHandle >= 0 && rowHandle < quotaNewNoticeShows.Count)
                            {
                                QuotaNewNoticeShow noticeInfo = quotaNewNoticeShows[rowHandle];
                                if (!noticeInfo.HasRead)
                                {

                                    // A new bold font is built from the cell's current family and
                                    // size, so only the style changes.
                                    e.Appearance.Font = new Font(font.FontFamily, font.Size, FontStyle.Bold);

                                }

                            }
                            break;
                        }
                    case Key_quotaStopGridView:
                        {
                            if (rowHandle >= 0 && rowHandle < quotaStopNoticeShows.Count)
                            {
                                QuotaStopNoticeShow noticeInfo = quotaStopNoticeShows[rowHandle];
                                if (!noticeInfo.HasRead)
                                {
                                    e.Appearance.Font = new Font(font.FontFamily, font.Size, FontStyle.Bold);

                                }

                            }
                            break;
                        }
                    case Key_quotaInfoGridView:
                        {
                            if (rowHandle >= 0 && rowHandle < quotaInfoNoticeShows.Count)
                            {
                                QuotaInfoNoticeShow noticeInfo = quotaInfoNoticeShows[rowHandle];
                                if (!noticeInfo.HasRead)
                                {
                                    e.Appearance.Font = new Font(font.FontFamily, font.Size, FontStyle.Bold);

                                }

                            }
                            break;
                        }
                }




            }
        }

        private void GridView_RowCellLink_Click(object sender, RowCellCustomDrawEventArgs e)
        {
        }

        private void HyperLinkEdit_Click1(object sender, EventArgs e)
        {
            HyperLinkEdit edit = sender as HyperLinkEdit;
            // Only links that start with the REFURLD prefix are opened. Any other text is ignored,
            // so Process.Start never receives it.
            if (!edit.Text.StartsWith(Language.REFURLD))
            {
                return;
            }
            Process.Start(edit.Text);
        }

        private void tbLatestCond_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in a filter box triggers that tab's search button. The box's Tag must
                // match the same key the button uses.
                string txtkey = ((TextEdit) sender).Tag.ToString();

                if (txtkey == NewQuotaPageParamKey)
                {
                    OkSearch.PerformClick();
                    return;
                }
                else if (txtkey == StopQuotaPageParamKey)
                {
                    OkSearch1.PerformClick();
                    return;
                }
                else if (txtkey == QuotaInfoPageParamKey)
                {
                    OkSearch2.PerformClick();
                }
            }
        }

        private void GridView_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            GridView gridView = sender as GridView;
            int rowHandle = gridView.FocusedRowHandle;
            // This reads the pushData_fieldName cell of the focused row. ToString throws if that
            // cell is null or the focus is not on a data row.
            string clickFieldName = gridView.GetRowCellValue(gridView.FocusedRowHandle, pushData_fieldName).ToString();
            object celValue = gridView.GetFocusedValue();
            string txtkey = gridView.Tag.ToString();
            switch (txtkey)
            {
                case NewQuotaPageParamKey:
                    {
                        if (rowHandle >= 0 && rowHandle < quotaNewNoticeShows.Count)
                        {
                            QuotaNewNoticeShow noticeInfo = quotaNewNoticeShows[rowHandle];
                            if (!noticeInfo.HasRead)
                            {
                                // Unread new-quota rows cannot open an editor, so their link
                                // cannot be clicked until they are read.
                                e.Cancel = true;
                            }
                        }
                        break;
                    }
                case InnerPageParamKey:
                    {
                        if (rowHandle >= 0 && rowHandle < innerNoticeShows.Count)
                        {
                            InnerNoticeShow noticeInfo = innerNoticeShows[rowHandle];
                            if (noticeInfo.HasRead)
                            {
                                // For inner notices the rule is reversed: rows with HasRead set
                                // are the ones blocked from editing.
                                e.Cancel = true;
                            }
                        }
                        break;
                    }
            }




        }


        private void GridView_RowStyle(object sender, RowStyleEventArgs e)
        {
            GridView gridView = sender as GridView;
            int rowHandle = e.RowHandle;
            Font font = e.Appearance.GetFont();

            switch (gridView.Tag.ToString())
            {
                case NewQuotaPageParamKey:
                    {
                        if (rowHandle >= 0 && rowHandle < quotaNewNoticeShows.Count)
                        {
                            QuotaNewNoticeShow noticeInfo = quotaNewNoticeShows[rowHandle];
                            if (!noticeInfo.HasRead)
                            {

                                e.Appearance.Font = new Font(font.FontFamily, font.Size, FontStyle.Bold);

                            }

                        }
                        break;
                    }
                case StopQuotaPageParamKey:
                    {
                        if (rowHandle >= 0 && rowHandle < quotaStopNoticeShows.Count)
                        {
                            QuotaStopNoticeShow noticeInfo = quotaStopNoticeShows[rowHandle];
                            if (!noticeInfo.HasRead)
                            {

                                e.Appearance.Font = new Font(font.FontFamily, font.Size, FontStyle.Bold);

                            }

                        }
                        break;
                    }
                case QuotaInfoPageParamKey:
                    {
                        if (rowHandle >= 0 && rowHandle < quotaInfoNoticeShows.Count)
                        {
                            QuotaInfoNoticeShow noticeInfo = quotaInfoNoticeShows[rowHandle];
                            if (!noticeInfo.HasRead)
                            {
                                e.Appearance.Font = new Font(font.FontFamily, font.Size, FontStyle.Bold);
                            }

                        }
                        break;
                    }
                case InnerPageParamKey:
                    {
                        if (rowHandle >= 0 && rowHandle < innerNoticeShows.Count)
                        {
                            InnerNoticeShow noticeInfo = innerNoticeShows[rowHandle];
                            if (!noticeInfo.HasRead)
                            {
                                e.Appearance.Font = new Font(font.FontFamily, font.Size, FontStyle.Bold);
                            }

                        }
                        break;
                    }
            }





        }

        private void HyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // Setting Handled stops the editor's own link opening for text without the REFURLD
            // prefix. This matches the check in HyperLinkEdit_Click1.
            if (!(((HyperLinkEdit) sender).Text.StartsWith(Language.REFURLD)))
            {
                e.Handled = true;
            }
        }

        private void SMMAnnouncement_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Detaches from the static UserChanged event. Otherwise Basis would keep a reference
            // to this form and call its handler after the form is closed.
            Basis.UserChanged -= SMMAnnouncement_UserChanged;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



    }



}
