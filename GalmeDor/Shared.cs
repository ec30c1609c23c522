/*
 * Declares two enums whose members carry explicit integer values starting at zero.
 */
namespace GalmeDor
{
    public enum SortType
    {
        NativeSort = 0,
        RevertSort = 1
    }

    public enum TimeCondType
    {
        timeAll = 0,
        timeBetween = 1,
        timeStart = 2
    }
  
}
