using System.ComponentModel;

namespace BelneTia.MireVio.Security
{
    public class LicenseValidCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] _results;

        internal LicenseValidCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            _results = results;
        }

        public bool Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (bool)_results[0];
            }
        }
    }
}
