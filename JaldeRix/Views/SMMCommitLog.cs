/*
 * Shows a feedback dialog where the user enters a title and a description, optionally attaches
 * zipped log files, and submits them to a feedback URL. The constructor snapshots each editor's
 * original border and prompt colours. The edit handlers then switch between a red error look and
 * that snapshot as the user types or validation runs. On OK, the form checks for a login token,
 * validates the fields, asks for confirmation when logs are attached, then runs zipping, JSON
 * building, encryption and a multipart POST under a spinner. Every failure stage writes into one
 * shared error string. The spinner's completion callback reads that string, shows the result and
 * closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using AntdUI;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using Newtonsoft.Json;
using SMMAddinAssembly;
using GalmeDor;
using EvroRel;
using BrabeLia;
using SharpRaven.Data;
using Environment = System.Environment;

namespace JaldeRix.Views;

public class EVRIVOCommitLog : XtraForm
{
    /// <summary>
    /// Upper bound for the description, shared by the editor's MaxLength, the counter label and
    /// validation.
    /// </summary>
    private const int MemoEditMaxLength = 300;
    private const string RequiredMarkerHtml = "<color=255, 0, 0>*</color>";

    /// <summary>
    /// Red is used for both the error border and the empty-field prompt text.
    /// </summary>
    private static readonly Color RequiredPromptColor = Color.Red;
    /// <summary>
    /// Fallback prompt colour recorded for editors whose properties are not a
    /// RepositoryItemTextEdit.
    /// </summary>
    private static readonly Color DefaultPromptColor = Color.Gray;

    private IContainer components;
    private SimpleButton btnCancel;
    private SimpleButton btnOK;
    private TextEdit txtTitle;
    private MemoEdit txtContent;
    private CheckEdit chkZipLog;
    private LayoutControl layoutControl1;
    private LayoutControlGroup layoutControlGroup1;
    private EmptySpaceItem emptySpaceItem1;
    private LayoutControlItem layoutControlItem1;
    private LayoutControlItem layoutControlItem2;
    private LayoutControlItem layoutControlItem3;
    private LayoutControlItem layoutControlItem4;
    private LayoutControlItem layoutControlItem5;
    private EmptySpaceItem emptySpaceItem3;
    private EmptySpaceItem emptySpaceItem4;
    private EmptySpaceItem emptySpaceItem5;
    private LabelControl labelControlError;
    private LayoutControlItem layoutControlItemError;
    private LabelControl labelControlCount;
    private LayoutControlItem layoutControlItemCount;
    private EmptySpaceItem emptySpaceItem2;
    /// <summary>
    /// Original appearance per editor, keyed by the editor instance, so ResetBorder can restore
    /// exactly what the designer set.
    /// </summary>
    private readonly Dictionary<BaseEdit, BorderState> _borderStates = new();

    public EVRIVOCommitLog()
    {
        // InitBorderStates must run right after the controls exist and before any SetError, or the
        // snapshot would capture the red error look instead of the defaults.
        InitializeComponent();
        InitBorderStates();

        chkZipLog.Checked = true;
        labelControlError.Text = string.Empty;

        // These reset handlers subscribe to TextChanged before InitContentLimit adds its own.
        // Because handlers run in subscription order, an over-limit check can re-apply red after
        // the reset.
        SetupAutoReset(txtTitle);
        SetupAutoReset(txtContent);

        InitContentLimit();
        ApplySkinLocalization();
        // Fills the counter once so it shows a value before the first keystroke.
        UpdateCharCountLabel();
    }

    private void InitContentLimit()
    {
        // MaxLength stops typing past the limit, while OnContentTextChanged still marks the field
        // red if longer text gets in.
        txtContent.Properties.MaxLength = MemoEditMaxLength;
        txtContent.TextChanged += OnContentTextChanged;
    }

    /// <summary>
    /// Clearing the items each time the menu is about to open leaves the title editor with an empty
    /// context menu.
    /// </summary>
    private void OnTitleBeforeShowMenu(object sender, BeforeShowMenuEventArgs e)
    {
        e.Menu.Items.Clear();
    }

    private void OnContentBeforeShowMenu(object sender, BeforeShowMenuEventArgs e)
    {
        e.Menu.Items.Clear();
    }

    /// <summary>
    /// Runs on each content change. The counter is refreshed first, and a red border is set only
    /// when the length exceeds 300.
    /// </summary>
    private void OnContentTextChanged(object sender, EventArgs e)
    {
        UpdateCharCountLabel();

        if (GetTextLength() > MemoEditMaxLength)
            SetError(txtContent);
    }

    /// <summary>
    /// A null Text counts as length 0, so an empty editor shows 0 and fails the required check.
    /// </summary>
    private int GetTextLength()
    {
        return txtContent.Text?.Length ?? 0;
    }

    /// <summary>
    /// Puts the current length and the 300 limit into the translated format. For example, 120
    /// characters keeps the label gray, and 301 turns it red.
    /// </summary>
    private void UpdateCharCountLabel()
    {
        var length = GetTextLength();
        labelControlCount.Text = string.Format(LangKeyDefinition.SMM_COMMIT_LOG_MSG_CONTENT_COUNT_FORMAT.Translate(), length,
            MemoEditMaxLength);
        var isOver = length > MemoEditMaxLength;
        labelControlCount.Appearance.ForeColor = isOver ? Color.Red : Color.Gray;
        // Without UseForeColor the skin's colour would win and the red/gray choice would not show.
        labelControlCount.Appearance.Options.UseForeColor = true;
    }

    #region - 样式处理 -

    private void InitBorderStates()
    {
        SetupRequiredPromptColor(txtTitle);
        SetupRequiredPromptColor(txtContent);
    }

    /// <summary>
    /// Stores a copy of the border style, normal and focused border colours with their Use flags,
    /// and the prompt colour, so each can be restored separately.
    /// </summary>
    private void SetupRequiredPromptColor(BaseEdit edit)
    {
        _borderStates[edit] = new BorderState
        {
            Style = edit.Properties.BorderStyle,
            ColorUsed = edit.Properties.Appearance.BorderColor,
            UseColor = edit.Properties.Appearance.Options.UseBorderColor,
            FocusColorUsed = edit.Properties.AppearanceFocused.BorderColor,
            FocusUseColor = edit.Properties.AppearanceFocused.Options.UseBorderColor,
            PromptColor = GetNullValuePromptForeColor(edit)
        };
    }

    private static Color GetNullValuePromptForeColor(BaseEdit edit)
    {
        return edit.Properties is RepositoryItemTextEdit textEditProperties ? textEditProperties.NullValuePromptForeColor : DefaultPromptColor;
    }

    /// <summary>
    /// Returns early when nothing changes, which avoids a Refresh on every reset. Refresh is needed
    /// so the prompt repaints in the new colour.
    /// </summary>
    private static void SetNullValuePromptForeColor(BaseEdit edit, Color color)
    {
        if (edit.Properties is not RepositoryItemTextEdit textEditProperties)
            return;

        if (textEditProperties.NullValuePromptForeColor == color)
            return;

        textEditProperties.NullValuePromptForeColor = color;
        edit.Refresh();
    }

    /// <summary>
    /// Sets both the normal and focused appearances, so the red border stays visible while the
    /// editor has focus.
    /// </summary>
    private void SetError(BaseEdit edit)
    {
        edit.Properties.BorderStyle = BorderStyles.Simple;
        edit.Properties.Appearance.BorderColor = RequiredPromptColor;
        edit.Properties.Appearance.Options.UseBorderColor = true;
        edit.Properties.AppearanceFocused.BorderColor = RequiredPromptColor;
        edit.Properties.AppearanceFocused.Options.UseBorderColor = true;
        SetNullValuePromptForeColor(edit, RequiredPromptColor);
    }

    /// <summary>
    /// Editors with no stored snapshot are left untouched.
    /// </summary>
    private void ResetBorder(BaseEdit edit)
    {
        if (!_borderStates.TryGetValue(edit, out var state))
            return;

        edit.Properties.BorderStyle = state.Style;
        edit.Properties.Appearance.BorderColor = state.ColorUsed;
        edit.Properties.Appearance.Options.UseBorderColor = state.UseColor;
        edit.Properties.AppearanceFocused.BorderColor = state.FocusColorUsed;
        edit.Properties.AppearanceFocused.Options.UseBorderColor = state.FocusUseColor;
        SetNullValuePromptForeColor(edit, state.PromptColor);
    }

    /// <summary>
    /// The local function captures the editor, so one handler serves both Enter and TextChanged.
    /// The red look lasts only until the user focuses or types in the field.
    /// </summary>
    private void SetupAutoReset(BaseEdit edit)
    {
        void OnEdited(object sender, EventArgs e)
        {
            ResetBorder(edit);
        }

        edit.Enter += OnEdited;
        edit.TextChanged += OnEdited;
    }

    #endregion

    #region - Skin -

    /// <summary>
    /// Translates the designer's English captions through the language helper. The three layout
    /// items also get the required mark.
    /// </summary>
    private void ApplySkinLocalization()
    {
        Text = TransText(Text);
        SetRequiredItemText(layoutControlItem1, layoutControlItem1.Text);
        SetRequiredItemText(layoutControlItem2, layoutControlItem2.Text);
        SetRequiredItemText(layoutControlItem3, layoutControlItem3.Text);
        chkZipLog.Properties.Caption = TransText(chkZipLog.Properties.Caption);
        btnOK.Text = TransText(btnOK.Text);
        btnCancel.Text = TransText(btnCancel.Text);
        txtTitle.Properties.NullValuePrompt = TransText(txtTitle.Properties.NullValuePrompt);
        txtContent.Properties.NullValuePrompt = TransText(txtContent.Properties.NullValuePrompt);
    }

    /// <summary>
    /// HTML captions are enabled so markup in the caption is rendered, not shown as text. The
    /// translated mark is put in front of the translated caption once its trailing end symbol has
    /// been removed.
    /// </summary>
    private void SetRequiredItemText(LayoutControlItem item, string text)
    {
        item.AllowHtmlStringInCaption = true;
        item.Text = LangKeyDefinition.SMM_COMMIT_LOG_TITLE_MARK.Translate() + TrimLastRequiredMarker(TransText(text));
    }

    /// <summary>
    /// Null or empty text is returned as it is. Otherwise, if the text ends with the translated end
    /// symbol, only its last character is cut off.
    /// </summary>
    private static string TrimLastRequiredMarker(string text)
    {
        if (string.IsNullOrEmpty(text))
            return text;

        var markerEndSymbol = LangKeyDefinition.SMM_COMMIT_LOG_TITLE_MARK_END.Translate();
        if (text.EndsWith(markerEndSymbol, StringComparison.Ordinal))
            return text.Substring(0, text.Length - 1);

        return text;
    }

    private string TransText(string text)
    {
        return Basis.EVRIVOBaseLang.TransText(text);
    }

    #endregion

    #region - 提交 -

    /// <summary>
    /// Restores both editors so a red border from an earlier attempt does not remain after a valid
    /// retry.
    /// </summary>
    private void ResetAllBorder()
    {
        ResetBorder(txtTitle);
        ResetBorder(txtContent);
    }

    /// <summary>
    /// Checks both fields without stopping at the first failure, so the title and the content can
    /// be marked red together. Whitespace-only text counts as empty, and content over 300
    /// characters also fails.
    /// </summary>
    private bool CheckRequired()
    {
        ResetAllBorder();

        var failed = false;

        if (string.IsNullOrWhiteSpace(txtTitle.Text))
        {
            SetError(txtTitle);
            failed = true;
        }

        if (string.IsNullOrWhiteSpace(txtContent.Text) || GetTextLength() > MemoEditMaxLength)
        {
            SetError(txtContent);
            failed = true;
        }

        return !failed;
    }

    private void OnOkClick(object sender, EventArgs e)
    {
        // An empty token means no login. The dialog stops here, before validation, and shows an
        // error box.
        if (string.IsNullOrEmpty(Basis.EVRIVOBaseToken))
        {
            XtraMessageBox.Show(this, TransText(LangKeyDefinition.SMM_COMMIT_LOG_DIALOG_NO_LOGIN_CONTENT.Translate()),
                TransText(LangKeyDefinition.SMM_COMMIT_LOG_DIALOG_NO_LOGIN_TITLE.Translate()), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return;
        }

        // These texts are prepared before the spinner starts, because the completion callback
        // reuses the title and the success tip.
        var title = TransText(LangKeyDefinition.SMM_COMMIT_LOG.Translate());
        var msg = TransText(LangKeyDefinition.SMM_COMMIT_LOG_DIALOG_SUBMIT_SURE.Translate());
        var successTip = TransText(LangKeyDefinition.SMM_COMMIT_LOG_UPLOADING_SUCCINCT.Translate());

        if (!CheckRequired())
            return;

        LogUtil.Info(SMMCommitLogAssembly.LOG_TAG, string.Format(LangKeyDefinition.SMM_COMMIT_LOG_MSG_INFO_IS_ZIP.Translate(), chkZipLog.Checked));

        // The confirmation box appears only when logs are attached. Answering No logs that choice
        // and leaves the form open and unchanged.
        if (chkZipLog.Checked &&
            XtraMessageBox.Show(this, msg, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
        {
            LogUtil.Info(SMMCommitLogAssembly.LOG_TAG, LangKeyDefinition.SMM_COMMIT_LOG_MSG_INFO_IS_NO_ZIP.Translate());
            return;
        }

        // Both buttons stay disabled while work runs and are enabled again only in the completion
        // callback.
        btnOK.Enabled = false;
        btnCancel.Enabled = false;

        // zipFile stays null when logs are not attached, and the upload then goes without a file.
        // zipErrorMsg stays null only if zipping, the server response and the network all succeed.
        string zipFile = null;
        string zipErrorMsg = null;

        //界面显示状态
        Spin.open(layoutControl1, Localization.Get(LangKeyDefinition.SMM_COMMIT_LOG_MSG_WAITING.Translate(), TransText(LangKeyDefinition.SMM_COMMIT_LOG_MSG_PACKING.Translate())), config =>
        {
            config.Value = null;
            config.Text = TransText(LangKeyDefinition.SMM_COMMIT_LOG_UPLOADING.Translate());

            config.SetBack(Basis.COLOUR_GREY_A);
            config.SetColor(Basis.COLOUR_BLUE);
            config.SetFore(Basis.COLOUR_BLACK);
            config.SetRadius(0);
            try
            {
                if (chkZipLog.Checked)
                {
                    LogUtil.Info(SMMCommitLogAssembly.LOG_TAG, LangKeyDefinition.SMM_COMMIT_LOG_MSG_ZIPPING.Translate());

                    //generate ZIP file
                    var errorMsg = LogUtil.CreateLogZipArchive(out zipFile);

                    if (!string.IsNullOrEmpty(errorMsg))
                    {
                        zipErrorMsg = errorMsg;
                        LogUtil.Error(SMMCommitLogAssembly.LOG_TAG, string.Format(LangKeyDefinition.SMM_COMMIT_LOG_MSG_ERROR.Translate(), errorMsg));
                    }
                    else
                    {
                        LogUtil.Info(SMMCommitLogAssembly.LOG_TAG, LangKeyDefinition.SMM_COMMIT_LOG_MSG_ZIP_END.Translate());
                    }
                }
            }
            catch (Exception ex)
            {
                // A thrown exception is handled like a returned error. In addition, a local log
                // records the title, content, IsET flag and message.
                zipErrorMsg = ex.Message;
                LogUtil.Error(SMMCommitLogAssembly.LOG_TAG, string.Format(LangKeyDefinition.SMM_COMMIT_LOG_MSG_ERROR.Translate(), zipErrorMsg), ex);
                //write local crash log
                LogUtil.WriteLog(string.Format(LangKeyDefinition.SMM_COMMIT_LOG_MSG_LOCAL_LOG.Translate(), Environment.NewLine, this.txtTitle.Text, this.txtContent.Text, Basis.IsET, zipErrorMsg), ErrorLevel.Info);
            }

            // The upload is skipped entirely when zipping failed, so the recorded zip error is
            // what the user sees.
            if (string.IsNullOrEmpty(zipErrorMsg))
            {
                // Serialises a flat JSON object with username, title and content under translated
                // key names. This JSON is the text that gets encrypted.
                var text = JsonConvert.SerializeObject(new Dictionary<string, string>
                {
                    { LangKeyDefinition.SMM_COMMIT_LOG_MSG_CONTENT_JSON_USERNAME.Translate(), Basis.EVRIVOBaseUsername },
                    { LangKeyDefinition.SMM_COMMIT_LOG_MSG_CONTENT_JSON_TITLE.Translate(), this.txtTitle.Text },
                    { LangKeyDefinition.SMM_COMMIT_LOG_MSG_CONTENT_JSON_CONTENT.Translate(), this.txtContent.Text }
                });

                // Only the encrypted text is used. If encryption fails, postContentEncrypted is
                // null and is sent as such.
                encrypt(text, out var postContentEncrypted, out _);

                // Form fields sent alongside the optional zip file: the key constant, the API
                // language code, a fixed parameter pair and the encrypted payload.
                var param = new Dictionary<string, string>
                {
                    { LangKeyDefinition.SMM_COMMIT_LOG_MSG_CONTENT_JSON_ENCRYPT_KEY.Translate(), SMMEncryptionKey.OPENAI_APP_POST_KEY },
                    { LangKeyDefinition.SMM_COMMIT_LOG_MSG_CONTENT_JSON_LANGUAGE_CODE.Translate(), Basis.EVRIVOBaseLang.ApiCode },
                    { LangKeyDefinition.SMM_COMMIT_LOG_MSG_CONTENT_JSON_TO_SERVER_PARAMS.Translate(), LangKeyDefinition.SMM_COMMIT_LOG_MSG_CONTENT_JSON_TO_SERVER_PARAMS_VALUE.Translate() },
                    { LangKeyDefinition.SMM_COMMIT_LOG_MSG_CONTENT_JSON_POST_CONTENT.Translate(), postContentEncrypted }
                };

                try
                {
                    EVRIVOHttpClient.SendPostMultipartFormRequest<Response>(new UrlInfo(Basis.EVRIVOBaseLang.Lang).GetFeedbackUrl(), param, zipFile, response =>
                    {
                        // A non-zero response code counts as a server-side failure. The server's
                        // message becomes the text shown to the user.
                        if (response.Code != 0)
                        {
                            zipErrorMsg = response.Msg;
                            LogUtil.Error(SMMCommitLogAssembly.LOG_TAG, string.Format(LangKeyDefinition.SMM_COMMIT_LOG_MSG_ERROR.Translate(), response.Msg));
                        }
                    });
                }
                catch (Exception ex)
                {
                    // The exception is unwrapped once so that wrapped timeout, cancellation or
                    // HTTP errors are recognised. The two branches differ only in whether the
                    // inner or the outer message is used.
                    var innerException = ex.InnerException ?? ex;
                    if (innerException is EVRIVOHttpTimeoutException || innerException is TaskCanceledException || innerException is EVRIVOHttpException)
                    {
                        var error = innerException.Message;
                        LogUtil.Error(SMMCommitLogAssembly.LOG_TAG, string.Format(LangKeyDefinition.SMM_COMMIT_LOG_MSG_ERROR.Translate(), error));
                        //write local crash log
                        LogUtil.WriteLog(string.Format(LangKeyDefinition.SMM_COMMIT_LOG_MSG_LOCAL_LOG.Translate(), Environment.NewLine, this.txtTitle.Text, this.txtContent.Text, Basis.IsET, error), ErrorLevel.Info);

                        zipErrorMsg = string.Format(LangKeyDefinition.SMM_COMMIT_LOG_MSG_NET_LOG.Translate(), Environment.NewLine, TransText(LangKeyDefinition.SMM_COMMIT_LOG_UPLOADING_RESULT.Translate()), TransText(LangKeyDefinition.SMM_COMMIT_LOG_MSG_UPLOADING_RESULT_FAIL.Translate()), error);
                    }
                    else
                    {
                        LogUtil.Error(SMMCommitLogAssembly.LOG_TAG, string.Format(LangKeyDefinition.SMM_COMMIT_LOG_MSG_ERROR.Translate(), ex.Message));
                        //write local crash log
                        LogUtil.WriteLog(string.Format(LangKeyDefinition.SMM_COMMIT_LOG_MSG_LOCAL_LOG.Translate(), Environment.NewLine, this.txtTitle.Text,
                            this.txtContent.Text, Basis.IsET, ex.Message), ErrorLevel.Info);
                        zipErrorMsg = string.Format(LangKeyDefinition.SMM_COMMIT_LOG_MSG_NET_LOG.Translate(), Environment.NewLine, TransText(LangKeyDefinition.SMM_COMMIT_LOG_UPLOADING_RESULT.Translate()), TransText(LangKeyDefinition.SMM_COMMIT_LOG_MSG_UPLOADING_RESULT_FAIL.Translate()), ex.Message);
                    }
                }
                finally
                {
                    // Deletes the archive whether the post succeeded, was rejected or threw.
                    DeleteZipFile(zipFile);
                }
            }
        }, () =>
        {
            //window message Invoke
            this.Invoke((MethodInvoker)delegate
            {
                // Runs after the spinner's work ends. Invoke makes the message boxes and button
                // changes run on the form's UI thread.
                if (string.IsNullOrEmpty(zipErrorMsg))
                {
                    LogUtil.Info(SMMCommitLogAssembly.LOG_TAG, LangKeyDefinition.SMM_COMMIT_LOG_MSG_INFO_END.Translate());
                    XtraMessageBox.Show(this, successTip);
                }
                else
                {
                    XtraMessageBox.Show(this, TransText(zipErrorMsg), title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                btnOK.Enabled = true;
                btnCancel.Enabled = true;

                // The form closes after both success and failure, so a retry means opening the
                // dialog again.
                Close();
            });
        });
    }

    /// <summary>
    /// Skips blank or missing paths. A failed delete is swallowed so that cleanup can never replace
    /// the upload result.
    /// </summary>
    private static void DeleteZipFile(string filePath)
    {
        if (string.IsNullOrWhiteSpace(filePath) || !File.Exists(filePath))
            return;

        try
        {
            File.Delete(filePath);
        }
        catch
        {
            // ignored
        }
    }

    private void OnCancelClick(object sender, EventArgs e)
    {
        Close();
    }

    #endregion

    #region - 加密 -

    /// <summary>
    /// Both outputs start as null, so after an exception targetData is still null. errorMsg is set
    /// when the codec returns an empty result or throws.
    /// </summary>
    private void encrypt(string sourceData, out string targetData, out string errorMsg)
    {
        targetData = null;
        errorMsg = null;

        //加密
        try
        {
            targetData = SMMCodecCore.Encrypt(sourceData, SMMEncryptionKey.OPENAI_APP_POST_KEY);
            if (string.IsNullOrEmpty(targetData))
            {
                errorMsg = LangKeyDefinition.SMM_COMMIT_LOG_MSG_ENCRYPT_CONTENT_NULL_ERROR.Translate();
            }
        }
        catch (Exception ex)
        {
            errorMsg = LangKeyDefinition.SMM_COMMIT_LOG_MSG_ENCRYPT_CONTENT_ERROR.Translate() + ex.Message;
        }
    }

    #endregion

    #region - Designer -

    /// <summary>
    /// Disposes the designer container when disposing explicitly, then lets the base form release
    /// the rest.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout, with title limited to 50 characters and content to 300. It wires OK,
    /// Cancel and the context-menu handlers, and sets English captions that ApplySkinLocalization
    /// later translates.
    /// </summary>
    private void InitializeComponent()
    {
        btnOK = new SimpleButton();
        layoutControl1 = new LayoutControl();
        labelControlCount = new LabelControl();
        labelControlError = new LabelControl();
        chkZipLog = new CheckEdit();
        btnCancel = new SimpleButton();
        txtTitle = new TextEdit();
        txtContent = new MemoEdit();
        layoutControlGroup1 = new LayoutControlGroup();
        emptySpaceItem1 = new EmptySpaceItem();
        layoutControlItem1 = new LayoutControlItem();
        layoutControlItem2 = new LayoutControlItem();
        layoutControlItem3 = new LayoutControlItem();
        layoutControlItem4 = new LayoutControlItem();
        layoutControlItem5 = new LayoutControlItem();
        emptySpaceItem3 = new EmptySpaceItem();
        emptySpaceItem4 = new EmptySpaceItem();
        emptySpaceItem5 = new EmptySpaceItem();
        layoutControlItemError = new LayoutControlItem();
        layoutControlItemCount = new LayoutControlItem();
        emptySpaceItem2 = new EmptySpaceItem();
        ((ISupportInitialize)layoutControl1).BeginInit();
        layoutControl1.SuspendLayout();
        ((ISupportInitialize)chkZipLog.Properties).BeginInit();
        ((ISupportInitialize)txtTitle.Properties).BeginInit();
        ((ISupportInitialize)txtContent.Properties).BeginInit();
        ((ISupportInitialize)layoutControlGroup1).BeginInit();
        ((ISupportInitialize)emptySpaceItem1).BeginInit();
        ((ISupportInitialize)layoutControlItem1).BeginInit();
        ((ISupportInitialize)layoutControlItem2).BeginInit();
        ((ISupportInitialize)layoutControlItem3).BeginInit();
        ((ISupportInitialize)layoutControlItem4).BeginInit();
        ((ISupportInitialize)layoutControlItem5).BeginInit();
        ((ISupportInitialize)emptySpaceItem3).BeginInit();
        ((ISupportInitialize)emptySpaceItem4).BeginInit();
        ((ISupportInitialize)emptySpaceItem5).BeginInit();
        ((ISupportInitialize)layoutControlItemError).BeginInit();
        ((ISupportInitialize)layoutControlItemCount).BeginInit();
        ((ISupportInitialize)emptySpaceItem2).BeginInit();
        SuspendLayout();
        // 
        // btnOK
        // 
        btnOK.Location = new Point(82, 330);
        btnOK.Margin = new System.Windows.Forms.Padding(4);
        btnOK.Name = "btnOK";
        btnOK.Size = new Size(66, 22);
        btnOK.StyleController = layoutControl1;
        btnOK.TabIndex = 0;
        btnOK.Text = "OK";
        btnOK.Click += OnOkClick;
        // 
        // layoutControl1
        // 
        layoutControl1.AllowCustomization = false;
        layoutControl1.Controls.Add(labelControlCount);
        layoutControl1.Controls.Add(labelControlError);
        layoutControl1.Controls.Add(chkZipLog);
        layoutControl1.Controls.Add(btnCancel);
        layoutControl1.Controls.Add(btnOK);
        layoutControl1.Controls.Add(txtTitle);
        layoutControl1.Controls.Add(txtContent);
        layoutControl1.Dock = DockStyle.Fill;
        layoutControl1.Location = new Point(0, 0);
        layoutControl1.Name = "layoutControl1";
        layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(422, 105, 650, 400);
        layoutControl1.Root = layoutControlGroup1;
        layoutControl1.Size = new Size(369, 364);
        layoutControl1.TabIndex = 14;
        layoutControl1.Text = "layoutControl1";
        // 
        // labelControlCount
        // 
        labelControlCount.AutoSizeMode = LabelAutoSizeMode.Horizontal;
        labelControlCount.Location = new Point(324, 194);
        labelControlCount.Name = "labelControlCount";
        labelControlCount.Size = new Size(33, 14);
        labelControlCount.StyleController = layoutControl1;
        labelControlCount.TabIndex = 17;
        labelControlCount.Text = "0/300";
        // 
        // labelControlError
        // 
        labelControlError.Location = new Point(12, 312);
        labelControlError.Name = "labelControlError";
        labelControlError.Size = new Size(345, 14);
        labelControlError.StyleController = layoutControl1;
        labelControlError.TabIndex = 15;
        // 
        // chkZipLog
        // 
        chkZipLog.EditValue = true;
        chkZipLog.Location = new Point(64, 212);
        chkZipLog.Margin = new System.Windows.Forms.Padding(4);
        chkZipLog.Name = "chkZipLog";
        chkZipLog.Properties.Caption = "Attach log files";
        chkZipLog.Size = new Size(293, 19);
        chkZipLog.StyleController = layoutControl1;
        chkZipLog.TabIndex = 0;
        // 
        // btnCancel
        // 
        btnCancel.Location = new Point(222, 330);
        btnCancel.Margin = new System.Windows.Forms.Padding(4);
        btnCancel.Name = "btnCancel";
        btnCancel.Size = new Size(65, 22);
        btnCancel.StyleController = layoutControl1;
        btnCancel.TabIndex = 1;
        btnCancel.Text = "Cancel";
        btnCancel.Click += OnCancelClick;
        // 
        // txtTitle
        // 
        txtTitle.Location = new Point(64, 12);
        txtTitle.Margin = new System.Windows.Forms.Padding(4);
        txtTitle.Name = "txtTitle";
        txtTitle.Properties.MaxLength = 50;
        txtTitle.Properties.NullValuePrompt = "Please enter a title";
        txtTitle.Properties.BeforeShowMenu += OnTitleBeforeShowMenu;
        txtTitle.Size = new Size(293, 20);
        txtTitle.StyleController = layoutControl1;
        txtTitle.TabIndex = 3;
        // 
        // txtContent
        // 
        txtContent.Location = new Point(64, 36);
        txtContent.Margin = new System.Windows.Forms.Padding(4);
        txtContent.Name = "txtContent";
        txtContent.Properties.MaxLength = MemoEditMaxLength;
        txtContent.Properties.NullValuePrompt = "Please describe the problem";
        txtContent.Properties.BeforeShowMenu += OnContentBeforeShowMenu;
        txtContent.Size = new Size(293, 154);
        txtContent.StyleController = layoutControl1;
        txtContent.TabIndex = 4;
        // 
        // layoutControlGroup1
        // 
        layoutControlGroup1.AllowCustomizeChildren = false;
        layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
        layoutControlGroup1.GroupBordersVisible = false;
        layoutControlGroup1.Items.AddRange(new BaseLayoutItem[]
        {
            emptySpaceItem1, layoutControlItem1, layoutControlItem2, layoutControlItem3, layoutControlItem4, layoutControlItem5,
            emptySpaceItem3, emptySpaceItem4, emptySpaceItem5, layoutControlItemError, layoutControlItemCount, emptySpaceItem2
        });
        layoutControlGroup1.Name = "Root";
        layoutControlGroup1.Size = new Size(369, 364);
        layoutControlGroup1.TextVisible = false;
        // 
        // emptySpaceItem1
        // 
        emptySpaceItem1.AllowHotTrack = false;
        emptySpaceItem1.Location = new Point(0, 223);
        emptySpaceItem1.Name = "emptySpaceItem1";
        emptySpaceItem1.ShowInCustomizationForm = false;
        emptySpaceItem1.Size = new Size(349, 77);
        emptySpaceItem1.TextSize = new Size(0, 0);
        // 
        // layoutControlItem1
        // 
        layoutControlItem1.AllowHtmlStringInCaption = true;
        layoutControlItem1.Control = txtTitle;
        layoutControlItem1.Location = new Point(0, 0);
        layoutControlItem1.Name = "layoutControlItem1";
        layoutControlItem1.ShowInCustomizationForm = false;
        layoutControlItem1.Size = new Size(349, 24);
        layoutControlItem1.Text = "Title";
        layoutControlItem1.TextSize = new Size(48, 14);
        // 
        // layoutControlItem2
        // 
        layoutControlItem2.AllowHtmlStringInCaption = true;
        layoutControlItem2.Control = txtContent;
        layoutControlItem2.Location = new Point(0, 24);
        layoutControlItem2.MinSize = new Size(50, 120);
        layoutControlItem2.Name = "layoutControlItem2";
        layoutControlItem2.ShowInCustomizationForm = false;
        layoutControlItem2.Size = new Size(349, 158);
        layoutControlItem2.SizeConstraintsType = SizeConstraintsType.Custom;
        layoutControlItem2.Text = "Content";
        layoutControlItem2.TextSize = new Size(48, 14);
        // 
        // layoutControlItem3
        // 
        layoutControlItem3.AllowHtmlStringInCaption = true;
        layoutControlItem3.Control = chkZipLog;
        layoutControlItem3.Location = new Point(0, 200);
        layoutControlItem3.Name = "layoutControlItem3";
        layoutControlItem3.ShowInCustomizationForm = false;
        layoutControlItem3.Size = new Size(349, 23);
        layoutControlItem3.Text = "Log";
        layoutControlItem3.TextSize = new Size(48, 14);
        // 
        // layoutControlItem4
        // 
        layoutControlItem4.Control = btnOK;
        layoutControlItem4.Location = new Point(70, 318);
        layoutControlItem4.Name = "layoutControlItem4";
        layoutControlItem4.ShowInCustomizationForm = false;
        layoutControlItem4.Size = new Size(70, 26);
        layoutControlItem4.TextSize = new Size(0, 0);
        layoutControlItem4.TextVisible = false;
        // 
        // layoutControlItem5
        // 
        layoutControlItem5.Control = btnCancel;
        layoutControlItem5.Location = new Point(210, 318);
        layoutControlItem5.Name = "layoutControlItem5";
        layoutControlItem5.ShowInCustomizationForm = false;
        layoutControlItem5.Size = new Size(69, 26);
        layoutControlItem5.TextSize = new Size(0, 0);
        layoutControlItem5.TextVisible = false;
        // 
        // emptySpaceItem3
        // 
        emptySpaceItem3.AllowHotTrack = false;
        emptySpaceItem3.Location = new Point(140, 318);
        emptySpaceItem3.Name = "emptySpaceItem3";
        emptySpaceItem3.ShowInCustomizationForm = false;
        emptySpaceItem3.Size = new Size(70, 26);
        emptySpaceItem3.TextSize = new Size(0, 0);
        // 
        // emptySpaceItem4
        // 
        emptySpaceItem4.AllowHotTrack = false;
        emptySpaceItem4.Location = new Point(0, 318);
        emptySpaceItem4.Name = "emptySpaceItem4";
        emptySpaceItem4.ShowInCustomizationForm = false;
        emptySpaceItem4.Size = new Size(70, 26);
        emptySpaceItem4.TextSize = new Size(0, 0);
        // 
        // emptySpaceItem5
        // 
        emptySpaceItem5.AllowHotTrack = false;
        emptySpaceItem5.Location = new Point(279, 318);
        emptySpaceItem5.Name = "emptySpaceItem5";
        emptySpaceItem5.ShowInCustomizationForm = false;
        emptySpaceItem5.Size = new Size(70, 26);
        emptySpaceItem5.TextSize = new Size(0, 0);
        // 
        // layoutControlItemError
        // 
        layoutControlItemError.Control = labelControlError;
        layoutControlItemError.Location = new Point(0, 300);
        layoutControlItemError.Name = "layoutControlItemError";
        layoutControlItemError.Size = new Size(349, 18);
        layoutControlItemError.TextSize = new Size(0, 0);
        layoutControlItemError.TextVisible = false;
        // 
        // layoutControlItemCount
        // 
        layoutControlItemCount.Control = labelControlCount;
        layoutControlItemCount.Location = new Point(312, 182);
        layoutControlItemCount.Name = "layoutControlItemCount";
        layoutControlItemCount.Size = new Size(37, 18);
        layoutControlItemCount.TextSize = new Size(0, 0);
        layoutControlItemCount.TextVisible = false;
        // 
        // emptySpaceItem2
        // 
        emptySpaceItem2.AllowHotTrack = false;
        emptySpaceItem2.Location = new Point(0, 182);
        emptySpaceItem2.Name = "emptySpaceItem2";
        emptySpaceItem2.Size = new Size(312, 18);
        emptySpaceItem2.TextSize = new Size(0, 0);
        // 
        // SMMCommitLog
        // 
        AutoScaleDimensions = new SizeF(7f, 14f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(369, 364);
        Controls.Add(layoutControl1);
        DoubleBuffered = true;
        IconOptions.ShowIcon = false;
        LookAndFeel.SkinName = "WXI";
        LookAndFeel.UseDefaultLookAndFeel = false;
        Margin = new System.Windows.Forms.Padding(4);
        MinimizeBox = false;
        Name = "SMMCommitLog";
        StartPosition = FormStartPosition.CenterParent;
        Text = "Submit Log";
        ((ISupportInitialize)layoutControl1).EndInit();
        layoutControl1.ResumeLayout(false);
        ((ISupportInitialize)chkZipLog.Properties).EndInit();
        ((ISupportInitialize)txtTitle.Properties).EndInit();
        ((ISupportInitialize)txtContent.Properties).EndInit();
        ((ISupportInitialize)layoutControlGroup1).EndInit();
        ((ISupportInitialize)emptySpaceItem1).EndInit();
        ((ISupportInitialize)layoutControlItem1).EndInit();
        ((ISupportInitialize)layoutControlItem2).EndInit();
        ((ISupportInitialize)layoutControlItem3).EndInit();
        ((ISupportInitialize)layoutControlItem4).EndInit();
        ((ISupportInitialize)layoutControlItem5).EndInit();
        ((ISupportInitialize)emptySpaceItem3).EndInit();
        ((ISupportInitialize)emptySpaceItem4).EndInit();
        ((ISupportInitialize)emptySpaceItem5).EndInit();
        ((ISupportInitialize)layoutControlItemError).EndInit();
        ((ISupportInitialize)layoutControlItemCount).EndInit();
        ((ISupportInitialize)emptySpaceItem2).EndInit();
        ResumeLayout(false);
    }

    #endregion

    #region - Border State -

    /// <summary>
    /// Value snapshot of one editor's appearance, captured once by SetupRequiredPromptColor and
    /// applied by ResetBorder.
    /// </summary>
    private struct BorderState
    {
        public BorderStyles Style { get; set; }
        public Color ColorUsed { get; set; }
        public bool UseColor { get; set; }
        public Color FocusColorUsed { get; set; }
        public bool FocusUseColor { get; set; }
        public Color PromptColor { get; set; }
    }

    #endregion
}
