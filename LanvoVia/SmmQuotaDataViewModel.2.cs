/*
 * Exposes options as bindable view-model properties. Plain text options are stored as given. The
 * target and sort selections are kept as strings holding numeric codes, and display names,
 * captions and two boolean checks for each are computed from them on every read. POCOViewModel
 * makes DevExpress generate a subclass that raises change notifications for the virtual
 * properties. DependsOnProperties makes a change to OptionTarget or OptionSortCheck also notify
 * every property derived from it, so bound controls refresh together.
 */
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.POCO;
using GalmeDor;
using GalmeDor.Basis;
using ElveMex;

namespace LanvoVia
{
    [POCOViewModel()]
    public partial class SmmQuotaDataViewModel
    {

        #region Time Text Exist
        private string pTimeTextStr;
        public virtual string OptionTimeText
        {
            get
            {
                return pTimeTextStr;
            }

            set
            {
                pTimeTextStr = value;
            }
        }
        #endregion

        #region Format Text Exist
        private string pFormatTextStr;
        public virtual string OptionFormatText
        {
            get
            {
                return pFormatTextStr;
            }

            set
            {
                pFormatTextStr = value;
            }
        }
        #endregion

        #region Target
        /// <summary>
        /// OptionTarget holds an ExportPosition code as text; the properties below convert it with
        /// Convert.ToInt32, so non-numeric text throws FormatException when they are read, while
        /// null converts to 0.
        /// </summary>
        private string pTarget;
        public virtual string OptionTarget
        {
            get
            {
                return pTarget;
            }

            set
            {
                pTarget = value;
            }
        }
        private string pTargetText;
        /// <summary>
        /// Recomputed on every read from OptionTarget and SmmBaseLang.GetLang(), so a language
        /// change shows only after the next OptionTarget change raises a refresh.
        /// </summary>
        [DependsOnProperties("OptionTarget")]
        public virtual string OptionTargetText
        {
            get
            {
                var adss1 = OptionTarget;
                // For example, OptionTarget "2" becomes (ExportPosition)2 and is turned into its
                // name for the current language.
                return ProUtils.GetTargetName(
                    (ExportPosition)System.Convert.ToInt32(OptionTarget),
                    SmmBaseLang.GetLang()
                    );
            }

            set
            {
                pTargetText = value;
            }
        }
        private string pTargetCaptionText;
        [DependsOnProperties("OptionTarget")]
        public virtual string OptionTargetCaptionText
        {
            get
            {
                var adss1 = OptionTarget;
                ExportPosition _ExportPosition = (ExportPosition)System.Convert.ToInt32(OptionTarget);
                // The caption is stored in pTargetCaptionText and returned, but each read
                // recomputes it rather than reusing the stored one.
                pTargetCaptionText =ProUtils.GetTargetCation(_ExportPosition,
                    SmmBaseLang.GetLang()
                    );
                return pTargetCaptionText;
            }

            set
            {
                pTargetCaptionText = value;
            }
        }


        private bool pCurrentSheetCheck = false;
        /// <summary>
        /// True exactly when OptionTarget equals AppCfgFunc()[41]; as long as that code differs
        /// from AppCfgFunc()[42], at most one of this and OptionNewSheetCheck is true.
        /// </summary>
        [DependsOnProperties("OptionTarget")]
        public virtual bool OptionCurrentSheetCheck
        {
            get
            {

                return OptionTarget == AppCfgFunc()[41];
            }
            set
            {
                pCurrentSheetCheck = true;
            }
        }

        private bool pNewSheetCheck = false;
        [DependsOnProperties("OptionTarget")]
        public virtual bool OptionNewSheetCheck
        {
            get
            {
                // The string == comparison is exact and ordinal, so a code with extra spaces or
                // different case matches neither sheet check.
                return OptionTarget == AppCfgFunc()[42];
            }
            set
            {
                pNewSheetCheck = true;
            }
        }

        #endregion

        #region Text Sort
        private string pTextSortText;
        /// <summary>
        /// Maps OptionSortCheck to a SortType in the same way OptionTargetText maps OptionTarget,
        /// with the same FormatException on non-numeric text and 0 for null.
        /// </summary>
        [DependsOnProperties("OptionSortCheck")]
        public virtual string OptionSortText
        {
            get
            {
                var adss1 = OptionSortCheck;
                return ProUtils.GetSortName( (SortType)System.Convert.ToInt32(OptionSortCheck),
                    SmmBaseLang.GetLang()
                    );
            }

            set
            {
                pTextSortText = value;
            }
        }
        #endregion

        #region Null Value Text
        private string pNullValueText;
        public virtual string OptionNullValueText
        {
            get
            {
                return pNullValueText;
            }

            set
            {
                pNullValueText = value;
            }
        }
        #endregion

        #region Title Text
        private string pTitleText;
        public virtual string OptionTitleText
        {
            get
            {
                return pTitleText;
            }

            set
            {
                pTitleText = value;
            }
        }
        #endregion
        private string pTextSortCaptionText;
        [DependsOnProperties("OptionSortCheck")]
        public virtual string OptionSortCaptionText
        {
            get
            {
                var adss1 = OptionSortCheck;
                SortType _SortType = (SortType)System.Convert.ToInt32(OptionSortCheck);
                // Recomputes the caption for the current language on each read and keeps the
                // latest result in pTextSortCaptionText.
                pTextSortCaptionText = ProUtils.GetSortCation(_SortType,
                    SmmBaseLang.GetLang()
                    );
                return pTextSortCaptionText;
            }

            set
            {
                pTextSortCaptionText = value;
            }
        }
        /// <summary>
        /// OptionSortCheck is the single source for the sort text, the caption and both sort
        /// checks; setting it notifies all four through DependsOnProperties.
        /// </summary>
        private string pSortCheck;
        public virtual string OptionSortCheck
        {
            get
            {
                return pSortCheck;
            }

            set
            {
                pSortCheck = value;
            }
        }

        #region Sort Check 
        private bool pRevSortCheck=false;
        [DependsOnProperties("OptionSortCheck")]
        public virtual bool OptionRevSortCheck
        {
            get
            {

                // True when OptionSortCheck equals AppCfgFunc()[42], the same code
                // OptionNewSheetCheck tests against OptionTarget; pRevSortCheck is overwritten
                // with the result on every read.
                pRevSortCheck = OptionSortCheck==AppCfgFunc()[42]? true : false ;
                return pRevSortCheck;
            }

            set
            {
                pRevSortCheck = true;
            }
        }
        #endregion

        #region Sort Check 
        private bool pNatSortCheck = false;
        [DependsOnProperties("OptionSortCheck")]
        public virtual bool OptionNatSortCheck
        {
            get
            {

                // Compares against AppCfgFunc()[41], the code OptionCurrentSheetCheck tests
                // against OptionTarget, and overwrites pNatSortCheck on every read.
                pNatSortCheck = OptionSortCheck == AppCfgFunc()[41] ? true : false;
                return pNatSortCheck;
            }

            set
            {
                pNatSortCheck = true;
            }
        }
        #endregion

    }
}
