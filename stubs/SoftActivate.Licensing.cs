// Stand-in for the SoftActivate licensing client, which NuGet does not serve here. It reaches no
// licence server and refuses every activation, always.
namespace SoftActivate.Licensing
{
    /// <summary>
    /// The client of the licence server.
    /// </summary>
    public sealed class LicensingClient
    {
        /// <summary>
        /// Asks for the licence key to be activated; the answer is always a refusal.
        /// </summary>
        public bool Activate(string licenseKey, out string message)
        {
            message = "Activation refused: no licence server is available.";
            return false;
        }
    }
}
