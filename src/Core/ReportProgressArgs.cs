/*
 * Carries the whole-number completion percentage sent with progress events.
 */
using System;

namespace BelneTia.Core
{
    public class ReportProgressArgs : EventArgs
    {
        public int Percentage;
    }
}
