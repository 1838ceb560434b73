/*
 * Edits groundwater readings for four wells on a tabbed dialog and moves them between four
 * WellData objects, a report variable map and the stored XML of a report row. The caller fills
 * Well1 to Well4, directly or through LoadFromReportMap, before the form is shown, and
 * frmWellData_Shown copies each well into its tab's text boxes and radio buttons. Edits stay in
 * the controls until SaveData copies them back. That happens on the Save button when there is no
 * map, or inside SaveToReportMap, which then writes every field to the map and, through
 * SaveReportSource, into the Reports table. The tree on the left picks the visible tab, and
 * radiobtn_CheckedChanged enables each "Other" text box to match its radio button.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    public partial class frmWellData : System.Windows.Forms.Form, ZendeLia.IReportVerifyDialog
    {
        #region  Private Variables

        /// <summary>
        /// Report variable map passed to the constructor. When it is null the form works on the
        /// WellData objects alone: the Save button is shown, and LoadFromReportMap and
        /// SaveToReportMap do nothing. When it is set, the Save button is hidden and the map is the
        /// source and target of the data.
        /// </summary>
        private ZendeLia.ReportMap _map;

        #endregion

        #region  Public Variables

        /// <summary>
        /// The four wells edited by the dialog, one per tab in order. frmWellData_Shown reads every
        /// field of all four without a null check, so each must be assigned before the form is
        /// shown, either by LoadFromReportMap or by the caller.
        /// </summary>
        public WellData Well1;
        public WellData Well2;
        public WellData Well3;
        public WellData Well4;

        /// <summary>
        /// Backing field for HasChanges; nothing in this file sets it, so it changes only when a
        /// caller assigns the property.
        /// </summary>
        private bool _hasChanges;
        #endregion

        #region  Public Properties

        /// <summary>
        /// Plain read/write wrapper over _hasChanges with no side effects; the form never raises or
        /// resets it on its own.
        /// </summary>
        public bool HasChanges
        {
            get { return _hasChanges; }
            set { _hasChanges = value; }
        }
        #endregion

        #region  Constructors

        /// <summary>
        /// Parsed ReportSource XML of the current report. SaveReportSource fills it fresh from the
        /// database on every call, edits it, and writes it back, so it holds no state between saves
        /// that matters.
        /// </summary>
        private System.Xml.XmlDocument _reportSource;
        /// <summary>
        /// int.MinValue marks "no report row"; SaveReportSource checks for exactly this value and
        /// skips all database work when it is present.
        /// </summary>
        private int _reportID = int.MinValue;
        /// <summary>
        /// Parameterless form for standalone use: no map and the "no report" sentinel, so only the
        /// in-memory WellData objects are edited.
        /// </summary>
        public frmWellData() : this(null, int.MinValue) { }

        /// <summary>
        /// InitializeComponent must run first so the radio button fields exist before their events
        /// are wired below. Map and ReportID are only stored here; nothing is read from them until
        /// Load, Shown, LoadFromReportMap or SaveToReportMap.
        /// </summary>
        public frmWellData(ZendeLia.ReportMap Map, int ReportID)
        {
            InitializeComponent();
            // Every radio button of every well shares one handler, because the handler recomputes
            // all eight "Other" text boxes at once rather than working out which button fired.
            rbtnWell1Airline.CheckedChanged += radiobtn_CheckedChanged;
            rbtnWell1Ground.CheckedChanged += radiobtn_CheckedChanged;
            rbtnWell1OtherFrom.CheckedChanged += radiobtn_CheckedChanged;
            rbtnWell1OtherMethod.CheckedChanged += radiobtn_CheckedChanged;
            rbtnWell1Probe.CheckedChanged += radiobtn_CheckedChanged;
            rbtnWell1Tape.CheckedChanged += radiobtn_CheckedChanged;
            rbtnWell1TopOfCasing.CheckedChanged += radiobtn_CheckedChanged;
            rbtnWell2Airline.CheckedChanged += radiobtn_CheckedChanged;
            rbtnWell2Ground.CheckedChanged += radiobtn_CheckedChanged;
            rbtnWell2OtherFrom.CheckedChanged += radiobtn_CheckedChanged;
            rbtnWell2OtherMethod.CheckedChanged += radiobtn_CheckedChanged;
            rbtnWell2Probe.CheckedChanged += radiobtn_CheckedChanged;
            rbtnWell2Tape.CheckedChanged += radiobtn_CheckedChanged;
            rbtnWell2TopOfCasing.CheckedChanged += radiobtn_CheckedChanged;
            rbtnWell3Airline.CheckedChanged += radiobtn_CheckedChanged;
            rbtnWell3Ground.CheckedChanged += radiobtn_CheckedChanged;
            rbtnWell3OtherFrom.CheckedChanged += radiobtn_CheckedChanged;
            rbtnWell3OtherMethod.CheckedChanged += radiobtn_CheckedChanged;
            rbtnWell3Probe.CheckedChanged += radiobtn_CheckedChanged;
            rbtnWell3Tape.CheckedChanged += radiobtn_CheckedChanged;
            rbtnWell3TopOfCasing.CheckedChanged += radiobtn_CheckedChanged;
            rbtnWell4Airline.CheckedChanged += radiobtn_CheckedChanged;
            rbtnWell4Ground.CheckedChanged += radiobtn_CheckedChanged;
            // InitializeComponent already attaches this same handler to rbtnWell4OtherFrom, so for
            // that button it runs twice per change. The handler only copies Checked into Enabled,
            // so the second run gives the same result.
            rbtnWell4OtherFrom.CheckedChanged += radiobtn_CheckedChanged;
            rbtnWell4OtherMethod.CheckedChanged += radiobtn_CheckedChanged;
            rbtnWell4Probe.CheckedChanged += radiobtn_CheckedChanged;
            rbtnWell4Tape.CheckedChanged += radiobtn_CheckedChanged;
            rbtnWell4TopOfCasing.CheckedChanged += radiobtn_CheckedChanged;

            // Starts with no result, so the dialog closes with OK only once btnSave_Click sets it.
            DialogResult = DialogResult.None;
            _map = Map;
            _reportID = ReportID;
        }
        #endregion

        #region  Event Handlers

        /// <summary>
        /// Switches the top bar between map mode and standalone mode. It runs before Shown, so the
        /// Save button's state is settled before any data is put into the controls.
        /// </summary>
        private void frmWellData_Load(object sender, EventArgs e)
        {
            // Pins the Clear button at the left edge of the top panel, at the same point
            // InitializeComponent gives it.
            btnClear.Location = new Point(12, 6);
            // With a map, saving goes through SaveToReportMap called from outside, so the button
            // is both disabled and hidden to leave no second save path.
            if (_map != null)
            {
                btnSave.Enabled = false;
                btnSave.Visible = false;
            }
            else
            {
                btnSave.Enabled = true;
                btnSave.Visible = true;
                // Copies the status label into the title bar; at this point the label still holds
                // its designer text for the first well, since no tree node has been selected yet.
                this.Text = lblStatusMain.Text;
            }
        }

        /// <summary>
        /// Fills all four tabs from Well1 to Well4, then syncs the "Other" boxes and selects the
        /// first tree node. It runs after Load and after the caller has had the chance to call
        /// LoadFromReportMap.
        /// </summary>
        private void frmWellData_Shown(object sender, EventArgs e)
        {
            // Text fields are copied straight across with no parsing, so whatever string the
            // WellData holds, including an empty one, appears as is.
            txtWell1WellNum.Text = Well1.WellNum;
            txtWell1StaticLevel.Text = Well1.StaticLevel;
            txtWell1StaticElevation.Text = Well1.StaticElevation;
            txtWell1StaticDate.Text = Well1.StaticDate;
            txtWell1StaticHours.Text = Well1.StaticHours;
            txtWell1PumpLevel.Text = Well1.PumpLevel;
            txtWell1PumpElevation.Text = Well1.PumpElevation;
            txtWell1PumpDate.Text = Well1.PumpDate;
            txtWell1PumpHours.Text = Well1.PumpHours;
            txtWell1SpecificConductance.Text = Well1.SpecificConductance;
            txtWell1Temperature.Text = Well1.Temperature;
            txtWell1Units.Text = Well1.Units;
            txtWell1DateSampled.Text = Well1.DateSampled;
            // Maps the stored method onto the four radio buttons. Setting Checked fires
            // radiobtn_CheckedChanged each time, which is harmless because the Enabled states are
            // set again at the end of this method.
            switch (Well1.Method)
            {
                case rptGeorgia_GroundwaterWithdrawal2.MethodOfMeasurement.Airline:
                // Default shares the Airline branch, so any enum value without a case, such as an
                // unnamed number parsed from the map, shows as Airline.
                default:
                    rbtnWell1Airline.Checked = true;
                    rbtnWell1Probe.Checked = false;
                    rbtnWell1Tape.Checked = false;
                    rbtnWell1OtherMethod.Checked = false;
                    txtWell1OtherMethod.Text = "";
                    break;
                case rptGeorgia_GroundwaterWithdrawal2.MethodOfMeasurement.Probe:
                    rbtnWell1Airline.Checked = false;
                    rbtnWell1Probe.Checked = true;
                    rbtnWell1Tape.Checked = false;
                    rbtnWell1OtherMethod.Checked = false;
                    txtWell1OtherMethod.Text = "";
                    break;
                case rptGeorgia_GroundwaterWithdrawal2.MethodOfMeasurement.Tape:
                    rbtnWell1Airline.Checked = false;
                    rbtnWell1Probe.Checked = false;
                    rbtnWell1Tape.Checked = true;
                    rbtnWell1OtherMethod.Checked = false;
                    txtWell1OtherMethod.Text = "";
                    break;
                // Only the Other case copies the free-text method; every other case blanks the box
                // so stale text does not sit next to a fixed choice.
                case rptGeorgia_GroundwaterWithdrawal2.MethodOfMeasurement.Other:
                    rbtnWell1Airline.Checked = false;
                    rbtnWell1Probe.Checked = false;
                    rbtnWell1Tape.Checked = false;
                    rbtnWell1OtherMethod.Checked = true;
                    txtWell1OtherMethod.Text = Well1.MethodOther;
                    break;
            }
            // The "measured from" buttons sit in a GroupBox separate from the method buttons, so
            // checking one here does not uncheck anything in the method group. Unknown values fall
            // through to Ground.
            switch (Well1.MeasureFrom)
            {
                case rptGeorgia_GroundwaterWithdrawal2.MeasureFrom.Ground:
                default:
                    rbtnWell1Ground.Checked = true;
                    rbtnWell1TopOfCasing.Checked = false;
                    rbtnWell1OtherFrom.Checked = false;
                    txtWell1OtherFrom.Text = "";
                    break;
                case rptGeorgia_GroundwaterWithdrawal2.MeasureFrom.TopOfCasing:
                    rbtnWell1Ground.Checked = false;
                    rbtnWell1TopOfCasing.Checked = true;
                    rbtnWell1OtherFrom.Checked = false;
                    txtWell1OtherFrom.Text = "";
                    break;
                case rptGeorgia_GroundwaterWithdrawal2.MeasureFrom.Other:
                    rbtnWell1Ground.Checked = false;
                    rbtnWell1TopOfCasing.Checked = false;
                    rbtnWell1OtherFrom.Checked = true;
                    txtWell1OtherFrom.Text = Well1.MeasureFromOther;
                    break;
            }


            // Same copy as for the first well, against the second tab's controls; the four blocks
            // differ only in the number in the names.
            txtWell2WellNum.Text = Well2.WellNum;
            txtWell2StaticLevel.Text = Well2.StaticLevel;
            txtWell2StaticElevation.Text = Well2.StaticElevation;
            txtWell2StaticDate.Text = Well2.StaticDate;
            txtWell2StaticHours.Text = Well2.StaticHours;
            txtWell2PumpLevel.Text = Well2.PumpLevel;
            txtWell2PumpElevation.Text = Well2.PumpElevation;
            txtWell2PumpDate.Text = Well2.PumpDate;
            txtWell2PumpHours.Text = Well2.PumpHours;
            txtWell2SpecificConductance.Text = Well2.SpecificConductance;
            txtWell2Temperature.Text = Well2.Temperature;
            txtWell2Units.Text = Well2.Units;
            txtWell2DateSampled.Text = Well2.DateSampled;
            switch (Well2.Method)
            {
                case rptGeorgia_GroundwaterWithdrawal2.MethodOfMeasurement.Airline:
                default:
                    rbtnWell2Airline.Checked = true;
                    rbtnWell2Probe.Checked = false;
                    rbtnWell2Tape.Checked = false;
                    rbtnWell2OtherMethod.Checked = false;
                    txtWell2OtherMethod.Text = "";
                    break;
                case rptGeorgia_GroundwaterWithdrawal2.MethodOfMeasurement.Probe:
                    rbtnWell2Airline.Checked = false;
                    rbtnWell2Probe.Checked = true;
                    rbtnWell2Tape.Checked = false;
                    rbtnWell2OtherMethod.Checked = false;
                    txtWell2OtherMethod.Text = "";
                    break;
                case rptGeorgia_GroundwaterWithdrawal2.MethodOfMeasurement.Tape:
                    rbtnWell2Airline.Checked = false;
                    rbtnWell2Probe.Checked = false;
                    rbtnWell2Tape.Checked = true;
                    rbtnWell2OtherMethod.Checked = false;
                    txtWell2OtherMethod.Text = "";
                    break;
                case rptGeorgia_GroundwaterWithdrawal2.MethodOfMeasurement.Other:
                    rbtnWell2Airline.Checked = false;
                    rbtnWell2Probe.Checked = false;
                    rbtnWell2Tape.Checked = false;
                    rbtnWell2OtherMethod.Checked = true;
                    txtWell2OtherMethod.Text = Well2.MethodOther;
                    break;
            }
            switch (Well2.MeasureFrom)
            {
                case rptGeorgia_GroundwaterWithdrawal2.MeasureFrom.Ground:
                default:
                    rbtnWell2Ground.Checked = true;
                    rbtnWell2TopOfCasing.Checked = false;
                    rbtnWell2OtherFrom.Checked = false;
                    txtWell2OtherFrom.Text = "";
                    break;
                case rptGeorgia_GroundwaterWithdrawal2.MeasureFrom.TopOfCasing:
                    rbtnWell2Ground.Checked = false;
                    rbtnWell2TopOfCasing.Checked = true;
                    rbtnWell2OtherFrom.Checked = false;
                    txtWell2OtherFrom.Text = "";
                    break;
                case rptGeorgia_GroundwaterWithdrawal2.MeasureFrom.Other:
                    rbtnWell2Ground.Checked = false;
                    rbtnWell2TopOfCasing.Checked = false;
                    rbtnWell2OtherFrom.Checked = true;
                    txtWell2OtherFrom.Text = Well2.MeasureFromOther;
                    break;
            }


            txtWell3WellNum.Text = Well3.WellNum;
            txtWell3StaticLevel.Text = Well3.StaticLevel;
            txtWell3StaticElevation.Text = Well3.StaticElevation;
            txtWell3StaticDate.Text = Well3.StaticDate;
            txtWell3StaticHours.Text = Well3.StaticHours;
            txtWell3PumpLevel.Text = Well3.PumpLevel;
            txtWell3PumpElevation.Text = Well3.PumpElevation;
            txtWell3PumpDate.Text = Well3.PumpDate;
            txtWell3PumpHours.Text = Well3.PumpHours;
            txtWell3SpecificConductance.Text = Well3.SpecificConductance;
            txtWell3Temperature.Text = Well3.Temperature;
            txtWell3Units.Text = Well3.Units;
            txtWell3DateSampled.Text = Well3.DateSampled;
            switch (Well3.Method)
            {
                case rptGeorgia_GroundwaterWithdrawal2.MethodOfMeasurement.Airline:
                default:
                    rbtnWell3Airline.Checked = true;
                    rbtnWell3Probe.Checked = false;
                    rbtnWell3Tape.Checked = false;
                    rbtnWell3OtherMethod.Checked = false;
                    txtWell3OtherMethod.Text = "";
                    break;
                case rptGeorgia_GroundwaterWithdrawal2.MethodOfMeasurement.Probe:
                    rbtnWell3Airline.Checked = false;
                    rbtnWell3Probe.Checked = true;
                    rbtnWell3Tape.Checked = false;
                    rbtnWell3OtherMethod.Checked = false;
                    txtWell3OtherMethod.Text = "";
                    break;
                case rptGeorgia_GroundwaterWithdrawal2.MethodOfMeasurement.Tape:
                    rbtnWell3Airline.Checked = false;
                    rbtnWell3Probe.Checked = false;
                    rbtnWell3Tape.Checked = true;
                    rbtnWell3OtherMethod.Checked = false;
                    txtWell3OtherMethod.Text = "";
                    break;
                case rptGeorgia_GroundwaterWithdrawal2.MethodOfMeasurement.Other:
                    rbtnWell3Airline.Checked = false;
                    rbtnWell3Probe.Checked = false;
                    rbtnWell3Tape.Checked = false;
                    rbtnWell3OtherMethod.Checked = true;
                    txtWell3OtherMethod.Text = Well3.MethodOther;
                    break;
            }
            switch (Well3.MeasureFrom)
            {
                case rptGeorgia_GroundwaterWithdrawal2.MeasureFrom.Ground:
                default:
                    rbtnWell3Ground.Checked = true;
                    rbtnWell3TopOfCasing.Checked = false;
                    rbtnWell3OtherFrom.Checked = false;
                    txtWell3OtherFrom.Text = "";
                    break;
                case rptGeorgia_GroundwaterWithdrawal2.MeasureFrom.TopOfCasing:
                    rbtnWell3Ground.Checked = false;
                    rbtnWell3TopOfCasing.Checked = true;
                    rbtnWell3OtherFrom.Checked = false;
                    txtWell3OtherFrom.Text = "";
                    break;
                case rptGeorgia_GroundwaterWithdrawal2.MeasureFrom.Other:
                    rbtnWell3Ground.Checked = false;
                    rbtnWell3TopOfCasing.Checked = false;
                    rbtnWell3OtherFrom.Checked = true;
                    txtWell3OtherFrom.Text = Well3.MeasureFromOther;
                    break;
            }


            txtWell4WellNum.Text = Well4.WellNum;
            txtWell4StaticLevel.Text = Well4.StaticLevel;
            txtWell4StaticElevation.Text = Well4.StaticElevation;
            txtWell4StaticDate.Text = Well4.StaticDate;
            txtWell4StaticHours.Text = Well4.StaticHours;
            txtWell4PumpLevel.Text = Well4.PumpLevel;
            txtWell4PumpElevation.Text = Well4.PumpElevation;
            txtWell4PumpDate.Text = Well4.PumpDate;
            txtWell4PumpHours.Text = Well4.PumpHours;
            txtWell4SpecificConductance.Text = Well4.SpecificConductance;
            txtWell4Temperature.Text = Well4.Temperature;
            txtWell4Units.Text = Well4.Units;
            txtWell4DateSampled.Text = Well4.DateSampled;
            switch (Well4.Method)
            {
                case rptGeorgia_GroundwaterWithdrawal2.MethodOfMeasurement.Airline:
                default:
                    rbtnWell4Airline.Checked = true;
                    rbtnWell4Probe.Checked = false;
                    rbtnWell4Tape.Checked = false;
                    rbtnWell4OtherMethod.Checked = false;
                    txtWell4OtherMethod.Text = "";
                    break;
                case rptGeorgia_GroundwaterWithdrawal2.MethodOfMeasurement.Probe:
                    rbtnWell4Airline.Checked = false;
                    rbtnWell4Probe.Checked = true;
                    rbtnWell4Tape.Checked = false;
                    rbtnWell4OtherMethod.Checked = false;
                    txtWell4OtherMethod.Text = "";
                    break;
                case rptGeorgia_GroundwaterWithdrawal2.MethodOfMeasurement.Tape:
                    rbtnWell4Airline.Checked = false;
                    rbtnWell4Probe.Checked = false;
                    rbtnWell4Tape.Checked = true;
                    rbtnWell4OtherMethod.Checked = false;
                    txtWell4OtherMethod.Text = "";
                    break;
                case rptGeorgia_GroundwaterWithdrawal2.MethodOfMeasurement.Other:
                    rbtnWell4Airline.Checked = false;
                    rbtnWell4Probe.Checked = false;
                    rbtnWell4Tape.Checked = false;
                    rbtnWell4OtherMethod.Checked = true;
                    txtWell4OtherMethod.Text = Well4.MethodOther;
                    break;
            }
            switch (Well4.MeasureFrom)
            {
                case rptGeorgia_GroundwaterWithdrawal2.MeasureFrom.Ground:
                default:
                    rbtnWell4Ground.Checked = true;
                    rbtnWell4TopOfCasing.Checked = false;
                    rbtnWell4OtherFrom.Checked = false;
                    txtWell4OtherFrom.Text = "";
                    break;
                case rptGeorgia_GroundwaterWithdrawal2.MeasureFrom.TopOfCasing:
                    rbtnWell4Ground.Checked = false;
                    rbtnWell4TopOfCasing.Checked = true;
                    rbtnWell4OtherFrom.Checked = false;
                    txtWell4OtherFrom.Text = "";
                    break;
                case rptGeorgia_GroundwaterWithdrawal2.MeasureFrom.Other:
                    rbtnWell4Ground.Checked = false;
                    rbtnWell4TopOfCasing.Checked = false;
                    rbtnWell4OtherFrom.Checked = true;
                    txtWell4OtherFrom.Text = Well4.MeasureFromOther;
                    break;
            }

            // Final sync of the "Other" boxes, matching what radiobtn_CheckedChanged computes, so
            // the boxes are right even for a button whose Checked value was already correct and
            // raised no event.
            txtWell1OtherMethod.Enabled = rbtnWell1OtherMethod.Checked;
            txtWell1OtherFrom.Enabled = rbtnWell1OtherFrom.Checked;
            txtWell2OtherMethod.Enabled = rbtnWell2OtherMethod.Checked;
            txtWell2OtherFrom.Enabled = rbtnWell2OtherFrom.Checked;
            txtWell3OtherMethod.Enabled = rbtnWell3OtherMethod.Checked;
            txtWell3OtherFrom.Enabled = rbtnWell3OtherFrom.Checked;
            txtWell4OtherMethod.Enabled = rbtnWell4OtherMethod.Checked;
            txtWell4OtherFrom.Enabled = rbtnWell4OtherFrom.Checked;
            // Selecting the node by name raises AfterSelect, which brings up the first tab and
            // sets the status label. Focus goes to the tree so arrow keys move between wells at
            // once.
            treeView1.SelectedNode = treeView1.Nodes["nodeWell1"];
            treeView1.Focus();
        }

        /// <summary>
        /// Resets only the well on the visible tab: its text boxes, its WellData fields, and its
        /// radio buttons back to Airline and Ground.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Tab index 0 to 3 maps to wells 1 to 4 because InitializeComponent adds the tabs in
            // that order. An index outside 0 to 3, such as -1 with no tab selected, matches no
            // case and nothing is cleared.
            int tab = tabControlWells.SelectedIndex;
            switch (tab)
            {
                case 0:
                    // The chained assignment stores "" in the WellData field first and then uses
                    // that value for the text box, so screen and object are emptied together.
                    txtWell1WellNum.Text = Well1.WellNum = "";
                    txtWell1StaticLevel.Text = Well1.StaticLevel = "";
                    txtWell1StaticElevation.Text = Well1.StaticElevation = "";
                    txtWell1StaticDate.Text = Well1.StaticDate = "";
                    txtWell1StaticHours.Text = Well1.StaticHours = "";
                    txtWell1PumpLevel.Text = Well1.PumpLevel = "";
                    txtWell1PumpElevation.Text = Well1.PumpElevation = "";
                    txtWell1PumpDate.Text = Well1.PumpDate = "";
                    txtWell1PumpHours.Text = Well1.PumpHours = "";
                    // Checked is set to true first; radio buttons in one GroupBox uncheck each
                    // other, so the explicit false assignments that follow change nothing further.
                    rbtnWell1Airline.Checked = true;
                    rbtnWell1Probe.Checked = false;
                    rbtnWell1Tape.Checked = false;
                    rbtnWell1OtherMethod.Checked = false;
                    txtWell1OtherMethod.Text = Well1.MethodOther = "";
                    rbtnWell1Ground.Checked = true;
                    rbtnWell1TopOfCasing.Checked = false;
                    rbtnWell1OtherFrom.Checked = false;
                    txtWell1OtherFrom.Text = Well1.MeasureFromOther = "";
                    // The conductance boxes are emptied on screen only; the WellData conductance
                    // fields keep their values until SaveData copies these empty boxes over them.
                    txtWell1SpecificConductance.Text = "";
                    txtWell1Temperature.Text = "";
                    txtWell1Units.Text = "";
                    txtWell1DateSampled.Text = "";
                    break;
                case 1:
                    txtWell2WellNum.Text = Well2.WellNum = "";
                    txtWell2StaticLevel.Text = Well2.StaticLevel = "";
                    txtWell2StaticElevation.Text = Well2.StaticElevation = "";
                    txtWell2StaticDate.Text = Well2.StaticDate = "";
                    txtWell2StaticHours.Text = Well2.StaticHours = "";
                    txtWell2PumpLevel.Text = Well2.PumpLevel = "";
                    txtWell2PumpElevation.Text = Well2.PumpElevation = "";
                    txtWell2PumpDate.Text = Well2.PumpDate = "";
                    txtWell2PumpHours.Text = Well2.PumpHours = "";
                    rbtnWell2Airline.Checked = true;
                    rbtnWell2Probe.Checked = false;
                    rbtnWell2Tape.Checked = false;
                    rbtnWell2OtherMethod.Checked = false;
                    txtWell2OtherMethod.Text = Well2.MethodOther = "";
                    rbtnWell2Ground.Checked = true;
                    rbtnWell2TopOfCasing.Checked = false;
                    rbtnWell2OtherFrom.Checked = false;
                    txtWell2OtherFrom.Text = Well2.MeasureFromOther = "";
                    txtWell2SpecificConductance.Text = "";
                    txtWell2Temperature.Text = "";
                    txtWell2Units.Text = "";
                    txtWell2DateSampled.Text = "";
                    break;
                case 2:
                    txtWell3WellNum.Text = Well3.WellNum = "";
                    txtWell3StaticLevel.Text = Well3.StaticLevel = "";
                    txtWell3StaticElevation.Text = Well3.StaticElevation = "";
                    txtWell3StaticDate.Text = Well3.StaticDate = "";
                    txtWell3StaticHours.Text = Well3.StaticHours = "";
                    txtWell3PumpLevel.Text = Well3.PumpLevel = "";
                    txtWell3PumpElevation.Text = Well3.PumpElevation = "";
                    txtWell3PumpDate.Text = Well3.PumpDate = "";
                    txtWell3PumpHours.Text = Well3.PumpHours = "";
                    rbtnWell3Airline.Checked = true;
                    rbtnWell3Probe.Checked = false;
                    rbtnWell3Tape.Checked = false;
                    rbtnWell3OtherMethod.Checked = false;
                    txtWell3OtherMethod.Text = Well3.MethodOther = "";
                    rbtnWell3Ground.Checked = true;
                    rbtnWell3TopOfCasing.Checked = false;
                    rbtnWell3OtherFrom.Checked = false;
                    txtWell3OtherFrom.Text = Well3.MeasureFromOther = "";
                    txtWell3SpecificConductance.Text = "";
                    txtWell3Temperature.Text = "";
                    txtWell3Units.Text = "";
                    txtWell3DateSampled.Text = "";
                    break;
                case 3:
                    txtWell4WellNum.Text = Well4.WellNum = "";
                    txtWell4StaticLevel.Text = Well4.StaticLevel = "";
                    txtWell4StaticElevation.Text = Well4.StaticElevation = "";
                    txtWell4StaticDate.Text = Well4.StaticDate = "";
                    txtWell4StaticHours.Text = Well4.StaticHours = "";
                    txtWell4PumpLevel.Text = Well4.PumpLevel = "";
                    txtWell4PumpElevation.Text = Well4.PumpElevation = "";
                    txtWell4PumpDate.Text = Well4.PumpDate = "";
                    txtWell4PumpHours.Text = Well4.PumpHours = "";
                    rbtnWell4Airline.Checked = true;
                    rbtnWell4Probe.Checked = false;
                    rbtnWell4Tape.Checked = false;
                    rbtnWell4OtherMethod.Checked = false;
                    txtWell4OtherMethod.Text = Well4.MethodOther = "";
                    rbtnWell4Ground.Checked = true;
                    rbtnWell4TopOfCasing.Checked = false;
                    rbtnWell4OtherFrom.Checked = false;
                    txtWell4OtherFrom.Text = Well4.MeasureFromOther = "";
                    txtWell4SpecificConductance.Text = "";
                    txtWell4Temperature.Text = "";
                    txtWell4Units.Text = "";
                    txtWell4DateSampled.Text = "";
                    break;
            }
        }

        /// <summary>
        /// Standalone save: copies the controls into the WellData objects. It does not touch the
        /// map or the database.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveData();
            // On a form shown with ShowDialog, a non-None DialogResult closes it, so this line
            // both reports success and dismisses the dialog. The form is also the AcceptButton
            // target, so Enter does the same.
            DialogResult = DialogResult.OK;
        }


        /// <summary>
        /// Shared by all radio buttons. It ignores sender and re-derives every "Other" box from its
        /// button, so one event keeps all four tabs consistent.
        /// </summary>
        private void radiobtn_CheckedChanged(object sender, EventArgs e)
        {
            txtWell1OtherMethod.Enabled = rbtnWell1OtherMethod.Checked;
            txtWell1OtherFrom.Enabled = rbtnWell1OtherFrom.Checked;
            txtWell2OtherMethod.Enabled = rbtnWell2OtherMethod.Checked;
            txtWell2OtherFrom.Enabled = rbtnWell2OtherFrom.Checked;
            txtWell3OtherMethod.Enabled = rbtnWell3OtherMethod.Checked;
            txtWell3OtherFrom.Enabled = rbtnWell3OtherFrom.Checked;
            txtWell4OtherMethod.Enabled = rbtnWell4OtherMethod.Checked;
            txtWell4OtherFrom.Enabled = rbtnWell4OtherFrom.Checked;
        }

        /// <summary>
        /// Copies every control back into Well1 to Well4; it is the only path from the screen to
        /// the objects. Text is taken verbatim with no validation, so dates, levels and hours stay
        /// free-form strings.
        /// </summary>
        private void SaveData()
        {
            Well1.WellNum = txtWell1WellNum.Text;
            Well1.StaticLevel = txtWell1StaticLevel.Text;
            Well1.StaticElevation = txtWell1StaticElevation.Text;
            Well1.StaticDate = txtWell1StaticDate.Text;
            Well1.StaticHours = txtWell1StaticHours.Text;
            Well1.PumpLevel = txtWell1PumpLevel.Text;
            Well1.PumpElevation = txtWell1PumpElevation.Text;
            Well1.PumpDate = txtWell1PumpDate.Text;
            Well1.PumpHours = txtWell1PumpHours.Text;
            // The first checked button wins. If none is checked, Method and MethodOther keep their
            // previous values. The free text is kept only for Other and blanked otherwise, the
            // same rule frmWellData_Shown applies on load.
            if (rbtnWell1Airline.Checked)
            {
                Well1.Method = rptGeorgia_GroundwaterWithdrawal2.MethodOfMeasurement.Airline;
                Well1.MethodOther = "";
            }
            else if (rbtnWell1Probe.Checked)
            {
                Well1.Method = rptGeorgia_GroundwaterWithdrawal2.MethodOfMeasurement.Probe;
                Well1.MethodOther = "";
            }
            else if (rbtnWell1Tape.Checked)
            {
                Well1.Method = rptGeorgia_GroundwaterWithdrawal2.MethodOfMeasurement.Tape;
                Well1.MethodOther = "";
            }
            else if (rbtnWell1OtherMethod.Checked)
            {
                Well1.Method = rptGeorgia_GroundwaterWithdrawal2.MethodOfMeasurement.Other;
                Well1.MethodOther = txtWell1OtherMethod.Text;
            }
            // Same precedence for the reference point: Ground, then Top of Casing, then Other. If
            // none is checked, the old MeasureFrom and MeasureFromOther stay.
            if (rbtnWell1Ground.Checked)
            {
                Well1.MeasureFrom = rptGeorgia_GroundwaterWithdrawal2.MeasureFrom.Ground;
                Well1.MeasureFromOther = "";
            }
            else if (rbtnWell1TopOfCasing.Checked)
            {
                Well1.MeasureFrom = rptGeorgia_GroundwaterWithdrawal2.MeasureFrom.TopOfCasing;
                Well1.MeasureFromOther = "";
            }
            else if (rbtnWell1OtherFrom.Checked)
            {
                Well1.MeasureFrom = rptGeorgia_GroundwaterWithdrawal2.MeasureFrom.Other;
                Well1.MeasureFromOther = txtWell1OtherFrom.Text;
            }
            // Conductance values are saved here, so after Clear these become empty strings on the
            // next save.
            Well1.SpecificConductance = txtWell1SpecificConductance.Text;
            Well1.Temperature = txtWell1Temperature.Text;
            Well1.Units = txtWell1Units.Text;
            Well1.DateSampled = txtWell1DateSampled.Text;

            // Second well, field for field the same as the first; a new field has to be added to
            // all four blocks here and in the matching blocks of the other methods.
            Well2.WellNum = txtWell2WellNum.Text;
            Well2.StaticLevel = txtWell2StaticLevel.Text;
            Well2.StaticElevation = txtWell2StaticElevation.Text;
            Well2.StaticDate = txtWell2StaticDate.Text;
            Well2.StaticHours = txtWell2StaticHours.Text;
            Well2.PumpLevel = txtWell2PumpLevel.Text;
            Well2.PumpElevation = txtWell2PumpElevation.Text;
            Well2.PumpDate = txtWell2PumpDate.Text;
            Well2.PumpHours = txtWell2PumpHours.Text;
            if (rbtnWell2Airline.Checked)
            {
                Well2.Method = rptGeorgia_GroundwaterWithdrawal2.MethodOfMeasurement.Airline;
                Well2.MethodOther = "";
            }
            else if (rbtnWell2Probe.Checked)
            {
                Well2.Method = rptGeorgia_GroundwaterWithdrawal2.MethodOfMeasurement.Probe;
                Well2.MethodOther = "";
            }
            else if (rbtnWell2Tape.Checked)
            {
                Well2.Method = rptGeorgia_GroundwaterWithdrawal2.MethodOfMeasurement.Tape;
                Well2.MethodOther = "";
            }
            else if (rbtnWell2OtherMethod.Checked)
            {
                Well2.Method = rptGeorgia_GroundwaterWithdrawal2.MethodOfMeasurement.Other;
                Well2.MethodOther = txtWell2OtherMethod.Text;
            }
            if (rbtnWell2Ground.Checked)
            {
                Well2.MeasureFrom = rptGeorgia_GroundwaterWithdrawal2.MeasureFrom.Ground;
                Well2.MeasureFromOther = "";
            }
            else if (rbtnWell2TopOfCasing.Checked)
            {
                Well2.MeasureFrom = rptGeorgia_GroundwaterWithdrawal2.MeasureFrom.TopOfCasing;
                Well2.MeasureFromOther = "";
            }
            else if (rbtnWell2OtherFrom.Checked)
            {
                Well2.MeasureFrom = rptGeorgia_GroundwaterWithdrawal2.MeasureFrom.Other;
                Well2.MeasureFromOther = txtWell2OtherFrom.Text;
            }
            Well2.SpecificConductance = txtWell2SpecificConductance.Text;
            Well2.Temperature = txtWell2Temperature.Text;
            Well2.Units = txtWell2Units.Text;
            Well2.DateSampled = txtWell2DateSampled.Text;

            Well3.WellNum = txtWell3WellNum.Text;
            Well3.StaticLevel = txtWell3StaticLevel.Text;
            Well3.StaticElevation = txtWell3StaticElevation.Text;
            Well3.StaticDate = txtWell3StaticDate.Text;
            Well3.StaticHours = txtWell3StaticHours.Text;
            Well3.PumpLevel = txtWell3PumpLevel.Text;
            Well3.PumpElevation = txtWell3PumpElevation.Text;
            Well3.PumpDate = txtWell3PumpDate.Text;
            Well3.PumpHours = txtWell3PumpHours.Text;
            if (rbtnWell3Airline.Checked)
            {
                Well3.Method = rptGeorgia_GroundwaterWithdrawal2.MethodOfMeasurement.Airline;
                Well3.MethodOther = "";
            }
            else if (rbtnWell3Probe.Checked)
            {
                Well3.Method = rptGeorgia_GroundwaterWithdrawal2.MethodOfMeasurement.Probe;
                Well3.MethodOther = "";
            }
            else if (rbtnWell3Tape.Checked)
            {
                Well3.Method = rptGeorgia_GroundwaterWithdrawal2.MethodOfMeasurement.Tape;
                Well3.MethodOther = "";
            }
            else if (rbtnWell3OtherMethod.Checked)
            {
                Well3.Method = rptGeorgia_GroundwaterWithdrawal2.MethodOfMeasurement.Other;
                Well3.MethodOther = txtWell3OtherMethod.Text;
            }
            if (rbtnWell3Ground.Checked)
            {
                Well3.MeasureFrom = rptGeorgia_GroundwaterWithdrawal2.MeasureFrom.Ground;
                Well3.MeasureFromOther = "";
            }
            else if (rbtnWell3TopOfCasing.Checked)
            {
                Well3.MeasureFrom = rptGeorgia_GroundwaterWithdrawal2.MeasureFrom.TopOfCasing;
                Well3.MeasureFromOther = "";
            }
            else if (rbtnWell3OtherFrom.Checked)
            {
                Well3.MeasureFrom = rptGeorgia_GroundwaterWithdrawal2.MeasureFrom.Other;
                Well3.MeasureFromOther = txtWell3OtherFrom.Text;
            }
            Well3.SpecificConductance = txtWell3SpecificConductance.Text;
            Well3.Temperature = txtWell3Temperature.Text;
            Well3.Units = txtWell3Units.Text;
            Well3.DateSampled = txtWell3DateSampled.Text;


            Well4.WellNum = txtWell4WellNum.Text;
            Well4.StaticLevel = txtWell4StaticLevel.Text;
            Well4.StaticElevation = txtWell4StaticElevation.Text;
            Well4.StaticDate = txtWell4StaticDate.Text;
            Well4.StaticHours = txtWell4StaticHours.Text;
            Well4.PumpLevel = txtWell4PumpLevel.Text;
            Well4.PumpElevation = txtWell4PumpElevation.Text;
            Well4.PumpDate = txtWell4PumpDate.Text;
            Well4.PumpHours = txtWell4PumpHours.Text;
            if (rbtnWell4Airline.Checked)
            {
                Well4.Method = rptGeorgia_GroundwaterWithdrawal2.MethodOfMeasurement.Airline;
                Well4.MethodOther = "";
            }
            else if (rbtnWell4Probe.Checked)
            {
                Well4.Method = rptGeorgia_GroundwaterWithdrawal2.MethodOfMeasurement.Probe;
                Well4.MethodOther = "";
            }
            else if (rbtnWell4Tape.Checked)
            {
                Well4.Method = rptGeorgia_GroundwaterWithdrawal2.MethodOfMeasurement.Tape;
                Well4.MethodOther = "";
            }
            else if (rbtnWell4OtherMethod.Checked)
            {
                Well4.Method = rptGeorgia_GroundwaterWithdrawal2.MethodOfMeasurement.Other;
                Well4.MethodOther = txtWell4OtherMethod.Text;
            }
            if (rbtnWell4Ground.Checked)
            {
                Well4.MeasureFrom = rptGeorgia_GroundwaterWithdrawal2.MeasureFrom.Ground;
                Well4.MeasureFromOther = "";
            }
            else if (rbtnWell4TopOfCasing.Checked)
            {
                Well4.MeasureFrom = rptGeorgia_GroundwaterWithdrawal2.MeasureFrom.TopOfCasing;
                Well4.MeasureFromOther = "";
            }
            else if (rbtnWell4OtherFrom.Checked)
            {
                Well4.MeasureFrom = rptGeorgia_GroundwaterWithdrawal2.MeasureFrom.Other;
                Well4.MeasureFromOther = txtWell4OtherFrom.Text;
            }
            Well4.SpecificConductance = txtWell4SpecificConductance.Text;
            Well4.Temperature = txtWell4Temperature.Text;
            Well4.Units = txtWell4Units.Text;
            Well4.DateSampled = txtWell4DateSampled.Text;

        }
        #endregion

        #region  Public Methods

        /// <summary>
        /// Builds four new WellData objects from map variables named "Well{n}.Field" and replaces
        /// Well1 to Well4 with them. It must be called before the form is shown when a map is used.
        /// Without a map it does nothing, and the wells keep whatever the caller assigned.
        /// </summary>
        public void LoadFromReportMap()
        {
            if (_map != null)
            {
                // i runs from 1 to 4 and is both the key number in the variable names and the
                // WellData constructor argument.
                for (int i = 1; i <= 4; i++)
                {
                    int methodAsInt, measureFromAsInt;
                    // Fresh object per well, so fields not read below keep the defaults WellData
                    // itself sets.
                    WellData well = new WellData(i);

                    // The enum is stored as its integer text. A non-numeric or empty value makes
                    // TryParse leave 0, which is cast as is; values that match no named member are
                    // shown by frmWellData_Shown as the default Ground choice.
                    var variable = _map.GetVariable(string.Format("Well{0}.MeasureFrom", i)); ;
                    int.TryParse(variable.Value, out measureFromAsInt);
                    well.MeasureFrom = (rptGeorgia_GroundwaterWithdrawal2.MeasureFrom)measureFromAsInt;
                    // The key is "MeasureOther" while the property is MeasureFromOther;
                    // SaveToReportMap and SaveReportSource use the same key, so values round-trip.
                    variable = _map.GetVariable(string.Format("Well{0}.MeasureOther", i));
                    well.MeasureFromOther = variable.Value;

                    variable = _map.GetVariable(string.Format("Well{0}.Method", i));
                    int.TryParse(variable.Value, out methodAsInt);
                    well.Method = (rptGeorgia_GroundwaterWithdrawal2.MethodOfMeasurement)methodAsInt;
                    variable = _map.GetVariable(string.Format("Well{0}.MethodOther", i));
                    well.MethodOther = variable.Value;
                    // Key "WellNumber" feeds WellNum; this spelling is shared with both save
                    // paths.
                    variable = _map.GetVariable(string.Format("Well{0}.WellNumber", i));
                    well.WellNum = variable.Value;

                    variable = _map.GetVariable(string.Format("Well{0}.PumpDate", i));
                    well.PumpDate = variable.Value;
                    variable = _map.GetVariable(string.Format("Well{0}.PumpElevation", i));
                    well.PumpElevation = variable.Value;
                    variable = _map.GetVariable(string.Format("Well{0}.PumpHours", i));
                    well.PumpHours = variable.Value;
                    variable = _map.GetVariable(string.Format("Well{0}.PumpLevel", i));
                    well.PumpLevel = variable.Value;

                    variable = _map.GetVariable(string.Format("Well{0}.StaticDate", i));
                    well.StaticDate = variable.Value;
                    variable = _map.GetVariable(string.Format("Well{0}.StaticElevation", i));
                    well.StaticElevation = variable.Value;
                    variable = _map.GetVariable(string.Format("Well{0}.StaticHours", i));
                    well.StaticHours = variable.Value;
                    variable = _map.GetVariable(string.Format("Well{0}.StaticLevel", i));
                    well.StaticLevel = variable.Value;

                    variable = _map.GetVariable(string.Format("Well{0}.SpecificConductance", i));
                    well.SpecificConductance = variable.Value;
                    variable = _map.GetVariable(string.Format("Well{0}.Temperature", i));
                    well.Temperature = variable.Value;
                    variable = _map.GetVariable(string.Format("Well{0}.Units", i));
                    well.Units = variable.Value;
                    variable = _map.GetVariable(string.Format("Well{0}.DateSampled", i));
                    well.DateSampled = variable.Value;
                    // Assigns the finished object to the matching public field, replacing any
                    // WellData the caller set before.
                    switch (i)
                    {
                        case 1: Well1 = well;
                            break;
                        case 2: Well2 = well;
                            break;
                        case 3: Well3 = well;
                            break;
                        case 4: Well4 = well;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the controls into the wells with SaveData, writes every field to the map under
        /// the same keys LoadFromReportMap reads, then updates the database copy. Without a map
        /// nothing runs at all, including the database update.
        /// </summary>
        public void SaveToReportMap()
        {
            if (_map != null)
            {
                // Must come before the loop, or the map would receive the values as they were
                // before the user edited them.
                SaveData();
                for (int i = 1; i <= 4; i++)
                {
                    // The new object is replaced by the matching public field in the switch, so
                    // the values written always come from Well1 to Well4.
                    WellData well = new WellData(i);
                    switch (i)
                    {
                        case 1: well = Well1;
                            break;
                        case 2: well = Well2;
                            break;
                        case 3: well = Well3;
                            break;
                        case 4: well = Well4;
                            break;
                    }

                    // Enums are written as integer text, the form that int.TryParse in
                    // LoadFromReportMap expects.
                    _map.SetVariableValue(string.Format("Well{0}.MeasureFrom", i), ((int)well.MeasureFrom).ToString());
                    _map.SetVariableValue(string.Format("Well{0}.MeasureOther", i), well.MeasureFromOther);
                    _map.SetVariableValue(string.Format("Well{0}.Method", i), ((int)well.Method).ToString());
                    _map.SetVariableValue(string.Format("Well{0}.MethodOther", i), well.MethodOther);
                    _map.SetVariableValue(string.Format("Well{0}.WellNumber", i), well.WellNum);

                    _map.SetVariableValue(string.Format("Well{0}.PumpDate", i), well.PumpDate);
                    _map.SetVariableValue(string.Format("Well{0}.PumpElevation", i), well.PumpElevation);
                    _map.SetVariableValue(string.Format("Well{0}.PumpHours", i), well.PumpHours);
                    _map.SetVariableValue(string.Format("Well{0}.PumpLevel", i), well.PumpLevel);

                    _map.SetVariableValue(string.Format("Well{0}.StaticDate", i), well.StaticDate);
                    _map.SetVariableValue(string.Format("Well{0}.StaticElevation", i), well.StaticElevation);
                    _map.SetVariableValue(string.Format("Well{0}.StaticHours", i), well.StaticHours);
                    _map.SetVariableValue(string.Format("Well{0}.StaticLevel", i), well.StaticLevel);

                    _map.SetVariableValue(string.Format("Well{0}.SpecificConductance", i), well.SpecificConductance);
                    _map.SetVariableValue(string.Format("Well{0}.Temperature", i), well.Temperature);
                    _map.SetVariableValue(string.Format("Well{0}.Units", i), well.Units);
                    _map.SetVariableValue(string.Format("Well{0}.DateSampled", i), well.DateSampled);
                }
                // Runs only after all four wells are in the map, and only on this map path.
                SaveReportSource();

            }
        }

        /// <summary>
        /// Reads the ReportSource XML of one Reports row, overwrites its well elements with the
        /// current WellData values, and writes the whole document back to the same row. Nothing is
        /// written if the report ID is the sentinel, the connection is not open, the column is not
        /// a string, or the text is not XML.
        /// </summary>
        private void SaveReportSource()
        {
            // The "no report" sentinel skips the database entirely, so the map is updated but the
            // stored report is not.
            if (_reportID != int.MinValue)
            {
                // The using block disposes the connection wrapper after both the read and the
                // update, including when an exception escapes.
                using (ZendeLia.Sql sql = new ZendeLia.Sql())
                {
                    if (sql != null && sql.ConnectionOpen)
                    {
                        // Cleared first so a failed read below leaves null and skips the update,
                        // rather than writing back a document from an earlier call.
                        _reportSource = null;
                        string query = "SELECT ReportSource FROM Reports WHERE ReportID = @id";
                        // The report ID is passed as an Int parameter, not spliced into the text.
                        object o = sql.DeserializeObject(query, new ZendeLia.SqlParams("@id", _reportID, SqlDbType.Int));
                        // Any result that is not a string, including null for a missing row,
                        // leaves _reportSource null.
                        if (o is string)
                        {
                            try
                            {
                                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                                // LoadXml throws on malformed text; the empty catch below swallows
                                // that, so a bad document just means no update.
                                doc.LoadXml(o as string);
                                if (doc != null)
                                {
                                    _reportSource = doc;
                                }
                            }
                            catch { }
                        }
                        // Only reached with a parsed document; every well field is then set in
                        // place inside the existing XML, keeping any other elements untouched.
                        if (_reportSource != null)
                        {
                            for (int i = 1; i <= 4; i++)
                            {
                                // As in SaveToReportMap, the switch replaces this object with the
                                // public field, so the XML gets the same values just written to
                                // the map.
                                WellData well = new WellData(i);
                                switch (i)
                                {
                                    case 1:
                                        well = Well1;
                                        break;
                                    case 2:
                                        well = Well2;
                                        break;
                                    case 3:
                                        well = Well3;
                                        break;
                                    case 4:
                                        well = Well4;
                                        break;
                                }
                                // Every path from CyvaRix/Data/Well1 to Well4 down to each field
                                // must already exist in the stored XML. SelectSingleNode returns
                                // null for a missing node, and setting InnerText on null throws.
                                _reportSource.SelectSingleNode(string.Format("CyvaRix/Data/Well{0}/MeasureFrom", i)).InnerText = ((int)well.MeasureFrom).ToString();
                                _reportSource.SelectSingleNode(string.Format("CyvaRix/Data/Well{0}/MeasureOther", i)).InnerText = well.MeasureFromOther;
                                _reportSource.SelectSingleNode(string.Format("CyvaRix/Data/Well{0}/Method", i)).InnerText = ((int)well.Method).ToString();
                                _reportSource.SelectSingleNode(string.Format("CyvaRix/Data/Well{0}/MethodOther", i)).InnerText = well.MethodOther;
                                _reportSource.SelectSingleNode(string.Format("CyvaRix/Data/Well{0}/WellNumber", i)).InnerText = well.WellNum;

                                _reportSource.SelectSingleNode(string.Format("CyvaRix/Data/Well{0}/PumpDate", i)).InnerText = well.PumpDate;
                                _reportSource.SelectSingleNode(string.Format("CyvaRix/Data/Well{0}/PumpElevation", i)).InnerText = well.PumpElevation;
                                _reportSource.SelectSingleNode(string.Format("CyvaRix/Data/Well{0}/PumpHours", i)).InnerText = well.PumpHours;
                                _reportSource.SelectSingleNode(string.Format("CyvaRix/Data/Well{0}/PumpLevel", i)).InnerText = well.PumpLevel;

                                _reportSource.SelectSingleNode(string.Format("CyvaRix/Data/Well{0}/StaticDate", i)).InnerText = well.StaticDate;
                                _reportSource.SelectSingleNode(string.Format("CyvaRix/Data/Well{0}/StaticElevation", i)).InnerText = well.StaticElevation;
                                _reportSource.SelectSingleNode(string.Format("CyvaRix/Data/Well{0}/StaticHours", i)).InnerText = well.StaticHours;
                                _reportSource.SelectSingleNode(string.Format("CyvaRix/Data/Well{0}/StaticLevel", i)).InnerText = well.StaticLevel;

                                _reportSource.SelectSingleNode(string.Format("CyvaRix/Data/Well{0}/SpecificConductance", i)).InnerText = well.SpecificConductance;
                                _reportSource.SelectSingleNode(string.Format("CyvaRix/Data/Well{0}/Temperature", i)).InnerText = well.Temperature;
                                _reportSource.SelectSingleNode(string.Format("CyvaRix/Data/Well{0}/Units", i)).InnerText = well.Units;
                                _reportSource.SelectSingleNode(string.Format("CyvaRix/Data/Well{0}/DateSampled", i)).InnerText = well.DateSampled;
                            }

                            // Writes the whole edited document back over the same row that was
                            // read.
                            query = "UPDATE Reports SET ReportSource = @source WHERE ReportID = @id";
                            // The XML text goes in as the @source parameter with the flag that
                            // differs from @id; how the wrapper converts it is decided inside
                            // ZendeLia.
                            var parm = new ZendeLia.SqlParams(new ZendeLia.ZendeLiaSqlParam[] {
                                new ZendeLia.ZendeLiaSqlParam("@source", _reportSource.OuterXml, SqlDbType.VarBinary, true),
                                new ZendeLia.ZendeLiaSqlParam("@id", _reportID, SqlDbType.Int, false) });
                            // Runs in the same using block, so the read and write share one
                            // connection.
                            sql.Execute(query, parm);
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Maps the tree node names set in InitializeComponent to the tab page names and the status
        /// text. The tree is the form's way of moving between wells, since the tab control has
        /// TabStop off.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Default shares the first-well branch, so a node with any other name shows the first
            // tab.
            switch (e.Node.Name)
            {
                case "nodeWell1":
                default:
                    // TabPages is indexed by the page's Name, so renaming a tab in the designer
                    // breaks this lookup.
                    tabControlWells.SelectedTab = tabControlWells.TabPages["tabWell1"];
                    lblStatusMain.Text = "Edit First Well Data";
                    // Focus is put back on the tree after each switch so keyboard navigation stays
                    // in the list.
                    treeView1.Focus();
                    break;
                case "nodeWell2":
                    tabControlWells.SelectedTab = tabControlWells.TabPages["tabWell2"];
                    lblStatusMain.Text = "Edit Second Well Data";
                    treeView1.Focus();
                    break;
                case "nodeWell3":
                    tabControlWells.SelectedTab = tabControlWells.TabPages["tabWell3"];
                    lblStatusMain.Text = "Edit Third Well Data";
                    treeView1.Focus();
                    break;
                case "nodeWell4":
                    tabControlWells.SelectedTab = tabControlWells.TabPages["tabWell4"];
                    lblStatusMain.Text = "Edit Fourth Well Data";
                    treeView1.Focus();
                    break;
            }
        }

        /// <summary>
        /// Custom painting for every node, needed because InitializeComponent sets DrawMode to
        /// OwnerDrawAll; without this handler the tree's own drawing would fill nothing in. Only
        /// the text area is painted, so no plus signs, lines or check boxes are drawn.
        /// </summary>
        private void treeView1_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            if (e.Node != null)
            {
                // State is a flag set; masking each bit tells whether the node is focused or
                // selected independent of other flags.
                bool hasFocus = (e.State & TreeNodeStates.Focused) != 0;
                bool selected = (e.State & TreeNodeStates.Selected) != 0;
                Color foreColor = SystemColors.WindowText;
                Color backColor = Color.White;
                // A font is created for each paint call and disposed at the end, so none is held
                // between calls.
                Font f = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular);
                if (e.Node.NodeFont != null)
                {
                    f.Dispose();
                    // A node-specific font overrides the default but is forced to a regular style;
                    // the default font is disposed first so it is not leaked.
                    f = new Font(e.Node.NodeFont, FontStyle.Regular);
                }
                // Focused or selected nodes use the system highlight colours. HideSelection is off
                // in the designer, so the selection stays coloured when the tree loses focus.
                if (hasFocus || selected)
                {
                    foreColor = SystemColors.HighlightText;
                    backColor = SystemColors.Highlight;
                }
                // The fill is only as wide as the text. For a node with Bounds (3, 20, 132, 16)
                // whose text measures 85 by 13, the rectangle is (3, 20, 85, 16), leaving the rest
                // of the row unpainted.
                Size size = TextRenderer.MeasureText(e.Node.Text, f);
                Rectangle rect = new Rectangle(e.Bounds.X, e.Bounds.Y, size.Width, e.Bounds.Height);
                using (Brush brush = new SolidBrush(backColor))
                {
                    e.Graphics.FillRectangle(brush, rect);
                }
                // Single line, vertically centred in the node height, with an ellipsis if the text
                // is clipped by the rectangle.
                TextFormatFlags flags =  TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter;

                TextRenderer.DrawText(e.Graphics, e.Node.Text, f, rect, foreColor, backColor, flags);
                f.Dispose();
                // Tells the tree not to draw the node itself on top of the custom painting.
                e.DrawDefault = false;
            }
        }
    }
}
