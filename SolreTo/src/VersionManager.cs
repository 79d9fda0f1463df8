/*
 * Process-wide version, build number and the trial flag that Program sets.
 */
namespace SolreTo
{
    class VersionManager
    {
        public static bool isTrialMode = false;
        public static string version = "3.0";
        public static int builtNumber = 112;
    }
}
