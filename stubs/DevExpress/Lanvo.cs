// Stand-in for DevExpress WinForms: the editor base and style types that the block editor and its dialogs
// (001 EVRIVOIndicatorEdit, EVRIVOChooseDateRange, EVRIVOExportOption, SMMDateOption) name; looks only.
namespace DevExpress.XtraEditors
{
    public enum ImageAlignToText { None, LeftCenter }
    public enum LineLocation { Default, Left, Center, Right }
    public interface IStyleController { }

    /// <summary>What the editors and buttons share: their style controller.</summary>
    public interface BaseControl { object StyleController { get; set; } }
}
