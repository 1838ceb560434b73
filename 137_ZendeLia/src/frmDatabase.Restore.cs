using Ionic.Zip;

namespace ZendeLia
{
    public partial class frmDatabase
    {
        // The backup being restored, set by ProcessDatabaseBackup for processDatabaseBackup_Main.
        private ZipFile zipFile;
        private string ZipFileName;
        private string ServerName;
        private string DatabaseName;
        private string DatabasePath;
        private double DatabaseVersion;
        private string LicenseName;
    }
}
