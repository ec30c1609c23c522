/*
 * Lists toggle values 0 to 3; English is an alias sharing EN's value.
 */
namespace Configuration
{
    internal enum ToggleState
    {
        Off = 0,
        On = 1,
        CN = 2,
        EN = 3,
        English = EN,
    }
}
