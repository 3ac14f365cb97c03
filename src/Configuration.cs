/*
 * Holds server connection details and report options as public fields with no logic of its own;
 * the empty constructor leaves each field at its type's default.
 */
namespace BackupStatus
{
    public class Configuration
    {
        public string ServerName;
        public AuthenticationTypeEnum AuthenticationType;
        public string UserName;
        public string Password;
        public bool RememberPassword;
        public bool FlagNoRecentBackup;
        public int RecentBackupThreshold;
        public bool FlagNoRecentFullBackup;
        public int RecentFullBackupThreshold;
        public bool IgnoreSystemDatabases;

        public Configuration()
        {
        }
    }
}
