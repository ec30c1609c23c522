/*
 * Sets options in SMMDateOption through its controls, saves them with simpleButton4_Click, and
 * checks what ProLocalConfigService stores. For the null display settings, it also checks how the
 * next block written with SheetWithBlock shows a missing value. Each test first sets
 * Basis.LocalConf as the dialog's starting point. The constructor logs in because writing a block
 * fetches data from the server.
 */
using System;
using System.Linq;
using BrabeLia;
using DevExpress.XtraEditors;
using ElveMex;
using GalmeDor;
using JaldeRix.Views;
using LanvoVia;
using Xunit;
using static DataPro.Tests.IndicatorEditTests;

namespace DataPro.Tests
{
    /// <summary>Options dialog (IdOptions): saved through ProLocalConfigService and followed by the next block written.</summary>
    [Collection(ServerCollection.Name)]
    public class OptionsTests
    {
        /// <summary>
        /// The token is needed for the GetStandardData call inside SheetWithBlock.
        /// </summary>
        public OptionsTests(ServerFixture server)
        {
            Basis.EVRIVOBaseLang = new LangMan(LANG_TYPE.zh_CN);
            Basis.EVRIVOBaseUsername = "demo";
            Basis.EVRIVOBaseToken = LoginHelper.Login("demo", "demo123".CreateMD5Hash().ToLower(), LANG_TYPE.zh_CN).token;
        }

        [Fact]
        public void NullTextIsSavedReadBackAndWrittenIntoTheNextBlock()
        {
            // Starts from the stored config rather than from a default.
            Basis.LocalConf = ProLocalConfigService.LocalConfig.Current;
            var form = new SMMDateOption(Basis.EVRIVOBaseLang);
            form.Show();
            // Ticking nulls-as-blanks with a text in dateEditWeek chooses the custom null type,
            // and that text becomes OptionNullText.
            Get<CheckEdit>(form, "checkEditNullsAsBlanks").Checked = true;
            Get<DateEdit>(form, "dateEditWeek").EditValue = "无数据";

            Call(form, "simpleButton4_Click", null, EventArgs.Empty);

            var saved = ProLocalConfigService.LocalConfig.Current;
            Assert.Equal(NULL_VALUE_SHOW_TYPE.CUSTOM, saved.OptionNullType);
            Assert.Equal("无数据", saved.OptionNullText);
            // Assigning the saved config makes the block writer show the custom text.
            Basis.LocalConf = saved;
            // 1000201 has no value for January 2024 in the data set
            var sheet = SheetWithBlock("2023-11-01", "2024-02-29", "1000201");
            // Rows 6 to 9 of column C hold the four monthly values, November to February.
            var values = Enumerable.Range(6, 4).Select(r => sheet.Cells[r, 3].Value2).ToList();
            Assert.Contains("无数据", values);
            // Three months are numbers and January is the text cell.
            Assert.Equal(3, values.OfType<double>().Count());
        }

        [Fact]
        public void FullUpdateChosenInTheDialogIsSaved()
        {
            // The default has full update off, so a true value afterwards shows the dialog changed
            // it.
            Basis.LocalConf = ProLocalConfig.CreateDefault();
            Assert.False(Basis.LocalConf.OptionFullUpdate);
            var form = new SMMDateOption(Basis.EVRIVOBaseLang);
            form.Show();
            // radioButton1 is a CheckEdit here; checking it selects full update.
            Get<CheckEdit>(form, "radioButton1").Checked = true;

            Call(form, "simpleButton4_Click", null, EventArgs.Empty);

            Assert.True(ProLocalConfigService.LocalConfig.Current.OptionFullUpdate);
        }

        [Fact]
        public void NullShownAsTheMarkIsWrittenIntoTheNextBlock()
        {
            Basis.LocalConf = ProLocalConfig.CreateDefault();
            var form = new SMMDateOption(Basis.EVRIVOBaseLang);
            form.Show();
            // checkEditRemainTitle selects the NA null type, which empty cells show as n.a.
            Get<CheckEdit>(form, "checkEditRemainTitle").Checked = true;

            Call(form, "simpleButton4_Click", null, EventArgs.Empty);

            // The save is seen on Basis.LocalConf without assigning it again.
            Assert.Equal(NULL_VALUE_SHOW_TYPE.NA, Basis.LocalConf.OptionNullType);
            // 1000201 has no value for January 2024 in the data set
            var sheet = SheetWithBlock("2023-11-01", "2024-02-29", "1000201");
            Assert.Contains("n.a.", Enumerable.Range(6, 4).Select(r => sheet.Cells[r, 3].Value2));
        }

        [Fact]
        public void FillModeWithoutTextSavesNothing()
        {
            Basis.LocalConf = ProLocalConfig.CreateDefault();
            // The default is saved first, so the later read proves nothing new was stored.
            ProLocalConfigService.LocalConfig.Save(Basis.LocalConf);
            var form = new SMMDateOption(Basis.EVRIVOBaseLang);
            form.Show();
            Get<CheckEdit>(form, "checkEditNullsAsBlanks").Checked = true;
            // Fill mode without a text is refused: the box it raises is answered, the null type
            // stays DEF4T and the form stays open.
            Get<DateEdit>(form, "dateEditWeek").EditValue = null;

            WithAnsweredBoxes(() => Call(form, "simpleButton4_Click", null, EventArgs.Empty));

            Assert.Equal(NULL_VALUE_SHOW_TYPE.DEF4T, ProLocalConfigService.LocalConfig.Current.OptionNullType);
            Assert.False(form.IsDisposed);
            form.Dispose();
        }
    }
}
