using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
    /// <summary>
    /// Licence state of the running program: who and where (user, machine), which application type
    /// op10.dat names (WAS, WTR or PRE), which release this is, the seats recorded in the licence
    /// database, and the keycode check. No keycode algorithm is part of this build, so no keycode
    /// validates: KeyCodeValidate reports every keycode as not acceptable (Invalid, or None when
    /// there is none), nothing is stored that did not validate, and no keycode is ever made.
    /// </summary>
    public static class ZendeLiaLicense
    {
        #region Types

        public enum KeyCodeValidation { None, Valid, Grace, Expired, Invalid, Wrong_Provider, Bad_Release }

        public enum ExpirationType { Purchase, License, Renewable, Evaluation }

        public enum PackageType { None, Wastewater, Water, Pretreatment, ANT, DataView, COMM, Any }

        /// <summary>
        /// Seat state of a workstation. SeatValidate called without a machine name returns the
        /// number of seats in use as this type, which the callers read back with an int cast.
        /// </summary>
        public enum SeatValidation { Error = -1, OK = 0, Seat_Nag, Seat_Exceeded, Dual_Nag, Dual_Exceeded, Violation, Support_Expired }

        /// <summary>
        /// The value stored in the Seat table's SeatType column.
        /// </summary>
        public enum SeatType { Application = 0, Client = 1 }

        /// <summary>
        /// What a keycode check found. Only the validation result is filled in: nothing is read
        /// out of a keycode that did not validate, so the other members keep their defaults.
        /// </summary>
        public class KeyCodeMembers
        {
            internal KeyCodeMembers(KeyCodeValidation validationResult)
            {
                ValidationResult = validationResult;
            }

            public bool IsAcceptable { get; }
            public KeyCodeValidation ValidationResult { get; }
            public ExpirationType ExpirationType { get; }
            public DateTime ExpirationDate { get; }
            public ushort ReleaseNum { get; }
            public string LicenseNum { get; } = "";
            public PackageType PackageType { get; }
            public DBProviderType ProviderType { get; }
            public byte UserCount { get; }
            public string ValidatedKeyCode { get; } = "";
            public string ValidatedKeyCodeDisplay { get; } = "";
            public bool Feature1 { get; }
            public bool Feature2 { get; }
            public bool Feature3 { get; }
            public bool Feature4 { get; }
            public bool Feature5 { get; }
            public bool Feature6 { get; }
            public bool Feature7 { get; }
            public bool Feature8 { get; }
            public bool OSIPI { get; }
            public bool Wonderware { get; }
            public bool GEProficy { get; }

            public override string ToString()
            {
                return ValidationResult == KeyCodeValidation.None ? "No keycode" : "Keycode " + ValidationResult.ToString().Replace('_', ' ');
            }
        }

        #endregion

        #region Identity

        private static string _userName = null;

        /// <summary>
        /// The name the database security knows this user by: a name set by the caller (a
        /// program started with a login name), else the login given for the current server and
        /// database, else the Windows user name.
        /// </summary>
        public static string UserName
        {
            get
            {
                if (_userName != null) return _userName;
                string login = userVars.LoginList.GetUsername();
                return string.IsNullOrEmpty(login) ? Environment.UserName : login;
            }
            set { _userName = value; }
        }

        public static string MachineName
        {
            get { return Environment.MachineName; }
        }

        /// <summary>
        /// "DOMAIN\user", the form ProcessEx.GetProcessOwner gives for a process.
        /// </summary>
        public static string DomainUserName
        {
            get { return Environment.UserDomainName + "\\" + Environment.UserName; }
        }

        /// <summary>
        /// The database's UserLogin option: users log in with a name and password.
        /// </summary>
        public static bool UseLoginPrompt
        {
            get { return Sql.GetOptionBoolean("UserLogin"); }
        }

        #endregion

        #region Application type

        /// <summary>
        /// Reads the application type once from op10.dat ([OP10] App=WAS|WTR|PRE) beside the
        /// program into userVars.app; a missing file or value leaves it empty (Unknown).
        /// </summary>
        public static void AssureInitialized()
        {
            if (userVars.app != null) return;
            string configFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "op10.dat");
            var text = new StringBuilder(255);
            userVars.app = File.Exists(configFile) && NativeMethods.GetPrivateProfileString("OP10", "App", "", text, (uint)text.Capacity, configFile) > 0
                ? text.ToString().ToUpper() : "";
        }

        /// <summary>
        /// The application type. The title flag is passed as false by every caller and does not
        /// change the result.
        /// </summary>
        public static dataFacility.FacilityType AppSplit(bool title = false)
        {
            AssureInitialized();
            return dataFacility.FromPrefix(userVars.app);
        }

        /// <summary>
        /// The text with the application suffix: "Operator10" gives "Operator10_WAS", "" gives
        /// "_WAS", a licence number "123456" gives "123456_WAS".
        /// </summary>
        public static string AppSplit(string text)
        {
            AssureInitialized();
            return text + "_" + userVars.app;
        }

        public static PackageType ActualPackageType
        {
            get
            {
                switch (AppSplit())
                {
                    case dataFacility.FacilityType.WasteWater: return PackageType.Wastewater;
                    case dataFacility.FacilityType.Water: return PackageType.Water;
                    case dataFacility.FacilityType.PreTreatment: return PackageType.Pretreatment;
                    default: return PackageType.None;
                }
            }
        }

        /// <summary>
        /// The application's icon (null when the resource is missing), 32 or 16 pixels.
        /// </summary>
        public static Icon AppSplitIcon(bool large)
        {
            Icon icon;
            switch (AppSplit())
            {
                case dataFacility.FacilityType.WasteWater: icon = Resources.Operator10_WAS; break;
                case dataFacility.FacilityType.Water: icon = Resources.Operator10_WTR; break;
                case dataFacility.FacilityType.PreTreatment: icon = Resources.Synexus; break;
                default: icon = Resources.Operator10; break;
            }
            int size = large ? 32 : 16;
            return icon == null ? null : new Icon(icon, size, size);
        }

        /// <summary>
        /// The application's image, 32 or 16 pixels; white asks for the light variant where the
        /// resources have one.
        /// </summary>
        public static Bitmap AppSplitImage(bool large, bool white = false)
        {
            if (AppSplit() == dataFacility.FacilityType.PreTreatment)
                return large ? (white ? Resources.Synexus_white_32x : Resources.Synexus_32x) : Resources.Synexus_16x;
            Icon icon = AppSplitIcon(large);
            return icon == null ? null : icon.ToBitmap();
        }

        public static Bitmap AppSplitSplashImage()
        {
            switch (AppSplit())
            {
                case dataFacility.FacilityType.WasteWater: return Resources.splash_Wastewater;
                case dataFacility.FacilityType.Water: return Resources.splash_Water;
                case dataFacility.FacilityType.PreTreatment: return Resources.splash_Synexus;
                default: return Resources.splash_generic;
            }
        }

        #endregion

        #region Versions

        private static Version AssemblyVersion
        {
            get { return typeof(ZendeLiaLicense).Assembly.GetName().Version; }
        }

        /// <summary>
        /// Version, release and build: Major, Minor and Build of the assembly version.
        /// </summary>
        public static ushort ActualVersion { get { return (ushort)AssemblyVersion.Major; } }
        public static ushort ActualReleaseMajor { get { return (ushort)AssemblyVersion.Minor; } }
        public static ushort ActualReleaseMinor { get { return (ushort)AssemblyVersion.Build; } }

        public static string ActualVersionString
        {
            get { return string.Format("{0}.{1}.{2:D4}", ActualVersion, ActualReleaseMajor, ActualReleaseMinor); }
        }

        /// <summary>
        /// The newest release an update check found. No check runs in this build, so they stay 0
        /// and the Support menu reports no release information.
        /// </summary>
        public static ushort AvailableVersion { get; set; }
        public static ushort AvailableReleaseMajor { get; set; }
        public static ushort AvailableReleaseMinor { get; set; }

        #endregion

        #region Keycode

        /// <summary>
        /// Checks a keycode for a package and release. No keycode algorithm is part of this build,
        /// so no keycode is acceptable: an empty one gives None, any other Invalid.
        /// </summary>
        public static KeyCodeMembers KeyCodeValidate(string keyCode, PackageType packageType = PackageType.Any, ushort release = 0)
        {
            return new KeyCodeMembers(string.IsNullOrEmpty(keyCode) ? KeyCodeValidation.None : KeyCodeValidation.Invalid);
        }

        /// <summary>
        /// An evaluation keycode. None can be made here, so this gives null.
        /// </summary>
        public static string EvalKeyCode(PackageType packageType, ushort release)
        {
            return null;
        }

        /// <summary>
        /// The keycode as typed, without spaces and dashes, in upper case; null when nothing is left.
        /// </summary>
        public static string StripKeyCode(string keyCode)
        {
            string stripped = (keyCode ?? "").Replace(" ", "").Replace("-", "").Trim().ToUpper();
            return stripped.Length == 0 ? null : stripped;
        }

        /// <summary>
        /// Stores a keycode in the licence database of the current database once it validates,
        /// and makes it the keycode in force when setCurrent is set. showMessages tells the user
        /// why a keycode was not applied. The last argument is false at every call and nothing
        /// here depends on it.
        /// </summary>
        public static bool ApplyKeyCode(string keyCode, bool setCurrent = true, bool showMessages = false, bool unused = false)
        {
            KeyCodeMembers members = KeyCodeValidate(keyCode, ActualPackageType, ActualReleaseMajor);
            if (!members.IsAcceptable)
            {
                if (showMessages)
                    ZendeLiaMessageBox.Show("The keycode was not applied: " + members.ToString() + ".", "Keycode Not Applied", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            using (Sql sql = new Sql(userVars.serverName, userVars.dbLicenseName, false))
            {
                if (sql == null || !sql.ConnectionOpen || !sql.Execute("UPDATE License SET KeyCode = @keyCode", new SqlParams("@keyCode", members.ValidatedKeyCode, SqlDbType.VarChar)))
                    return false;
            }
            if (setCurrent)
                userVars.strKeyCode = members.ValidatedKeyCode;
            return true;
        }

        /// <summary>
        /// Asks the user for a new keycode and applies it; false when none was given or it did not
        /// validate.
        /// </summary>
        public static bool NewKeyCode()
        {
            string keyCode = new global::ZendeLia.NewKeyCode().GetKeyCode(null);
            return !string.IsNullOrEmpty(keyCode) && ApplyKeyCode(keyCode, true, true);
        }

        #endregion

        #region Startup and seats

        /// <summary>
        /// Prepares a program start on the current database: asks for the login when the database
        /// uses one (false if the user cancels, or if silent forbids asking), takes the licence's
        /// keycode as the one in force, and records this workstation's seat. The keycode itself is
        /// checked by the caller.
        /// </summary>
        public static bool AppStartup(Form owner, bool useSeatValidation, bool useLoginPrompt = true, bool silent = false)
        {
            AssureInitialized();
            if (useLoginPrompt && UseLoginPrompt && !userVars.LoginList.LoginExists())
            {
                if (silent)
                    return false;
                using (frmUserLogin login = new frmUserLogin())
                {
                    if (FormEx.ShowDialog(login, owner, null) != DialogResult.OK)
                        return false;
                }
            }
            using (Sql sql = new Sql(userVars.serverName, userVars.dbLicenseName, false))
            {
                if (sql != null && sql.ConnectionOpen)
                {
                    userVars.strKeyCode = sql.ReadString("SELECT KeyCode FROM License");
                    userVars.StoragePath = sql.ReadString("SELECT StoragePath FROM License");
                }
            }
            if (useSeatValidation)
            {
                // The licensed seats come from the keycode: 255 is unlimited, and a keycode that
                // did not validate licenses none.
                byte licensed = KeyCodeValidate(userVars.strKeyCode, ActualPackageType, ActualReleaseMajor).UserCount;
                int seats = licensed == byte.MaxValue ? int.MaxValue : licensed;
                userVars.SeatValidationResult = SeatValidate(SeatType.Application, userVars.serverName, MachineName, UserName, seats, seats);
            }
            return true;
        }

        /// <summary>
        /// Works on the Seat table of the licence database. With a machine name, that
        /// workstation's seat is recorded (user and today's date) and the seats in use are held
        /// against the licensed and the maximum number; without one, the number of seats in use
        /// is returned (read it with an int cast). Error when the table cannot be reached.
        /// </summary>
        public static SeatValidation SeatValidate(SeatType seatType, string server, string machineName = null, string userName = null, int licensedSeats = int.MaxValue, int maxSeats = int.MaxValue)
        {
            using (Sql sql = new Sql(server, userVars.dbLicenseName, false))
            {
                if (sql == null || !sql.ConnectionOpen)
                    return SeatValidation.Error;

                SqlParams sqlParams = new SqlParams(
                    new ZendeLiaSqlParam("@seatType", (int)seatType, SqlDbType.Int),
                    new ZendeLiaSqlParam("@server", server, SqlDbType.VarChar),
                    new ZendeLiaSqlParam("@workstation", machineName, SqlDbType.VarChar),
                    new ZendeLiaSqlParam("@userName", userName, SqlDbType.VarChar),
                    new ZendeLiaSqlParam("@today", DateTime.Today.ToJulian(), SqlDbType.Int));
                if (!string.IsNullOrEmpty(machineName))
                {
                    string strSql = sql.ReadInt("SELECT COUNT(*) FROM Seat WHERE SeatType = @seatType AND Server = @server AND Workstation = @workstation", sqlParams) > 0
                        ? "UPDATE Seat SET UserName = @userName, RecentDate = @today WHERE SeatType = @seatType AND Server = @server AND Workstation = @workstation"
                        : "INSERT INTO Seat (SeatType, Server, Workstation, UserName, RecentDate, CreateDate) VALUES (@seatType, @server, @workstation, @userName, @today, @today)";
                    if (!sql.Execute(strSql, sqlParams))
                        return SeatValidation.Error;
                }

                int seatsInUse = sql.ReadInt("SELECT COUNT(*) FROM Seat WHERE SeatType = @seatType", sqlParams);
                if (string.IsNullOrEmpty(machineName))
                    return (SeatValidation)seatsInUse;
                if (seatsInUse > maxSeats)
                    return SeatValidation.Seat_Exceeded;
                return seatsInUse > licensedSeats ? SeatValidation.Seat_Nag : SeatValidation.OK;
            }
        }

        public static string ToStatusString(SeatValidation seatValidation)
        {
            switch (seatValidation)
            {
                case SeatValidation.OK: return Resources.frm_About_SeatOK;
                case SeatValidation.Error: return Resources.frm_About_SeatError;
                case SeatValidation.Seat_Nag:
                case SeatValidation.Dual_Nag: return Resources.frm_About_SeatNag;
                case SeatValidation.Support_Expired: return Resources.mnu_SupportExpired;
                default: return Resources.frm_About_SeatViolation;
            }
        }

        /// <summary>
        /// Closes the licence listener. None is opened in this build (no licensed feature that
        /// starts one validates), so there is nothing to close.
        /// </summary>
        public static void CloseListener()
        {
        }

        #endregion
    }
}
