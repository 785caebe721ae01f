// Stands in for the licence service that registration codes are checked against, which cannot be
// had here. It refuses every code: no code is accepted and no key is made.
namespace LicenseService
{
    public static class LicenseServiceClient
    {
        /// <summary>
        /// Asks the service to accept the code; false, with the service's reason, when it does not.
        /// </summary>
        public static bool Register(string code, out string reason)
        {
            reason = "The licence service did not accept the registration code.";
            return false;
        }
    }
}
