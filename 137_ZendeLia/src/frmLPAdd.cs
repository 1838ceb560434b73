/*
 * Creates Location:Parameter (LP) records in one of two modes, chosen by whether grid rows reach
 * the constructor. In add mode the user picks a facility, types a new location name and
 * description, and may pick parameters. Saving inserts the location into the facility's Location
 * table, adds a StandardLoc row if that name has none, and adds one LP row per parameter. In
 * add-similar mode the locations come from existing rows and stay read-only, and saving adds each
 * chosen parameter to each location. The handlers share _NewFacLoc, _Locations and _Parameters,
 * and each of them ends in UpdateMainText, which recounts what will be created and calls
 * ValidateForm to set whether Save is enabled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace ZendeLia
{
    public partial class frmLPAdd : ZendeLiaForm
    {
        /// <summary>
        /// One target location for LP inserts. In add mode a single instance (_NewFacLoc) holds the
        /// location to create. In add-similar mode UpdateLocations builds one instance per grid
        /// row, and CreateNewLPs reads FacDir and LocName from each.
        /// </summary>
        public class FacilityLocation
        {
            public string FacName { get; set; }
            public string FacDir { get; set; }
            public string LocName { get; set; }
            public string LocDescription { get; set; }
            public Int16 LocType { get; set; }
            public Int16 LocBioType { get; set; }
            public Int16 LocSiteType { get; set; }
            public object Detail { get; set; }
        }

        /// <summary>
        /// One row of the parameter grid. The grid columns bind by field name to ParName,
        /// ParDescription, Units and ParDecimal, so renaming these properties silently empties
        /// those columns.
        /// </summary>
        public class Parameter
        {
            private Int16 _HourlyType;
            /// <summary>
            /// The limits start as TypedData.Blank rather than null. Parameters added through
            /// btnAddParameter_Click never set them, so CreateNewLPs writes the Blank value for
            /// those parameters.
            /// </summary>
            private TypedData _LowerLimit = TypedData.Blank;
            private TypedData _UpperLimit = TypedData.Blank;

            public string ParName { get; set; }
            public string ParDescription { get; set; }
            public int ParDecimal { get; set; }
            public string Units { get; set; }

            public Int16 HourlyType
            {
                get => _HourlyType;
                set => _HourlyType = value;
            }

            public TypedData LowerLimit
            {
                get =>  _LowerLimit;
                set => _LowerLimit = value;
            }

            public TypedData UpperLimit
            {
                get => _UpperLimit;
                set => _UpperLimit = value;
            }
        }

        /// <summary>
        /// Banner and label texts. The constructor picks one by location type and mode, so each
        /// location type needs both an add-new and an add-parameters variant.
        /// </summary>
        private string _lpAddNewText = "To create new L:P combinations, add Location and Parameters to the sections below.";
        private string _lpAddParametersText = "Select Parameters to apply to the Location(s) ";

        private string _bioAddNewText =
            "To create new BioSolid (L:P) combinations, add BioSolid and Parameters to the sections below.";

        private string _bioAddParametersText = "Select Parameters to apply to the BioSolid (Location:Parameter) ";

        private string _siteAddNewText =
            "To create new Applicaiton Site (L:P) combinations, add Site and Parameters to the sections below.";

        private string _siteAddParametersText =
            "Select Parameters to apply to the Application Site (Location:Parameter) ";

        private string _lblLocInfoAddNewText = "Type in new Location name or select a Location to create a Copy";
        private string _lblLocInfoAddParText = "Select single or multiple Locations";
        private string _lblLocInfoBiosolidAddNewText = "Type in new BioSolid name or select a BioSolid to create a Copy";
        private string _lblLocInfoBiosoldAddParText = "Select single or multiple BioSolids";
        private string _lblLocInfoSiteAddNewText = "Type in new Application Site name or select a Application Site to create a Copy";
        private string _lblLocInfoSiteAddParText = "Select single or multiple Application Sites";

        private string _grpbxLocLPText = "Location";
        private string _grpbxLocBioText = "BioSolid";
        private string _grpbxLocSiteText = "Application Site";
        private string _grpbxSampPointText = "Sampling Point";
        private string _grpbxLorbelioAddNewText = "Parameters Selected  (not required)";
        private string _grpbxLorbelioAddParametersText = "Parameters Selected";
        private string _lblBiosolidType = "BioSolid Type:";
        private string _lblSiteType = "Site Type:";

        /// <summary>
        /// Format strings whose {0} UpdateMainText fills with the create count and the parameter
        /// count.
        /// </summary>
        private string _lpCreateCountText = "{0} L:P combinations will be created.";
        private string _parInfoText = "{0} Parameters selected to add.";

        /// <summary>
        /// Recomputed by UpdateMainText only while the facility box has text. Otherwise it keeps
        /// its last value, which starts at 0.
        /// </summary>
        private int _totalItemsToCreate;
        /// <summary>
        /// Stays addMode unless the constructor receives at least one grid row. Nothing changes it
        /// afterwards.
        /// </summary>
        private MultiEdit.Mode _mode = MultiEdit.Mode.addMode;
        /// <summary>
        /// Used only in add-similar mode, where Save needs this to be true and at least one
        /// parameter. Picking locations or parameters sets it, and a save clears it so a repeat
        /// save needs a new change.
        /// </summary>
        private bool _hasChanges;
        private dataLocation.LocType _locType = dataLocation.LocType.Location;

        /// <summary>
        /// In add mode this is the location to create. CreateBindings binds it to the three text
        /// boxes, and the TextChanged, Validated and picker handlers also write it directly. With a
        /// single grid row, UpdateLocations replaces it with that row's location.
        /// </summary>
        private FacilityLocation _NewFacLoc = new FacilityLocation();
        /// <summary>
        /// The locations that receive parameters. In add mode CreateNewLPs clears it and adds
        /// _NewFacLoc back only after the location insert succeeds.
        /// </summary>
        private List<FacilityLocation> _Locations = new List<FacilityLocation>();
        /// <summary>
        /// The grid's data source. It is a plain List, so every handler that changes it calls
        /// RefreshData to make the grid show the change.
        /// </summary>
        private List<Parameter> _Parameters = new List<Parameter>();

        /// <summary>
        /// Passing no rows selects add mode.
        /// </summary>
        public frmLPAdd(dataLocation.LocType LocType) : this(LocType, null)
        {
        }        

        /// <summary>
        /// The location type picks the captions and the type-combo contents. A non-empty GridRows
        /// list then switches the form to add-similar mode and loads the rows as target locations.
        /// </summary>
        public frmLPAdd(dataLocation.LocType LocType, List<DataRow> GridRows)
        {
            InitializeComponent();

            DialogResult = DialogResult.None;
            StartPosition = (Parent != null || Owner != null) ? FormStartPosition.CenterParent : FormStartPosition.WindowsDefaultLocation;
            btnCreate.Image = ZendeLiaImaging.GetOffice2013Image16("Save");

            _locType = LocType;

            switch (_locType)
            {
                case dataLocation.LocType.BioSolid:
                    {
                        Text = "Add New BioSolid (Location:Parameter)";
                        groupControlLocations.Text = _grpbxLocBioText;
                        lblLocation.Text = "BioSolid:";
                        lblLocDescription.Text = "BioSolid Description:";
                        btnCopyLocationParameters.Text = "Copy BioSolid and Parameters";
                        // The combo is filled with the enum names in the order Enum.GetValues
                        // returns them. CreateNewLPs later stores the selected index, not the enum
                        // value, so the index position is what reaches the database.
                        cmbType.Properties.Items.Clear();

                        foreach (dataLocation.LocBioType val in Enum.GetValues(typeof(dataLocation.LocBioType)))
                        {
                            cmbType.Properties.Items.Add(val.ToString());
                        }

                        // Index 0 assumes the enum has at least one value. Otherwise setting it
                        // throws.
                        cmbType.SelectedIndex = 0;
                        lblType.Text = _lblBiosolidType;
                        lblType.Visible = true;
                        cmbType.Visible = true;

                        break;
                    }
                case dataLocation.LocType.BioSite:
                    {
                        Text = "Add New Application Site (Location:Parameter)";
                        groupControlLocations.Text = _grpbxLocSiteText;
                        lblLocation.Text = "Site:";
                        lblLocDescription.Text = "Site Description:";
                        btnCopyLocationParameters.Text = "Copy Site and Parameters";
                        cmbType.Properties.Items.Clear();

                        foreach (dataLocation.LocSiteType val in Enum.GetValues(typeof(dataLocation.LocSiteType)))
                        {
                            cmbType.Properties.Items.Add(val.ToString());
                        }

                        cmbType.SelectedIndex = 0;
                        lblType.Text = _lblSiteType;
                        lblType.Visible = true;
                        cmbType.Visible = true;

                        break;
                    }
                case dataLocation.LocType.PreSampPoint:
                    {
                        Text = "Add New Sampling Point (Location:Parameter)";
                        groupControlLocations.Text = _grpbxSampPointText;
                        lblLocation.Text = "Sampling Point:";
                        lblLocDescription.Text = "Sampling Point Description:";
                        btnCopyLocationParameters.Text = "Copy Samp. Pt. and Parameters";
                        // Sampling points and plain locations have no subtype, so the type row is
                        // hidden. CreateNewLPs never reads cmbType for them.
                        lblType.Visible = false;
                        cmbType.Visible = false;

                        break;
                    }
                default:
                    {
                        Text = "Add New Location:Parameter";
                        groupControlLocations.Text = _grpbxLocLPText;
                        lblLocation.Text = "Location:";
                        lblLocDescription.Text = "Location Description:";
                        btnCopyLocationParameters.Text = "Copy Location and Parameters";
                        lblType.Visible = false;
                        cmbType.Visible = false;

                        break;
                    }
            }

            gridParameters.DataSource = _Parameters;

            // Rows supplied means add-similar mode. The type combo is disabled because a subtype
            // only matters when a new location is created.
            if (GridRows != null && GridRows.Count > 0)
            {
                _mode = MultiEdit.Mode.addSimilarMode;
                cmbType.Enabled = false;
                groupControlParameters.Text = _grpbxLorbelioAddParametersText;

                switch (_locType)
                {
                    case dataLocation.LocType.BioSolid:
                        lblToolstripMessage.Text = _bioAddParametersText;
                        lblLocationInformation.Text = _lblLocInfoBiosoldAddParText;

                        break;
                    case dataLocation.LocType.BioSite:
                        lblToolstripMessage.Text = _siteAddParametersText;
                        lblLocationInformation.Text = _lblLocInfoSiteAddParText;

                        break;
                    default:
                        lblToolstripMessage.Text = _lpAddParametersText;
                        lblLocationInformation.Text = _lblLocInfoAddParText;

                        break;
                }

                // The location box becomes a picker with read-only text, so the button, handled by
                // txtLocation_OnButtonClick, is the only way to change the targets.
                atbLocation.ZendeLia_Mode = ZendeLiaTextBoxMode.Modal;
                atbLocation.OnButtonClick += txtLocation_OnButtonClick;
                atbLocation.ReadOnly = true;
                txtLocationDescription.ReadOnly = true;

                atbFacility.ZendeLia_Mode = ZendeLiaTextBoxMode.Normal;
                atbFacility.ReadOnly = true;

                // Both callers pass at least one row, which UpdateLocations needs because it reads
                // index 0.
                UpdateLocations(GridRows);
            }
            else
            {
                groupControlParameters.Text = _grpbxLorbelioAddNewText;

                switch (_locType)
                {
                    case dataLocation.LocType.BioSolid:
                        {
                            lblToolstripMessage.Text = _bioAddNewText;
                            lblLocationInformation.Text = _lblLocInfoBiosolidAddNewText;

                            break;
                        }
                    case dataLocation.LocType.BioSite:
                        {
                            lblToolstripMessage.Text = _siteAddNewText;
                            lblLocationInformation.Text = _lblLocInfoSiteAddNewText;

                            break;
                        }
                    default:
                        {
                            lblToolstripMessage.Text = _lpAddNewText;
                            lblLocationInformation.Text = _lblLocInfoAddNewText;

                            break;
                        }

                }


                // Puts the error icons on the left, so they don't cover the buttons at the right
                // of the boxes.
                errorProvider1.SetIconAlignment(atbLocation, ErrorIconAlignment.MiddleLeft);
                errorProvider1.SetIconAlignment(atbFacility, ErrorIconAlignment.MiddleLeft);

                // In add mode the location name is typed freely, and the TextChanged handlers keep
                // _NewFacLoc in step with each keystroke. The facility box is read-only, so it
                // changes only through the facility picker.
                atbLocation.ZendeLia_Mode = ZendeLiaTextBoxMode.Normal;
                atbLocation.TextChanged += new EventHandler(txtLocation_TextChanged);
                txtLocationDescription.TextChanged += new EventHandler(txtLocationDescription_TextChanged);
                atbFacility.ZendeLia_Mode = ZendeLiaTextBoxMode.Modal;
                atbFacility.OnButtonClick += new EventHandler(AtbFacility_OnButtonClick);
            }

            // Copying a whole location only makes sense when creating a new one, and copying
            // parameters only when adding to existing ones. Each mode therefore shows exactly one
            // of the two copy buttons.
            btnCopyLocationParameters.Visible = _mode == MultiEdit.Mode.addMode;
            btnCopyParametersFrom.Visible = !(_mode == MultiEdit.Mode.addMode);
            // The note panel stays hidden until CreateNewLPs reports a result, and UpdateMainText
            // hides it again on the next edit.
            notePanel.ArrowImage = SharedResources.Properties.Resources.GreenCheck_16x;
            notePanel.Text = "";
            notePanel.Visible = false;
        }

        /// <summary>
        /// Sets the icon and help keyword per location type, with no help keyword for sampling
        /// points. In add mode it then binds the text boxes. Finally it runs UpdateMainText once so
        /// the counts and the Save state are right before the first edit.
        /// </summary>
        private void frmLPAdd_Load(object sender, EventArgs e)
        {
            switch (_locType)
            {
                case dataLocation.LocType.BioSite:
                    Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetDevAVImage16("mapit"));
                    help.SetHelpKeyword(this, "Add_Site_Parameter.htm");
                    break;
                case dataLocation.LocType.BioSolid:
                    Icon = ZendeLiaImaging.IconFromImage(SharedResources.Properties.Resources.Biosolids_16x);
                    help.SetHelpKeyword(this, "Add_Bio_Parameter.htm");
                    break;
                case dataLocation.LocType.PreSampPoint:
                    Icon = ZendeLiaImaging.IconFromImage(SharedResources.Properties.Resources.LocationParameter_16x);
                    break;
                default:
                    Icon = ZendeLiaImaging.IconFromImage(SharedResources.Properties.Resources.LocationParameter_16x);
                    help.SetHelpKeyword(this, "Add_LocationParameter.htm");
                    break;
            }

            if (_mode == MultiEdit.Mode.addMode)
            {
                CreateBindings();
            }

            UpdateMainText();

        }

        /// <summary>
        /// Restores the saved layout under the form's Name, and FormClosing saves it under the same
        /// key.
        /// </summary>
        private void frmLPAdd_Shown(object sender, EventArgs e)
        {
            LoadLayout(Name);
        }

        private void frmLPAdd_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveLayout(Name);
        }

        /// <summary>
        /// Only the facility binding pushes on every property change, while the other two push when
        /// the control validates. FacilityLocation raises no change notifications, so code that
        /// changes _NewFacLoc also sets the box's Text itself.
        /// </summary>
        private void CreateBindings()
        {
            atbFacility.DataBindings.Add("Text", _NewFacLoc, "FacName", false, DataSourceUpdateMode.OnPropertyChanged);
            atbLocation.DataBindings.Add("Text", _NewFacLoc, "LocName");
            txtLocationDescription.DataBindings.Add("Text", _NewFacLoc, "LocDescription");
        }

        /// <summary>
        /// Accepts two row shapes. FacDir is read from the row if present, otherwise derived from
        /// FacName, and the description comes from LocDesc or else Description. LocType is unboxed
        /// as int and then narrowed, so that column must hold an int, and a boxed short would throw
        /// InvalidCastException.
        /// </summary>
        private void UpdateLocations(List<DataRow> GridRows)
        {
            _Locations.Clear();

            foreach (var r in GridRows)
            {
                FacilityLocation flp = new FacilityLocation
                {
                    FacDir = (r.Table.Columns.Contains("FacDir") ? r["FacDir"] as string : dataFacility.FacilityDir(r["FacName"] as string)),
                    FacName = r["FacName"] as string,
                    LocName = r["LocName"] as string,
                    LocDescription = r.Table.Columns.Contains("LocDesc") ? r["LocDesc"] as string : r["Description"] as string,
                    LocType = (short)(int)r["LocType"]
                };
                _Locations.Add(flp);
            }

            // With several rows, each box shows the value shared by every row (compared with
            // EqualsNoCase against row 0) or an italic "multiple". For example, rows A/Loc1 and
            // A/Loc2 show facility A and location "multiple". Only the display is affected, and
            // _Locations still holds every row.
            if (_Locations.Count > 1)
            {
                bool facsAreTheSame = _Locations.All((flp) => flp.FacName.EqualsNoCase(_Locations[0].FacName));
                bool locsAreTheSame = _Locations.All((flp) => flp.LocName.EqualsNoCase(_Locations[0].LocName));
                bool locDescsAreTheSame = _Locations.All((flp) => flp.LocDescription.EqualsNoCase(_Locations[0].LocDescription));

                if (facsAreTheSame)
                    atbFacility.Text = _Locations[0].FacName;
                else
                {
                    atbFacility.Font = new System.Drawing.Font(atbFacility.Font, System.Drawing.FontStyle.Italic);
                    atbFacility.Text = "multiple";
                }

                if (locsAreTheSame)
                    atbLocation.Text = _Locations[0].LocName;
                else
                {
                    atbLocation.Font = new System.Drawing.Font(atbLocation.Font, System.Drawing.FontStyle.Italic);
                    atbLocation.Text = "multiple";
                }

                if (locDescsAreTheSame)
                    txtLocationDescription.Text = _Locations[0].LocDescription;
                else
                {
                    txtLocationDescription.Font = new System.Drawing.Font(txtLocationDescription.Font, System.Drawing.FontStyle.Italic);
                    txtLocationDescription.Text = "multiple";
                }
            }
            else
            {
                // A single row also becomes _NewFacLoc, so the boxes show its actual values.
                _NewFacLoc = _Locations[0];
                atbFacility.Text = _NewFacLoc.FacName;
                atbLocation.Text = _NewFacLoc.LocName;
                txtLocationDescription.Text = _NewFacLoc.LocDescription;
            }
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            CreateNewLPs();
        }

        /// <summary>
        /// In add mode this inserts the location first and then its LP rows. In add-similar mode it
        /// goes straight to the LP rows for every location in _Locations. noErrors ends up driving
        /// the note panel and the Save button.
        /// </summary>
        private void CreateNewLPs()
        {
            bool noErrors = true;

            using (var sql = new Sql(false))
            {
                if (_mode == MultiEdit.Mode.addMode)
                {
                    // Cleared so that only the newly inserted location receives the parameters.
                    _Locations.Clear();

                    try
                    {
                        // Places the new location two past the facility's highest Sort, or at 2 in
                        // an empty table because ISNULL turns the missing maximum into 0. For
                        // example, a maximum of 10 gives 12. The table name is built from FacDir
                        // as "{FacDir}_Location".
                        short sort = (short)Math.Max(2, sql.ReadInt($"SELECT ISNULL(MAX(Sort),0)+2 FROM \"{_NewFacLoc.FacDir}_Location\""));

                        // Catches a value that wrapped in the short cast. For example, an int of
                        // 40000 becomes -25536 and is reset to 2.
                        if (sort < 2)
                            sort = 2;

                        // Each location type serializes its own detail struct into bytes for the
                        // Detail column. It takes the marshalled size, allocates an unmanaged
                        // buffer, copies the struct into it, copies the buffer into the array and
                        // frees the buffer.
                        byte[] detailB = null;

                        switch (_locType)
                        {
                            case dataLocation.LocType.PreSampPoint:
                                {
                                    var detail = new dataLocation.PreSampPointDetail();
                                    detail.PreIndustry = null;

                                    int length = System.Runtime.InteropServices.Marshal.SizeOf(detail);
                                    detailB = new byte[length];

                                    IntPtr iPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(length);
                                    System.Runtime.InteropServices.Marshal.StructureToPtr(detail, iPtr, true);
                                    System.Runtime.InteropServices.Marshal.Copy(iPtr, detailB, 0, length);
                                    System.Runtime.InteropServices.Marshal.FreeHGlobal(iPtr);

                                    break;
                                }
                            case dataLocation.LocType.BioSolid:
                                {
                                    var detail = new dataLocation.BioSolidDetail();
                                    // Stores the combo's selected index as the subtype number,
                                    // matching the order in which the constructor filled the
                                    // combo.
                                    detail.BioType = (ushort)cmbType.SelectedIndex;

                                    int length = System.Runtime.InteropServices.Marshal.SizeOf(detail);
                                    detailB = new byte[length];

                                    IntPtr iPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(length);
                                    System.Runtime.InteropServices.Marshal.StructureToPtr(detail, iPtr, true);
                                    System.Runtime.InteropServices.Marshal.Copy(iPtr, detailB, 0, length);
                                    System.Runtime.InteropServices.Marshal.FreeHGlobal(iPtr);

                                    break;
                                }
                            case dataLocation.LocType.BioSite:
                                {
                                    var detail = new dataLocation.BioSiteDetail();
                                    detail.SiteType = (ushort)cmbType.SelectedIndex;

                                    int length = System.Runtime.InteropServices.Marshal.SizeOf(detail);
                                    detailB = new byte[length];

                                    IntPtr iPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(length);
                                    System.Runtime.InteropServices.Marshal.StructureToPtr(detail, iPtr, true);
                                    System.Runtime.InteropServices.Marshal.Copy(iPtr, detailB, 0, length);
                                    System.Runtime.InteropServices.Marshal.FreeHGlobal(iPtr);

                                    break;
                                }
                            default:
                                {
                                    var detail = new dataLocation.LocationDetail();
                                    detail.LocGroup = "";

                                    int length = System.Runtime.InteropServices.Marshal.SizeOf(detail);
                                    detailB = new byte[length];

                                    IntPtr iPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(length);
                                    System.Runtime.InteropServices.Marshal.StructureToPtr(detail, iPtr, true);
                                    System.Runtime.InteropServices.Marshal.Copy(iPtr, detailB, 0, length);
                                    System.Runtime.InteropServices.Marshal.FreeHGlobal(iPtr);

                                    break;
                                }
                        }

                        // The cleaned name is written back to _NewFacLoc, so the Location insert,
                        // the StandardLoc check and the later LP inserts all use the same name.
                        _NewFacLoc.LocName = _NewFacLoc.LocName.Replace("-:,\t".ToCharArray()).Trim();
        
                        // One parameter set serves the Location insert and both StandardLoc
                        // statements, each of which uses only the names it needs.
                        var param = new SqlParams
                            {
                                new ZendeLiaSqlParam("@sort", sort, SqlDbType.SmallInt),
                                new ZendeLiaSqlParam("@locName", _NewFacLoc.LocName, SqlDbType.VarChar),
                                new ZendeLiaSqlParam("@inService", true, SqlDbType.Bit),
                                new ZendeLiaSqlParam("@locType", _NewFacLoc.LocType, SqlDbType.SmallInt),
                                new ZendeLiaSqlParam("@desc", _NewFacLoc.LocDescription, SqlDbType.VarChar),
                                new ZendeLiaSqlParam("@notes", string.Empty, SqlDbType.VarChar),
                                new ZendeLiaSqlParam("@detail", detailB, SqlDbType.VarBinary)
                            };

                        var createLocSql = $"INSERT INTO \"{_NewFacLoc.FacDir}_Location\" (Sort, LocName, InService, LocType, Description, Notes, Detail) VALUES (@sort, @locName, @inService, @locType, @desc, @notes, @detail)";

                        // A successful insert makes the new location the only LP target.
                        // StandardLoc gets a row only when no row with that name exists yet, so
                        // names already in StandardLoc are not duplicated.
                        if (sql.Execute(createLocSql, param))
                        {
                            _Locations.Add(_NewFacLoc);

                            if (sql.ReadInt("SELECT COUNT(*) FROM StandardLoc WHERE LocName = @locName", param) < 1)
                                sql.Execute("INSERT INTO StandardLoc (LocName, Description) VALUES (@locName, @desc)", param);
                        }
                        else
                            noErrors = false;

                        detailB = null;
                    }
                    catch (Exception)
                    {
                        // Any exception ends the method here. Save and the note panel are left as
                        // they were, so the user sees no result message.
                        return;
                    }
                }

                // Every location is paired with every parameter. A pair is inserted only if no LP
                // row exists for that facility directory, location and parameter. For example, 2
                // locations and 3 parameters give 6 checks, and if one pair already exists there
                // are 5 inserts. With no parameters, add mode creates just the location.
                if (noErrors)
                {
                    foreach (FacilityLocation flp in _Locations)
                    {
                        foreach (Parameter p in _Parameters)
                        {

                            SqlParams locPar = new SqlParams
                            {
                                new ZendeLiaSqlParam("@facDir", flp.FacDir.Trim(), SqlDbType.VarChar),
                                new ZendeLiaSqlParam("@locName", flp.LocName.Trim(), SqlDbType.VarChar),
                                new ZendeLiaSqlParam("@parName", p.ParName.Trim(), SqlDbType.VarChar)
                            };

                            if (sql.ReadInt("SELECT COUNT(*) FROM LP WHERE FacDir = @facDir AND LocName = @locName AND ParName = @parName", locPar) <= 0)
                            {
                                try
                                {
                                    // The insert values are added to the same set used for the
                                    // existing-row check, so both statements share the trimmed key
                                    // values.
                                    locPar.Add(new ZendeLiaSqlParam("@description", p.ParDescription?.Trim(), SqlDbType.VarChar));
                                    locPar.Add(new ZendeLiaSqlParam("@units", p.Units?.Trim(), SqlDbType.VarChar));
                                    locPar.Add(new ZendeLiaSqlParam("@parDecimal", p.ParDecimal, SqlDbType.Int));
                                    locPar.Add(new ZendeLiaSqlParam("@protected", 0, SqlDbType.Bit));
                                    // Hourly is derived rather than stored: HourlyType 2 gives
                                    // true, and 0 gives false.
                                    locPar.Add(new ZendeLiaSqlParam("@hourly", p.HourlyType > 0, SqlDbType.Bit));
                                    locPar.Add(new ZendeLiaSqlParam("@hourlyType", p.HourlyType, SqlDbType.SmallInt));
                                    locPar.Add(new ZendeLiaSqlParam("@formula", 0, SqlDbType.Bit));
                                    locPar.Add(new ZendeLiaSqlParam("@formulaName", "", SqlDbType.VarChar));
                                    locPar.Add(new ZendeLiaSqlParam("@lowerLimit", p.LowerLimit?.Value, SqlDbType.Float));
                                    locPar.Add(new ZendeLiaSqlParam("@upperLimit", p.UpperLimit?.Value, SqlDbType.Float));
                                    locPar.Add(new ZendeLiaSqlParam("@applicationEntry", 0, SqlDbType.Int));

                                    var createSql = "INSERT INTO LP (FacDir, LocName, ParName, Description, Units, ParDecimal, Protected, Hourly, HourlyType, Formula, FormulaName, LowerLimit, UpperLimit, ApplicationEntry) VALUES (@facDir, @locName, @parName, @description, @units, @parDecimal, @protected, @hourly, @hourlyType, @formula, @formulaName, @lowerLimit, @upperLimit, @applicationEntry);";
                                    // A failed insert is recorded but the loop goes on, so the
                                    // other pairs are still written.
                                    if (!sql.Execute(createSql, locPar))
                                        noErrors = false;
                                }
                                catch
                                {
                                    noErrors = false;
                                }
                            }
                        }
                    }
                }

                // Requires a new change before another add-similar save.
                if (_mode == MultiEdit.Mode.addSimilarMode)
                    _hasChanges = false;
            }

            // After success Save is disabled, and after failure it stays enabled so the user can
            // retry. The next UpdateMainText hides the note and lets ValidateForm decide again.
            btnCreate.Enabled = !noErrors;
            notePanel.Text = noErrors ? "Success" : "Error creating Location";
            notePanel.ArrowImage = noErrors
                ? SharedResources.Properties.Resources.GreenCheck_16x
                : SharedResources.Properties.Resources.Delete_16x;
            notePanel.Visible = true;
        }

        /// <summary>
        /// Passes the current facility text to the picker as the item to preselect, or null when
        /// the box is empty. FacDir is stored with FacName because ValidateForm and the SQL
        /// statements use the directory.
        /// </summary>
        private void AtbFacility_OnButtonClick(object sender, EventArgs e)
        {
            DataRow selectedRow = new dataFacility("").GetSelectedItem(this, string.IsNullOrEmpty(atbFacility.Text) ? null : new object[] { atbFacility.Text });

            if (selectedRow != null)
            {
                _NewFacLoc.FacName = selectedRow["FacName"] as string;
                _NewFacLoc.FacDir = selectedRow["Directory"] as string;
                atbFacility.Text = _NewFacLoc.FacName;
            }

            UpdateMainText();
        }

        /// <summary>
        /// Replaces all target locations with the picked rows. Picking nothing leaves the current
        /// targets as they are.
        /// </summary>
        private void txtLocation_OnButtonClick(object sender, EventArgs e)
        {
            if (_mode == MultiEdit.Mode.addSimilarMode)
            {
                var locs = new dataLocation((string)null, this._locType).GetSelectedItems(this);

                if (locs != null && locs.Length > 0)
                {
                    _hasChanges = true;
                    UpdateLocations(locs.ToList());
                }
            }

            UpdateMainText();
        }

        /// <summary>
        /// In add mode the description follows every keystroke.
        /// </summary>
        private void txtLocationDescription_TextChanged(object sender, EventArgs e)
        {
            if (_mode == MultiEdit.Mode.addMode)
            {
                _NewFacLoc.LocDescription = txtLocationDescription.Text;
            }

            UpdateMainText();
        }

        /// <summary>
        /// The location type of the new location is set only here, when the name text changes. A
        /// location created without this event firing keeps the default LocType of 0.
        /// </summary>
        private void txtLocation_TextChanged(object sender, EventArgs e)
        {
            if (_mode == MultiEdit.Mode.addMode)
            {
                _NewFacLoc.LocName = atbLocation.Text;

                switch (_locType)
                {
                    case dataLocation.LocType.BioSolid:
                        _NewFacLoc.LocType = (short)dataLocation.LocType.BioSolid;
                        break;
                    case dataLocation.LocType.BioSite:
                        _NewFacLoc.LocType = (short)dataLocation.LocType.BioSite;
                        break;
                    case dataLocation.LocType.PreSampPoint:
                        _NewFacLoc.LocType = (short)dataLocation.LocType.PreSampPoint;
                        break;
                    default:
                        _NewFacLoc.LocType = (short)dataLocation.LocType.Location;
                        break;
                }
            }

            UpdateMainText();
        }

        /// <summary>
        /// Fills the add-mode fields from an existing location and loads its LP rows as parameters,
        /// skipping names that start with "~". Setting atbLocation.Text fires
        /// txtLocation_TextChanged, which sets _NewFacLoc.LocName used in the query below. Until
        /// the name is changed, ValidateForm reports that the location already exists if the copy's
        /// facility is the same.
        /// </summary>
        private void btnCopyLocationParameters_Click(object sender, EventArgs e)
        {
            if (_mode == MultiEdit.Mode.addMode)
            {
                var selectedRow = new dataLocation("", this._locType).GetSelectedItem(this);

                if (selectedRow != null)
                {
                    RemoveAllParameters();

                    _NewFacLoc.FacName = atbFacility.Text = selectedRow["FacName"] as string;
                    atbLocation.Text = selectedRow["LocName"] as string;
                    txtLocationDescription.Text = selectedRow["Description"] as string;
                    _NewFacLoc.FacDir = dataFacility.FacilityDir(_NewFacLoc.FacName);

                    using (var sql = new Sql())
                    {
                        var locpars = new SqlParams
                        {
                            new ZendeLiaSqlParam("@facDir", _NewFacLoc.FacDir, SqlDbType.VarChar),
                            new ZendeLiaSqlParam("@locName", _NewFacLoc.LocName, SqlDbType.VarChar)
                        };

                        System.Data.DataTable lpList = sql.ReadDataTable("SELECT ParName, Description, Units, ParDecimal, HourlyType, LowerLimit, UpperLimit, ApplicationEntry FROM LP WHERE FacDir = @facDir AND LocName = @locName", locpars);

                        if (lpList != null && lpList.Rows.Count > 0)
                        {
                            foreach (System.Data.DataRow r in lpList.Rows)
                            {
                                Parameter p = new Parameter();
                                p.ParName = r["ParName"] as string;

                                if (!p.ParName.StartsWith("~"))
                                {
                                    p.ParDescription = r["Description"] as string;
                                    // ParDecimal must hold an int when not DBNull. Values are
                                    // clamped to 0..10, so 12 becomes 10, -1 becomes 0 and DBNull
                                    // becomes 0.
                                    p.ParDecimal = (r["ParDecimal"] != DBNull.Value) ? (int)r["ParDecimal"] : 0;

                                    if (p.ParDecimal < 0)
                                        p.ParDecimal = 0;
                                    if (p.ParDecimal > 10)
                                        p.ParDecimal = 10;

                                    p.Units = r["Units"] as string;
                                    // HourlyType must hold a smallint, since the unboxing cast is
                                    // to Int16.
                                    p.HourlyType = (r["HourlyType"] != DBNull.Value) ? (Int16)r["HourlyType"] : (Int16)0;
                                    p.LowerLimit = (r["LowerLimit"] != DBNull.Value) ? new TypedData(r["LowerLimit"]) : TypedData.Blank;
                                    p.UpperLimit = (r["UpperLimit"] != DBNull.Value) ? new TypedData(r["UpperLimit"]) : TypedData.Blank;
                                   
                                    _Parameters.Add(p);
                                }
                            }
                        }
                    }
                }
            }

            gridParametersView.RefreshData();
            UpdateMainText();
        }

        /// <summary>
        /// Add-similar counterpart of the location copy. It replaces the parameter list with the
        /// picked location's LP rows, skipping "~" names and clamping decimals to 0..10.
        /// _hasChanges is set whenever a location is picked, even if that location has no rows.
        /// </summary>
        private void btnCopyParametersFrom_Click(object sender, EventArgs e)
        {
            if (_mode == MultiEdit.Mode.addSimilarMode)
            {
                System.Data.DataRow selectedRow = new dataLocation((string)null, this._locType).GetSelectedItem(this);

                if (selectedRow != null)
                {
                    RemoveAllParameters();

                    var fDir = dataFacility.FacilityDir(selectedRow["FacName"] as string);
                    var lName = selectedRow["LocName"] as string;

                    using (var sql = new Sql())
                    {
                        var cmpLocParam = new SqlParams
                            {
                                new ZendeLiaSqlParam("@facDir", fDir, SqlDbType.VarChar),
                                new ZendeLiaSqlParam("@locName", lName, SqlDbType.VarChar)
                            };

                        System.Data.DataTable lpList = sql.ReadDataTable("SELECT * FROM LP WHERE FacDir = @facDir AND LocName = @locName", cmpLocParam);

                        if (lpList != null && lpList.Rows.Count > 0)
                        {
                            foreach (System.Data.DataRow r in lpList.Rows)
                            {
                                Parameter p = new Parameter();
                                p.ParName = r["ParName"] as string;

                                if (!p.ParName.StartsWith("~"))
                                {
                                    p.ParDescription = r["Description"] as string;
                                    p.Units = r["Units"] as string;
                                    p.ParDecimal = (r["ParDecimal"] is DBNull) ? 0 : (int)r["ParDecimal"];

                                    if (p.ParDecimal < 0)
                                        p.ParDecimal = 0;
                                    if (p.ParDecimal > 10)
                                        p.ParDecimal = 10;

                                    p.HourlyType = (r["HourlyType"] is DBNull) ? (Int16)0 : (Int16)r["HourlyType"];
                                    p.LowerLimit = (r["LowerLimit"] is DBNull) ? TypedData.Blank : new TypedData(r["LowerLimit"]);
                                    p.UpperLimit = (r["UpperLimit"] is DBNull) ? TypedData.Blank : new TypedData(r["UpperLimit"]);
                                   
                                    _Parameters.Add(p);
                                }
                            }
                        }
                    }

                    _hasChanges = true;
                }
            }

            gridParametersView.RefreshData();
            UpdateMainText();
        }

        /// <summary>
        /// Appends picked parameters. Names starting with "~" and names already in the list (exact,
        /// case-sensitive match) are skipped, so picking "pH" and "BOD" when "pH" is listed adds
        /// only BOD. HourlyType stays 0 and the limits stay Blank.
        /// </summary>
        private void btnAddParameter_Click(object sender, EventArgs e)
        {
            var selectedParameters = new dataParameter("").GetSelectedItems(this);

            if (selectedParameters != null && selectedParameters.Length > 0)
            {
                _hasChanges = true;

                foreach (var d in selectedParameters)
                {
                    Parameter newPar = new Parameter();

                    newPar.ParName = d["ParName"] as string;

                    if (!newPar.ParName.StartsWith("~") && !_Parameters.Any(n => n.ParName.Equals(newPar.ParName)))
                    {
                        newPar.ParDescription = d["Description"] as string;
                        newPar.Units = d["Units"] as string;
                        newPar.ParDecimal = ((d["ParDecimal"] is DBNull) ? 0 : (int)d["ParDecimal"]);

                        if (newPar.ParDecimal < 0)
                        {
                            newPar.ParDecimal = 0;
                        }
                        if (newPar.ParDecimal > 10)
                        {
                            newPar.ParDecimal = 10;
                        }
                        _Parameters.Add(newPar);
                    }
                }

            }

            gridParametersView.RefreshData();
            UpdateMainText();
        }

        private void btnDeleteParameter_Click(object sender, EventArgs e)
        {
            RemoveSelectedParameter();
        }

        private void btnRemoveParameter_ItemClick(object sender, ItemClickEventArgs e)
        {
            RemoveSelectedParameter();
        }

        private void btnRemoveAllParameters_ItemClick(object sender, ItemClickEventArgs e)
        {
            RemoveAllParameters();
        }

        /// <summary>
        /// Collects the selected row objects first and removes them afterwards, because removing
        /// while reading handles would shift the handles still to be read. A first handle below 0
        /// means a non-data row is selected, and nothing is removed.
        /// </summary>
        private void RemoveSelectedParameter()
        {
            int[] selections = gridParametersView.GetSelectedRows();
            List<Parameter> removedPar = new List<Parameter>();

            if (selections != null && selections.Length > 0 && selections[0] >= 0)
            {
                foreach (int i in selections)
                {
                    removedPar.Add((Parameter)gridParametersView.GetRow(i));
                }

                // All is used here for its side effect. It calls Remove for each collected row and
                // stops at the first Remove that returns false.
                removedPar.All((p) => _Parameters.Remove(p));
            }

            gridParametersView.RefreshData();
            UpdateMainText();
        }

        /// <summary>
        /// Used by the menu item and by both copy handlers, which start from an empty list.
        /// </summary>
        private void RemoveAllParameters()
        {
            _Parameters.Clear();
            gridParametersView.RefreshData();
            UpdateMainText();
        }

        /// <summary>
        /// Runs after every edit. It hides any old save result, refreshes both counts and validates
        /// the form.
        /// </summary>
        private void UpdateMainText()
        {
            if (notePanel.Visible)
            {
                notePanel.Visible = false;
                notePanel.Text = "";
            }

            lblParameterInfo.Text = string.Format(_parInfoText, _Parameters.Count);

            if (!string.IsNullOrEmpty(atbFacility.Text))
            {
                if (_mode == MultiEdit.Mode.addMode)
                {
                    if (string.IsNullOrEmpty(atbLocation.Text))
                    {
                        _totalItemsToCreate = 0;
                    }
                    else
                    {
                        // Add mode creates one location, plus one LP per parameter when there are
                        // any. For example, 0 parameters count 1 (the location alone) and 3
                        // parameters count 3.
                        _totalItemsToCreate = (_Parameters.Count == 0) ? 1 : _Parameters.Count;
                    }
                }
                else
                {
                    // Counts every location-parameter pair. For example, 4 locations and 3
                    // parameters count 12, although CreateNewLPs skips pairs that already exist.
                    _totalItemsToCreate = _Locations.Count * _Parameters.Count;
                }
            }

            lblLPsToBeCreatedInfo.Text = string.Format(_lpCreateCountText, _totalItemsToCreate);

            ValidateForm();
        }

        /// <summary>
        /// True when the user's security type for this facility's LP setup ranks above ViewOnly in
        /// the SecurityType order.
        /// </summary>
        private bool HasFacilitySecurity(string FacDir)
        {
            return (dataUserSecurity.GetSecurityType(FacDir, ZendeLiaLicense.UserName,
                       SecuritySection.LPSetupDataDefault) > SecurityType.ViewOnly);
        }


        /// <summary>
        /// Trims the name and writes it back to both the box and _NewFacLoc, so ValidateForm's
        /// equality check still holds. An empty box is left untouched.
        /// </summary>
        private void atbLocation_Validated(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(atbLocation.Text))
                _NewFacLoc.LocName = atbLocation.Text = atbLocation.Text.Trim();

            UpdateMainText();
        }

        /// <summary>
        /// Same trim-and-write-back as the location name, for the description.
        /// </summary>
        private void txtLocationDescription_Validated(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtLocationDescription.Text))
                _NewFacLoc.LocDescription = txtLocationDescription.Text = txtLocationDescription.Text.Trim();

            UpdateMainText();
        }


        /// <summary>
        /// Decides whether Save is enabled. Add mode needs a resolved FacDir and both boxes filled
        /// and equal to _NewFacLoc's FacName and LocName. It then needs edit rights on the facility
        /// and a location name that does not yet exist there. This runs on each keystroke, so the
        /// security and existence lookups repeat with every change.
        /// </summary>
        private void ValidateForm()
        {
            if (_mode == MultiEdit.Mode.addMode)
            {
                if (!string.IsNullOrEmpty(_NewFacLoc.FacDir) && !string.IsNullOrEmpty(atbFacility.Text) &&
                    !string.IsNullOrEmpty(atbLocation.Text) && atbFacility.Text.Equals(_NewFacLoc.FacName) &&
                    atbLocation.Text.Equals(_NewFacLoc.LocName))
                {

                    if (this.HasFacilitySecurity(_NewFacLoc.FacDir))
                    {
                        errorProvider1.SetError(atbFacility, null);

                        dataLocation locWork = new dataLocation(atbFacility.Text);

                        if (locWork.ItemExists(new object[] { atbLocation.Text }))
                        {
                            errorProvider1.SetError(atbLocation, "Location already exists in Facility.");
                            btnCreate.Enabled = false;
                        }
                        else
                        {
                            errorProvider1.SetError(atbLocation, null);
                            btnCreate.Enabled = true;
                        }
                    }
                    else
                    {
                        errorProvider1.SetError(atbFacility, "Security for Facility (" + atbFacility.Text +
                                                             ") does not allow creating LPs.");
                        btnCreate.Enabled = false;
                    }

                }
                else
                {
                    // Incomplete input shows no error icon and only disables Save.
                    errorProvider1.SetError(atbLocation, null);
                    errorProvider1.SetError(atbFacility, null);
                    btnCreate.Enabled = false;
                }
            }
            else
            {
                errorProvider1.SetError(atbLocation, null);
                // Add-similar mode needs at least one parameter and a change made since the form
                // opened or since the last save.
                btnCreate.Enabled = _Parameters.Count > 0 && _hasChanges == true;
            }
        }
    }
}
