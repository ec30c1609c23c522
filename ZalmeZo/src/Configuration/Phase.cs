/*
 * Lists eight phases valued 0 to 7, from Initial through PermissionDenied.
 */
namespace Configuration
{
    internal enum Phase
    {
        Initial = 0,
        Reading = 1,
        Writing = 2,
        Closing = 3,
        Normal = 4,
        Warning = 5,
        ComponentError = 6,
        PermissionDenied = 7,
    }
}
