/*
 * Declares an empty class whose only constructor takes no arguments and does nothing.
 */
namespace ElveMex
{
    public class ProAddinUpgrade
    {
        public ProAddinUpgrade()
        {
        }
    }
}
