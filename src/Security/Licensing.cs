/*
 * Calls a SOAP license-check service whose endpoint comes from application settings. LicenseValid
 * blocks on Invoke and casts the first returned value to bool. LicenseValidAsync sends the same
 * request through InvokeAsync with a cached completion callback. That callback wraps the
 * framework's completion arguments in LicenseValidCompletedEventArgs and raises
 * LicenseValidCompleted, whose handlers read Result, which rethrows any failure first.
 */
using System.ComponentModel;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace BelneTia.MireVio.Security
{
    /// <summary>
    /// Proxy of the licensing web service at the application-scoped CSV_Easy_com_mirevio_Licensing
    /// address.
    /// </summary>
    [WebServiceBinding(Name = "LicensingSoap", Namespace = "http://mirevio.com/opal/security/")]
    public class Licensing : SoapHttpClientProtocol
    {
        private SendOrPostCallback _licenseValidOperationCompleted;

        public event LicenseValidCompletedEventHandler LicenseValidCompleted;

        public Licensing()
        {
            // Each new proxy targets the configured endpoint, and callers may still reassign Url
            // before making a call.
            Url = BelneTia.Properties.Settings.Default.CSV_Easy_com_mirevio_Licensing;
        }

        [SoapDocumentMethod("http://mirevio.com/opal/security/LicenseValid", RequestNamespace = "http://mirevio.com/opal/security/", ResponseNamespace = "http://mirevio.com/opal/security/")]
        public bool LicenseValid(string key)
        {
            return (bool)Invoke("LicenseValid", new object[] { key })[0];
        }

        public void LicenseValidAsync(string key, object userState)
        {
            // The callback delegate is created on first use and reused for every later
            // asynchronous call on this instance.
            if (_licenseValidOperationCompleted == null)
                _licenseValidOperationCompleted = OnLicenseValidOperationCompleted;
            InvokeAsync("LicenseValid", new object[] { key }, _licenseValidOperationCompleted, userState);
        }

        private void OnLicenseValidOperationCompleted(object arg)
        {
            InvokeCompletedEventArgs args = (InvokeCompletedEventArgs)arg;
            // With no subscriber the completion is discarded, including any error it carries.
            if (LicenseValidCompleted != null)
                LicenseValidCompleted(this, new LicenseValidCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
        }
    }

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
                // Throws if the call was cancelled or failed, so the cast below runs only on a
                // completed response.
                RaiseExceptionIfNecessary();
                return (bool)_results[0];
            }
        }
    }
}
