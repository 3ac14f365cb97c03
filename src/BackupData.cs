/*
 * Holds one database's backup details as plain strings, filled either field by field through the
 * empty constructor or all at once through the four-argument constructor.
 */
namespace BackupStatus
{
    public class BackupData
    {
        public string DatabaseName;
        public string LastBackupDate;
        public string LastBackupType;
        public string LastFullBackupDate;

        public BackupData()
        {
        }

        public BackupData(
            string databaseName,
            string lastBackupDate,
            string lastBackupType,
            string lastFullBackupDate)
        {
            this.DatabaseName = databaseName;
            this.LastBackupDate = lastBackupDate;
            this.LastBackupType = lastBackupType;
            this.LastFullBackupDate = lastFullBackupDate;
        }
    }
}
