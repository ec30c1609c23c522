/*
 * Declares an upgrade class that has only an empty parameterless constructor.
 */
using Microsoft.Win32;
using GalmeDor;
using EvroRel;

namespace ElveMex
{
    public class ProAddinUpgrade
    {

        public ProAddinUpgrade()
        {
        }

    }
}
