/*
 * Word widths whose values equal their bit counts; None is 0.
 */
namespace Configuration
{
    internal enum WordSize
    {
        None = 0,
        Bits32 = 32,
        Bits64 = 64,
    }
}
