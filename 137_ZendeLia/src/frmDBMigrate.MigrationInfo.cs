namespace ZendeLia
{
    public partial class frmDBMigrate
    {
        /// <summary>
        /// State of one migration run: the status of each grid row being migrated.
        /// </summary>
        public class MigrationInfo
        {
            public StatusInfoCollection Statuses = new StatusInfoCollection();
        }
    }
}
