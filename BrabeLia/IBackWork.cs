/*
 * Defines one run method that is given a BackgroundWorker and a list of ProUnAuthMessage values.
 */
using System.Collections.Generic;
using System.ComponentModel;
using GalmeDor;

namespace BrabeLia
{
    public interface IBackWork
    {
        void run(BackgroundWorker bgworker, List<ProUnAuthMessage> unauthList);
    }
}
