namespace BelneTia.Core
{
    public static partial class Utils
    {
        public enum LicenseReturnCodes { InvalidLicense, WrongProduct, InvalidLicenseSubType, SingleLicense, UnlimitedLicense, ExtendTrial }

        public enum OAuthStatus { Valid, Invalid, Unreachable }

        public static LicenseReturnCodes GetLicenseType(string licenseKey)
        {
            string dateStrengthPart;
            return GetLicenseType(licenseKey, out dateStrengthPart);
        }

        public static LicenseReturnCodes GetLicenseType(string licenseKey, out string dateStrengthPart)
        {
            // TODO(section G)
            dateStrengthPart = string.Empty;
            return LicenseReturnCodes.InvalidLicense;
        }

        public static OAuthStatus LicenseAuthenticatesOnline(string licenseKey)
        {
            // TODO(section G)
            return OAuthStatus.Invalid;
        }
    }
}
