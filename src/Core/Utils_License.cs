using System.Text.RegularExpressions;
using BelneTia.MireVio.Security;

namespace BelneTia.Core
{
    public static partial class Utils
    {
        public enum LicenseReturnCodes { InvalidLicense, WrongProduct, InvalidLicenseSubType, SingleLicense, UnlimitedLicense, ExtendTrial }

        public enum OAuthStatus { Valid, Invalid, Unreachable }

        /// <summary>
        /// The product part: the first four letters of a key.
        /// </summary>
        private const string LicenseProductPart = "BELN";

        public static LicenseReturnCodes GetLicenseType(string licenseKey)
        {
            string dateStrengthPart;
            return GetLicenseType(licenseKey, out dateStrengthPart);
        }

        /// <summary>
        /// Classifies a cleaned key of the mask's form: three groups of four letters and a digit,
        /// then four letters. Group 1's letters are the product part; group 2's first letter the
        /// sub-type (S single, U unlimited, T trial extension); each group's digit is the sum of
        /// its letters' offsets from 'A', modulo 10. For a trial extension group 3's first three
        /// letters are the day, the month and the number of days ('A' = 1), and dateStrengthPart
        /// is the day letter, the month letter, then the number of days.
        /// </summary>
        public static LicenseReturnCodes GetLicenseType(string licenseKey, out string dateStrengthPart)
        {
            dateStrengthPart = string.Empty;
            if (licenseKey == null || !Regex.IsMatch(licenseKey, "^([A-Z]{4}[0-9]){3}[A-Z]{4}$"))
                return LicenseReturnCodes.InvalidLicense;
            if (!licenseKey.StartsWith(LicenseProductPart))
                return LicenseReturnCodes.WrongProduct;
            if ("SUT".IndexOf(licenseKey[5]) < 0)
                return LicenseReturnCodes.InvalidLicenseSubType;

            for (int group = 0; group < 15; group += 5)
            {
                int sum = 0;
                for (int i = group; i < group + 4; i++)
                    sum += licenseKey[i] - 'A';
                if (licenseKey[group + 4] - '0' != sum % 10)
                    return LicenseReturnCodes.InvalidLicense;
            }

            switch (licenseKey[5])
            {
                case 'S':
                    return LicenseReturnCodes.SingleLicense;
                case 'U':
                    return LicenseReturnCodes.UnlimitedLicense;
                default:
                    dateStrengthPart = licenseKey.Substring(10, 2) + (licenseKey[12] - '@');
                    return LicenseReturnCodes.ExtendTrial;
            }
        }

        /// <summary>
        /// Asks the licensing web service; only its answer "not valid" is Invalid.
        /// </summary>
        public static OAuthStatus LicenseAuthenticatesOnline(string licenseKey)
        {
            try
            {
                using (Licensing service = new Licensing())
                    return service.LicenseValid(licenseKey) ? OAuthStatus.Valid : OAuthStatus.Invalid;
            }
            catch
            {
                return OAuthStatus.Unreachable;
            }
        }
    }
}
