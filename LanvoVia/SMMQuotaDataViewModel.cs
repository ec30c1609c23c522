/*
 * Holds target and sort options as a DevExpress POCO view model, whose generated proxy raises
 * change notifications for the virtual properties. Two string codes drive most of it: OptionTarget
 * and OptionSortCheck. Each is converted to an integer and cast to EXPORT_POSITION or SORT_TYPE.
 * ProUtils then turns that into text and captions in the language from Basis.EVRIVOBaseLang.Lang.
 * DependsOnProperties makes a change to either code also notify its dependent properties, so bound
 * controls read them again. The remaining text properties only store and return what they are
 * given.
 */
using System;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.POCO;
using GalmeDor;
using ElveMex;

namespace LanvoVia
{
    [POCOViewModel]
    public class EVRIVOQuotaDataViewModel
    {
        private string _optionTargetCationText;

        private bool optionRevSortCheck;
        private bool optionNatSortCheck;


        private bool _optionCurrentSheetCheck;
        private bool _optionNewSheetCheck;



        private string _optionTimeText;
        private string _optionFormatText;
        private string _optionTarget;
        
        private string _optionSortText;
        private string _optionNullValueText;
        private string _optionTitleText;
        private string _optionSortCaptionText;
        private string _optionSortCheck;
        private string _optionTargetText;

        public virtual string OptionTimeText
        {
            get => _optionTimeText;
            set => _optionTimeText = value;
        }

        public virtual string OptionFormatText
        {
            get => _optionFormatText;
            set => _optionFormatText = value;
        }

        // SMM Target Option
        public virtual string OptionTarget
        {
            get => _optionTarget;
            set => _optionTarget = value;
        }

        /// <summary>
        /// Recomputed from OptionTarget on every read; the setter fills a field this getter never
        /// reads, so assigning it has no visible effect.
        /// </summary>
        [DependsOnProperties(nameof(OptionTarget))]
        public virtual string OptionTargetText
        {
            get
            {
                // Convert.ToInt32 turns a null OptionTarget into 0 and throws FormatException on
                // text that is not an integer.
                return ProUtils.GetTargetName((EXPORT_POSITION)(Convert.ToInt32(OptionTarget)), Basis.EVRIVOBaseLang.Lang);
            }
            set => _optionTargetText = value;
        }

        [DependsOnProperties(nameof(OptionTarget))]
        public virtual string OptionTargetCaptionText
        {
            get
            {
                EXPORT_POSITION position = (EXPORT_POSITION)Convert.ToInt32(OptionTarget);

                // Stores the caption on each read, so the field holds the last value returned or
                // assigned.
                _optionTargetCationText = ProUtils.GetTargetCation(position, Basis.EVRIVOBaseLang.Lang);
                return _optionTargetCationText;
            }
            set => _optionTargetCationText = value;
        }

        [DependsOnProperties(nameof(OptionTarget))]
        public virtual bool OptionCurrentSheetCheck
        {
            get
            {
                // Computed from OptionTarget alone; the setter records true whatever is assigned
                // and does not change what this returns.
                return OptionTarget == a.bs.꼚();
            }
            set => _optionCurrentSheetCheck = true;
        }
        [DependsOnProperties(nameof(OptionTarget))]
        public virtual bool OptionNewSheetCheck
        {
            get
            {
                return OptionTarget == a.bs.꽋();
            }
            set => _optionNewSheetCheck = true;
        }
        // END SMM Target Option


        // SMM Sort
        [DependsOnProperties(nameof(OptionSortCheck))]
        public virtual string OptionSortText
        {
            get
            {
                return ProUtils.GetSortName((SORT_TYPE)(Convert.ToInt32(OptionSortCheck)), Basis.EVRIVOBaseLang.Lang);
            }
            set => _optionSortText = value;
        }

        public virtual string OptionNullValueText
        {
            get => _optionNullValueText;
            set => _optionNullValueText = value;
        }

        public virtual string OptionTitleText
        {
            get => _optionTitleText;
            set => _optionTitleText = value;
        }

        [DependsOnProperties(nameof(OptionSortCheck))]
        public virtual string OptionSortCaptionText
        {
            get
            {
                SORT_TYPE sortType = (SORT_TYPE)Convert.ToInt32(OptionSortCheck);
                _optionSortCaptionText = ProUtils.GetSortCation(sortType, Basis.EVRIVOBaseLang.Lang, false);
                return _optionSortCaptionText;
            }
            set => _optionSortCaptionText = value;
        }

        public virtual string OptionSortCheck
        {
            // Setting this through the proxy also notifies the four properties marked as depending
            // on it.
            get => _optionSortCheck;
            set => _optionSortCheck = value;
        }

        [DependsOnProperties(nameof(OptionSortCheck))]
        public virtual bool OptionRevSortCheck
        {
            get
            {
                // Caches the comparison in the field on each read; the setter writes true there,
                // but the next read overwrites it.
                optionRevSortCheck = OptionSortCheck == a.bs.꽋();
                return optionRevSortCheck;
            }
            set => optionRevSortCheck = true;
        }

        [DependsOnProperties(nameof(OptionSortCheck))]
        public virtual bool OptionNatSortCheck
        {
            get
            {
                optionNatSortCheck = OptionSortCheck == a.bs.꼚();
                return optionNatSortCheck;
            }
            set => optionNatSortCheck = true;
        }
    }
}
