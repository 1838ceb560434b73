/*
 * Drives the section-detail area of the process setup form from two selections: the process type
 * in cmbProcessType and a section type. FillSectionTypeCombo refills cmbSectionType with the
 * section names that belong to the current process type. ChangeSectionDetailControls maps the
 * chosen process and section type, plus the SummaryOnly flag of the section selected in
 * listBox_Sections, to a set of visible location and size rows with their captions and unit
 * choices. Both methods first ask ZendeLiaLicense.AppSplit whether the program runs in wastewater
 * or water mode, because each mode has its own process and section enums. The mapping is applied
 * through the two SetSectionDetailControlVisibility overloads, then SetSectionDetailControlLabels,
 * then SetSectionDetailControlUnits, and ChangeSectionDetailControls moves itself onto the UI
 * thread before it touches any control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid;
using System.Threading;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;

namespace ZendeLia
{
    public partial class frmProcessSetup : ZendeLiaForm
    {
        #region Form Functions
        /// <summary>
        /// Chooses which section-detail inputs to show for the section type passed as an integer,
        /// read against the process type currently selected in cmbProcessType. The integer is cast
        /// to the section enum of that process, so it must be that enum's underlying value. Any
        /// value that matches no case falls to default and hides the whole detail table. Each
        /// non-default case reads SummaryOnly from _sectionList at listBox_Sections.SelectedIndex,
        /// so that index must point into _sectionList whenever such a case is reached. When the
        /// license reports neither wastewater nor water, no branch runs and the controls keep their
        /// previous state.
        /// </summary>
        void ChangeSectionDetailControls(int SelectedSectionType)
        {
            // Is this function being call from the other thread instead the Main Thread?
            // Then use the Control's Invoke to route it.
            if (this.InvokeRequired)
            {
                // Invoke blocks until the UI thread has run the call. Any exception it throws is
                // swallowed, so the worker thread carries on and the controls are left as they
                // were.
                try
                {
                    // Runs this same method on the UI thread with the same argument wrapped in an
                    // object array. On that thread InvokeRequired is false, so the second pass
                    // goes straight to the mapping below.
                    this.Invoke(new InvokeChangeSectionDetailControls(ChangeSectionDetailControls), new object[] { SelectedSectionType });
                }
                catch { };

                // Returning here stops the calling thread from also running the mapping and
                // touching controls that belong to the UI thread.
                return;
            }

            // The license decides which enum family applies. The same combo index can name a
            // different process in wastewater mode than in water mode.
            if (ZendeLiaLicense.AppSplit(false) == dataFacility.FacilityType.WasteWater)
            {
                // SelectedIndex is cast straight to the process enum, so the order of items in
                // cmbProcessType must follow the enum's values. An index of -1 (nothing selected),
                // or an index past the last value, matches no case and reaches default, which
                // hides everything.
                switch ((ProcessDefs.ProcessTypeWastewater)cmbProcessType.SelectedIndex)
                {
                    case ProcessDefs.ProcessTypeWastewater.Preliminary:
                        // Each process type has its own section enum, so the same
                        // SelectedSectionType number means a different section under each outer
                        // case.
                        switch ((ProcessDefs.SectionTypeWASPreliminary)SelectedSectionType)
                        {
                            case ProcessDefs.SectionTypeWASPreliminary.BarScreen:
                            case ProcessDefs.SectionTypeWASPreliminary.GritRemoval:
                            case ProcessDefs.SectionTypeWASPreliminary.Grease:
                            // Default shares this block with the three named types. Those types,
                            // and any unknown section value, hide every detail row and clear the
                            // captions and units.
                            default:
                                SetSectionDetailControlVisibility(false);
                                break;
                            case ProcessDefs.SectionTypeWASPreliminary.PreAeration:
                                // A SummaryOnly section gets no detail rows here. The break inside
                                // the if leaves the inner switch, so the full setup below is
                                // skipped. The outer case then reaches its own break.
                                if (_sectionList[listBox_Sections.SelectedIndex].SummaryOnly)
                                {
                                    SetSectionDetailControlVisibility(false);
                                    break;
                                }

                                // The eight flags map in order to Loc1 to Loc5 and then Size1 to
                                // Size3. Only Size1 is true here, and that alone keeps the detail
                                // table visible.
                                SetSectionDetailControlVisibility(false, false, false, false, false, true, false, false);
                                // Captions use the same eight positions as the visibility flags. A
                                // null sits at every position whose row is hidden.
                                SetSectionDetailControlLabels(null, null, null, null, null, "Volume", null, null);
                                // The three unit arrays line up with Size1, Size2 and Size3. Only
                                // the first is given here, as a two-entry choice for the single
                                // volume row.
                                SetSectionDetailControlUnits(new string[] { "gal.", "kl." }, null, null);
                                break;
                        }
                        break;
                    case ProcessDefs.ProcessTypeWastewater.Primary:
                        switch ((ProcessDefs.SectionTypeWASPrimary)SelectedSectionType)
                        {
                            // Clarifiers show no location rows and all three size rows: volume,
                            // surface area and weir length. Each row gets its own pair of units.
                            // The same layout is repeated for the secondary and tertiary
                            // clarifiers and for water-mode sedimentation.
                            case ProcessDefs.SectionTypeWASPrimary.Clarifier:

                                if (_sectionList[listBox_Sections.SelectedIndex].SummaryOnly)
                                {
                                    SetSectionDetailControlVisibility(false);
                                    break;
                                }

                                // Flags (false x5, true, true, true) show Size1, Size2 and Size3.
                                // All five location rows stay hidden.
                                SetSectionDetailControlVisibility(false, false, false, false, false, true, true, true);
                                SetSectionDetailControlLabels(null, null, null, null, null, "Volume", "Surface Area", "Weir Length");
                                SetSectionDetailControlUnits(new string[] { "gal.", "kl." }, new string[] { "sq. ft.", "sq. m." }, new string[] { "lin. ft.", "lin. m." });
                                break;
                            // For dissolved air flotation the flags (true, true, true, true,
                            // false, true, true, false) show Loc1 to Loc4 and Size1 and Size2.
                            // Loc5 and Size3 stay hidden.
                            case ProcessDefs.SectionTypeWASPrimary.DissolvedAirFlotation:

                                if (_sectionList[listBox_Sections.SelectedIndex].SummaryOnly)
                                {
                                    SetSectionDetailControlVisibility(false);
                                    break;
                                }

                                SetSectionDetailControlVisibility(true, true, true, true, false, true, true, false);
                                // The four location captions fill Loc1 to Loc4 in flag order, so
                                // "Recirculation" lands on Loc4. Volume and surface area go on
                                // Size1 and Size2.
                                SetSectionDetailControlLabels("Floated Sludge", "Effluent/Subnatant", "Bottom Sludge", "Recirculation", null, "Volume", "Surface Area", null);
                                // The third unit array is null because Size3 is hidden for this
                                // section.
                                SetSectionDetailControlUnits(new string[] { "gal.", "kl." }, new string[] { "sq. ft.", "sq. m." }, null);
                                break;
                            case ProcessDefs.SectionTypeWASPrimary.FineScreen:
                            // Fine screens share the default block, so they need no further setup,
                            // just like any unknown section number.
                            default:
                                SetSectionDetailControlVisibility(false);
                                break;
                        }
                        break;
                    case ProcessDefs.ProcessTypeWastewater.Secondary:
                        switch ((ProcessDefs.SectionTypeWASSecondary)SelectedSectionType)
                        {
                            case ProcessDefs.SectionTypeWASSecondary.TricklingFilter:

                                if (_sectionList[listBox_Sections.SelectedIndex].SummaryOnly)
                                {
                                    SetSectionDetailControlVisibility(false);
                                    break;
                                }

                                // A trickling filter shows one location row (recirculation) and
                                // two size rows, volume and surface area.
                                SetSectionDetailControlVisibility(true, false, false, false, false, true, true, false);
                                SetSectionDetailControlLabels("Recirculation", null, null, null, null, "Volume", "Surface Area", null);
                                SetSectionDetailControlUnits(new string[] { "gal.", "kl." }, new string[] { "sq. ft.", "sq. m." }, null);
                                break;
                            // Aeration tanks are one of the few types whose SummaryOnly branch
                            // shows rows instead of hiding everything. The two branches are
                            // complementary: summary mode shows three location rows and no sizes,
                            // while full mode shows only the volume row.
                            case ProcessDefs.SectionTypeWASSecondary.AerationTank:
                                if (_sectionList[listBox_Sections.SelectedIndex].SummaryOnly)
                                {
                                    // Flags (true, true, true, false x5) show Loc1 to Loc3 and no
                                    // size row. Because at least one flag is true, the table stays
                                    // visible.
                                    SetSectionDetailControlVisibility(true, true, true, false, false, false, false, false);
                                    SetSectionDetailControlLabels("RAS", "Waste Mixed Liquor", "Sludge Removed (WAS)", null, null, null, null, null);
                                    // All three unit arrays are null because every size row is
                                    // hidden in this branch.
                                    SetSectionDetailControlUnits(null, null, null);
                                    break;
                                }

                                // In full mode only Size1 (volume) is shown. The location rows
                                // that summary mode uses are hidden.
                                SetSectionDetailControlVisibility(false, false, false, false, false, true, false, false);
                                SetSectionDetailControlLabels(null, null, null, null, null, "Volume", null, null);
                                SetSectionDetailControlUnits(new string[] { "gal.", "kl." }, null, null);
                                break;
                            // Contact sections show four location rows, including "Stabilization"
                            // on Loc4, plus a single volume row.
                            case ProcessDefs.SectionTypeWASSecondary.Contact:

                                if (_sectionList[listBox_Sections.SelectedIndex].SummaryOnly)
                                {
                                    SetSectionDetailControlVisibility(false);
                                    break;
                                }

                                SetSectionDetailControlVisibility(true, true, true, true, false, true, false, false);
                                SetSectionDetailControlLabels("RAS", "Waste Mixed Liquor", "Sludge Removed (WAS)", "Stabilization", null, "Volume", null, null);
                                SetSectionDetailControlUnits(new string[] { "gal.", "kl." }, null, null);
                                break;
                            // Stabilization sections show a single RAS location row and a volume
                            // row.
                            case ProcessDefs.SectionTypeWASSecondary.Stabilization:

                                if (_sectionList[listBox_Sections.SelectedIndex].SummaryOnly)
                                {
                                    SetSectionDetailControlVisibility(false);
                                    break;
                                }

                                SetSectionDetailControlVisibility(true, false, false, false, false, true, false, false);
                                SetSectionDetailControlLabels("RAS", null, null, null, null, "Volume", null, null);
                                SetSectionDetailControlUnits(new string[] { "gal.", "kl." }, null, null);
                                break;
                            // Rotating biological contactors put surface area on Size1. The first
                            // unit array is therefore an area pair rather than a volume pair.
                            case ProcessDefs.SectionTypeWASSecondary.RotatingBioContactor:

                                if (_sectionList[listBox_Sections.SelectedIndex].SummaryOnly)
                                {
                                    SetSectionDetailControlVisibility(false);
                                    break;
                                }

                                // Flags show Loc1 (recirculation) and Size1. Every other row is
                                // hidden.
                                SetSectionDetailControlVisibility(true, false, false, false, false, true, false, false);
                                SetSectionDetailControlLabels("Recirculation", null, null, null, null, "Surface Area", null, null);
                                SetSectionDetailControlUnits(new string[] { "sq. ft.", "sq. m." }, null, null);
                                break;
                            // This uses the same three-size layout as the primary clarifier, with
                            // no location rows.
                            case ProcessDefs.SectionTypeWASSecondary.Clarifier:

                                if (_sectionList[listBox_Sections.SelectedIndex].SummaryOnly)
                                {
                                    SetSectionDetailControlVisibility(false);
                                    break;
                                }

                                SetSectionDetailControlVisibility(false, false, false, false, false, true, true, true);
                                SetSectionDetailControlLabels(null, null, null, null, null, "Volume", "Surface Area", "Weir Length");
                                SetSectionDetailControlUnits(new string[] { "gal.", "kl." }, new string[] { "sq. ft.", "sq. m." }, new string[] { "lin. ft.", "lin. m." });
                                break;
                            default:
                                SetSectionDetailControlVisibility(false);
                                break;
                        }
                        break;
                    // Tertiary processes reuse the single-size-row pattern, except for the
                    // clarifier, which uses all three size rows.
                    case ProcessDefs.ProcessTypeWastewater.Tertiary:
                        switch ((ProcessDefs.SectionTypeWASTertiary)SelectedSectionType)
                        {
                            // Rapid sand filters show one location row captioned "Mudwell" and a
                            // surface-area size row with area units.
                            case ProcessDefs.SectionTypeWASTertiary.RapidSandFilter:

                                if (_sectionList[listBox_Sections.SelectedIndex].SummaryOnly)
                                {
                                    SetSectionDetailControlVisibility(false);
                                    break;
                                }

                                SetSectionDetailControlVisibility(true, false, false, false, false, true, false, false);
                                SetSectionDetailControlLabels("Mudwell", null, null, null, null, "Surface Area", null, null);
                                SetSectionDetailControlUnits(new string[] { "sq. ft.", "sq. m." }, null, null);
                                break;
                            // Micro screens show only a surface-area row, with no location rows.
                            case ProcessDefs.SectionTypeWASTertiary.MicroScreen:

                                if (_sectionList[listBox_Sections.SelectedIndex].SummaryOnly)
                                {
                                    SetSectionDetailControlVisibility(false);
                                    break;
                                }

                                SetSectionDetailControlVisibility(false, false, false, false, false, true, false, false);
                                SetSectionDetailControlLabels(null, null, null, null, null, "Surface Area", null, null);
                                SetSectionDetailControlUnits(new string[] { "sq. ft.", "sq. m." }, null, null);
                                break;
                            case ProcessDefs.SectionTypeWASTertiary.Clarifier:

                                if (_sectionList[listBox_Sections.SelectedIndex].SummaryOnly)
                                {
                                    SetSectionDetailControlVisibility(false);
                                    break;
                                }

                                SetSectionDetailControlVisibility(false, false, false, false, false, true, true, true);
                                SetSectionDetailControlLabels(null, null, null, null, null, "Volume", "Surface Area", "Weir Length");
                                SetSectionDetailControlUnits(new string[] { "gal.", "kl." }, new string[] { "sq. ft.", "sq. m." }, new string[] { "lin. ft.", "lin. m." });
                                break;
                            default:
                                SetSectionDetailControlVisibility(false);
                                break;
                        }
                        break;
                    // Disinfection has one section type with inputs, a volume row. Every other
                    // value hides the table.
                    case ProcessDefs.ProcessTypeWastewater.Disinfection:
                        switch ((ProcessDefs.SectionTypeWASDisinfection)SelectedSectionType)
                        {
                            case ProcessDefs.SectionTypeWASDisinfection.DisinfectionFacility:

                                if (_sectionList[listBox_Sections.SelectedIndex].SummaryOnly)
                                {
                                    SetSectionDetailControlVisibility(false);
                                    break;
                                }

                                SetSectionDetailControlVisibility(false, false, false, false, false, true, false, false);
                                SetSectionDetailControlLabels(null, null, null, null, null, "Volume", null, null);
                                SetSectionDetailControlUnits(new string[] { "gal.", "kl." }, null, null);
                                break;
                            default:
                                SetSectionDetailControlVisibility(false);
                                break;
                        }
                        break;
                    // Solids handling covers the widest spread of layouts, from two location rows
                    // with no size row up to all five location rows with two size rows.
                    case ProcessDefs.ProcessTypeWastewater.SolidsHandling:
                        switch ((ProcessDefs.SectionTypeWASSolidsHandling)SelectedSectionType)
                        {
                            case ProcessDefs.SectionTypeWASSolidsHandling.Conditioning:
                                if (_sectionList[listBox_Sections.SelectedIndex].SummaryOnly)
                                {
                                    SetSectionDetailControlVisibility(false);
                                    break;
                                }

                                // Conditioning shows four location rows and one size row captioned
                                // "Reactor Size". That row takes volume units.
                                SetSectionDetailControlVisibility(true, true, true, true, false, true, false, false);
                                SetSectionDetailControlLabels("Conditioned Sludge", "Afterburner", "OST Overflow", "Chemical Feed", null, "Reactor Size", null, null);
                                SetSectionDetailControlUnits(new string[] { "gal.", "kl." }, null, null);
                                break;
                            case ProcessDefs.SectionTypeWASSolidsHandling.DewaterBeltPress:
                                if (_sectionList[listBox_Sections.SelectedIndex].SummaryOnly)
                                {
                                    SetSectionDetailControlVisibility(false);
                                    break;
                                }

                                // Belt presses show two location rows and a "Belt Size" row. That
                                // row's unit array has a single entry.
                                SetSectionDetailControlVisibility(true, true, false, false, false, true, false, false);
                                SetSectionDetailControlLabels("Sludge Cake", "Filtrate", null, null, null, "Belt Size", null, null);
                                // This is the only unit array in the file with one entry instead
                                // of a pair.
                                SetSectionDetailControlUnits(new string[] { "m." }, null, null);
                                break;
                            case ProcessDefs.SectionTypeWASSolidsHandling.DewaterCentrifuge:
                                if (_sectionList[listBox_Sections.SelectedIndex].SummaryOnly)
                                {
                                    SetSectionDetailControlVisibility(false);
                                    break;
                                }

                                // Centrifuge dewatering shows only two location rows, so the table
                                // stays visible with no size inputs and all unit arrays null.
                                SetSectionDetailControlVisibility(true, true, false, false, false, false, false, false);
                                SetSectionDetailControlLabels("Sludge Cake", "Centrate", null, null, null, null, null, null);
                                SetSectionDetailControlUnits(null, null, null);
                                break;

                            case ProcessDefs.SectionTypeWASSolidsHandling.DewaterDryingBeds:
                                if (_sectionList[listBox_Sections.SelectedIndex].SummaryOnly)
                                {
                                    SetSectionDetailControlVisibility(false);
                                    break;
                                }

                                // Drying beds show two location rows and an area row with area
                                // units.
                                SetSectionDetailControlVisibility(true, true, false, false, false, true, false, false);
                                SetSectionDetailControlLabels("Sludge Cake", "Filtrate", null, null, null, "Area", null, null);
                                SetSectionDetailControlUnits(new string[] { "sq. ft.", "sq. m." }, null, null);
                                break;
                            case ProcessDefs.SectionTypeWASSolidsHandling.DewaterFilterPress:
                                if (_sectionList[listBox_Sections.SelectedIndex].SummaryOnly)
                                {
                                    SetSectionDetailControlVisibility(false);
                                    break;
                                }

                                // Filter presses, like centrifuges, show two location rows and no
                                // size rows.
                                SetSectionDetailControlVisibility(true, true, false, false, false, false, false, false);
                                SetSectionDetailControlLabels("Sludge Cake", "Filtrate", null, null, null, null, null, null);
                                SetSectionDetailControlUnits(null, null, null);
                                break;

                            case ProcessDefs.SectionTypeWASSolidsHandling.DewaterVacuumFilter:
                                if (_sectionList[listBox_Sections.SelectedIndex].SummaryOnly)
                                {
                                    SetSectionDetailControlVisibility(false);
                                    break;
                                }

                                SetSectionDetailControlVisibility(true, true, false, false, false, true, false, false);
                                SetSectionDetailControlLabels("Sludge Cake", "Filtrate", null, null, null, null, null, null);
                                SetSectionDetailControlUnits(new string[] { "sq. ft.", "sq. m." }, null, null);
                                break;
                            case ProcessDefs.SectionTypeWASSolidsHandling.StabilizationAerobic:
                                if (_sectionList[listBox_Sections.SelectedIndex].SummaryOnly)
                                {
                                    SetSectionDetailControlVisibility(false);
                                    break;
                                }

                                // Aerobic digestion shows two location rows plus volume and tank
                                // depth. Tank depth uses the linear unit pair that clarifiers use
                                // for weir length.
                                SetSectionDetailControlVisibility(true, true, false, false, false, true, true, false);
                                SetSectionDetailControlLabels("Digested Sludge", "Decant", null, null, null, "Volume", "Tank Depth", null);
                                SetSectionDetailControlUnits(new string[] { "gal.", "kl." }, new string[] { "lin. ft.", "lin. m." }, null);
                                break;
                            case ProcessDefs.SectionTypeWASSolidsHandling.StabilizationAnaerobic:
                                if (_sectionList[listBox_Sections.SelectedIndex].SummaryOnly)
                                {
                                    SetSectionDetailControlVisibility(false);
                                    break;
                                }

                                // Anaerobic digestion is the only section in this file that turns
                                // on all five location rows, Loc1 to Loc5. It also shows two size
                                // rows, volume and tank depth.
                                SetSectionDetailControlVisibility(true, true, true, true, true, true, true, false);
                                // The three gas captions fill Loc3 to Loc5, after digested sludge
                                // and supernatant on Loc1 and Loc2.
                                SetSectionDetailControlLabels("Digested Sludge", "Supernatant", "Gas Used", "Waste Gas", "Gas Produced", "Volume", "Tank Depth", null);
                                SetSectionDetailControlUnits(new string[] { "gal.", "kl." }, new string[] { "lin. ft.", "lin. m." }, null);
                                break;
                            case ProcessDefs.SectionTypeWASSolidsHandling.ThickeningCentrifuge:
                                if (_sectionList[listBox_Sections.SelectedIndex].SummaryOnly)
                                {
                                    SetSectionDetailControlVisibility(false);
                                    break;
                                }

                                // Centrifuge thickening uses the same two-location layout as
                                // centrifuge dewatering.
                                SetSectionDetailControlVisibility(true, true, false, false, false, false, false, false);
                                SetSectionDetailControlLabels("Sludge Cake", "Centrate", null, null, null, null, null, null);
                                SetSectionDetailControlUnits(null, null, null);
                                break;

                            case ProcessDefs.SectionTypeWASSolidsHandling.ThickeningDAF:
                                if (_sectionList[listBox_Sections.SelectedIndex].SummaryOnly)
                                {
                                    SetSectionDetailControlVisibility(false);
                                    break;
                                }

                                // DAF thickening repeats the primary dissolved air flotation
                                // layout: four location rows plus volume and surface area.
                                SetSectionDetailControlVisibility(true, true, true, true, false, true, true, false);
                                SetSectionDetailControlLabels("Floated Sludge", "Effluent/Subnatant", "Bottom Sludge", "Recirculation", null, "Volume", "Surface Area", null);
                                SetSectionDetailControlUnits(new string[] { "gal.", "kl." }, new string[] { "sq. ft.", "sq. m." }, null);
                                break;

                            case ProcessDefs.SectionTypeWASSolidsHandling.ThickeningGravity:
                                if (_sectionList[listBox_Sections.SelectedIndex].SummaryOnly)
                                {
                                    SetSectionDetailControlVisibility(false);
                                    break;
                                }

                                // Gravity thickening combines two location rows with all three
                                // size rows. Every unit array is given.
                                SetSectionDetailControlVisibility(true, true, false, false, false, true, true, true);
                                SetSectionDetailControlLabels("Thickened Sludge", "Overflow", null, null, null, "Volume", "Surface Area", "Weir Length");
                                SetSectionDetailControlUnits(new string[] { "gal.", "kl." }, new string[] { "sq. ft.", "sq. m." }, new string[] { "lin. ft.", "lin. m." });
                                break;
                            default:
                                SetSectionDetailControlVisibility(false);
                                break;
                        }
                        break;
                    // Efficiency, and any process index outside the enum, has no section details,
                    // so everything is hidden.
                    case ProcessDefs.ProcessTypeWastewater.Efficiency:
                    default:
                        SetSectionDetailControlVisibility(false);
                        break;
                }
            }
            else if (ZendeLiaLicense.AppSplit(false) == dataFacility.FacilityType.Water)
            {
                // Water mode casts the same cmbProcessType index to the water process enum. The
                // same rule applies: an unmatched index reaches default and hides everything.
                switch ((ProcessDefs.ProcessTypeWater)cmbProcessType.SelectedIndex)
                {
                    case ProcessDefs.ProcessTypeWater.Pretreatment:
                        switch ((ProcessDefs.SectionTypeWTRPretreatment)SelectedSectionType)
                        {
                            // Sedimentation is a type whose SummaryOnly branch shows rows instead
                            // of hiding everything.
                            case ProcessDefs.SectionTypeWTRPretreatment.Sedimentation:

                                if (_sectionList[listBox_Sections.SelectedIndex].SummaryOnly)
                                {
                                    // Summary mode shows two location rows, return sludge and
                                    // sludge removed, and no size rows.
                                    SetSectionDetailControlVisibility(true, true, false, false, false, false, false, false);
                                    SetSectionDetailControlLabels("Return Sludge", "Sludge Removed", null, null, null, null, null, null);
                                    SetSectionDetailControlUnits(null, null, null);
                                    break;
                                }

                                // Full mode switches to the clarifier layout: volume, surface area
                                // and weir length, with no location rows.
                                SetSectionDetailControlVisibility(false, false, false, false, false, true, true, true);
                                SetSectionDetailControlLabels(null, null, null, null, null, "Volume", "Surface Area", "Weir Length");
                                SetSectionDetailControlUnits(new string[] { "gal.", "kl." }, new string[] { "sq. ft.", "sq. m." }, new string[] { "lin. ft.", "lin. m." });
                                break;
                            // Aeration in water pretreatment shows only a volume row when not
                            // SummaryOnly.
                            case ProcessDefs.SectionTypeWTRPretreatment.Aeration:
                                if (_sectionList[listBox_Sections.SelectedIndex].SummaryOnly)
                                {
                                    SetSectionDetailControlVisibility(false);
                                    break;
                                }

                                SetSectionDetailControlVisibility(false, false, false, false, false, true, false, false);
                                SetSectionDetailControlLabels(null, null, null, null, null, "Volume", null, null);
                                SetSectionDetailControlUnits(new string[] { "gal.", "kl." }, null, null);
                                break;
                            default:
                                SetSectionDetailControlVisibility(false);
                                break;
                        }
                        break;
                    case ProcessDefs.ProcessTypeWater.Treatment:
                        switch ((ProcessDefs.SectionTypeWTRTreatment)SelectedSectionType)
                        {
                            // Coagulation in summary mode keeps one location row (return sludge).
                            // In full mode it shows only the volume row.
                            case ProcessDefs.SectionTypeWTRTreatment.Coagulation:
                                if (_sectionList[listBox_Sections.SelectedIndex].SummaryOnly)
                                {
                                    // Only Loc1 is visible, so the table shows a single caption
                                    // and input with no units.
                                    SetSectionDetailControlVisibility(true, false, false, false, false, false, false, false);
                                    SetSectionDetailControlLabels("Return Sludge", null, null, null, null, null, null, null);
                                    SetSectionDetailControlUnits(null, null, null);
                                    break;
                                }

                                SetSectionDetailControlVisibility(false, false, false, false, false, true, false, false);
                                SetSectionDetailControlLabels(null, null, null, null, null, "Volume", null, null);
                                SetSectionDetailControlUnits(new string[] { "gal.", "kl." }, null, null);
                                break;
                            // Filtration shows a backwash location row plus surface area and
                            // backwash rate.
                            case ProcessDefs.SectionTypeWTRTreatment.Filtration:

                                if (_sectionList[listBox_Sections.SelectedIndex].SummaryOnly)
                                {
                                    SetSectionDetailControlVisibility(false);
                                    break;
                                }

                                SetSectionDetailControlVisibility(true, false, false, false, false, true, true, false);
                                SetSectionDetailControlLabels("Filter Backwash", null, null, null, null, "Surface Area", "Backwash Rate", null);
                                // Size2 holds a rate, so its unit pair is a flow pair rather than
                                // an area or volume pair.
                                SetSectionDetailControlUnits(new string[] { "sq. ft.", "sq. m." }, new string[] { "gal/min", "l./sec" }, null);
                                break;
                            case ProcessDefs.SectionTypeWTRTreatment.FlashMixing:

                                if (_sectionList[listBox_Sections.SelectedIndex].SummaryOnly)
                                {
                                    SetSectionDetailControlVisibility(false);
                                    break;
                                }

                                SetSectionDetailControlVisibility(false, false, false, false, false, true, false, false);
                                SetSectionDetailControlLabels(null, null, null, null, null, "Volume", null, null);
                                SetSectionDetailControlUnits(new string[] { "gal.", "kl." }, null, null);
                                break;
                            // Flocculation follows the same summary/full split as coagulation:
                            // return sludge in summary mode, volume in full mode.
                            case ProcessDefs.SectionTypeWTRTreatment.Flocculation:

                                if (_sectionList[listBox_Sections.SelectedIndex].SummaryOnly)
                                {
                                    SetSectionDetailControlVisibility(true, false, false, false, false, false, false, false);
                                    SetSectionDetailControlLabels("Return Sludge", null, null, null, null, null, null, null);
                                    SetSectionDetailControlUnits(null, null, null);
                                    break;
                                }

                                SetSectionDetailControlVisibility(false, false, false, false, false, true, false, false);
                                SetSectionDetailControlLabels(null, null, null, null, null, "Volume", null, null);
                                SetSectionDetailControlUnits(new string[] { "gal.", "kl." }, null, null);
                                break;
                            // Ion exchange shows three location rows and all three size rows.
                            // Size3 holds the resin amount with a volume unit pair.
                            case ProcessDefs.SectionTypeWTRTreatment.IonExchange:

                                if (_sectionList[listBox_Sections.SelectedIndex].SummaryOnly)
                                {
                                    SetSectionDetailControlVisibility(false);
                                    break;
                                }

                                // Flags (true, true, true, false, false, true, true, true) hide
                                // only Loc4 and Loc5.
                                SetSectionDetailControlVisibility(true, true, true, false, false, true, true, true);
                                SetSectionDetailControlLabels("Softener Regeneration", "Brine", "Raw Water Mixing", null, null, "Surface Area", "Regeneration Rate", "Softener Media (Resin)");
                                SetSectionDetailControlUnits(new string[] { "sq. ft.", "sq. m." }, new string[] { "gal/min", "l./sec" }, new string[] { "cu. ft.", "cu. m." });
                                break;
                            case ProcessDefs.SectionTypeWTRTreatment.OtherTreatment:

                                if (_sectionList[listBox_Sections.SelectedIndex].SummaryOnly)
                                {
                                    SetSectionDetailControlVisibility(false);
                                    break;
                                }

                                SetSectionDetailControlVisibility(false, false, false, false, false, true, false, false);
                                SetSectionDetailControlLabels(null, null, null, null, null, "Volume", null, null);
                                SetSectionDetailControlUnits(new string[] { "gal.", "kl." }, null, null);
                                break;
                            // Treatment sedimentation repeats the pretreatment sedimentation
                            // mapping in both modes.
                            case ProcessDefs.SectionTypeWTRTreatment.Sedimentation:

                                if (_sectionList[listBox_Sections.SelectedIndex].SummaryOnly)
                                {
                                    SetSectionDetailControlVisibility(true, true, false, false, false, false, false, false);
                                    SetSectionDetailControlLabels("Return Sludge", "Sludge Removed", null, null, null, null, null, null);
                                    SetSectionDetailControlUnits(null, null, null);
                                    break;
                                }

                                SetSectionDetailControlVisibility(false, false, false, false, false, true, true, true);
                                SetSectionDetailControlLabels(null, null, null, null, null, "Volume", "Surface Area", "Weir Length");
                                SetSectionDetailControlUnits(new string[] { "gal.", "kl." }, new string[] { "sq. ft.", "sq. m." }, new string[] { "lin. ft.", "lin. m." });
                                break;
                            default:
                                SetSectionDetailControlVisibility(false);
                                break;
                        }
                        break;

                    // Treated water offers detail rows only for clearwell storage. Distribution
                    // and any unknown value hide the table.
                    case ProcessDefs.ProcessTypeWater.TreatedWater:
                        switch ((ProcessDefs.SectionTypeWTRTreatedWater)SelectedSectionType)
                        {
                            case ProcessDefs.SectionTypeWTRTreatedWater.ClearwellStorage:
                                if (_sectionList[listBox_Sections.SelectedIndex].SummaryOnly)
                                {
                                    SetSectionDetailControlVisibility(false);
                                    break;
                                }

                                // Only Size1 is shown, with volume units.
                                SetSectionDetailControlVisibility(false, false, false, false, false, true, false, false);
                                SetSectionDetailControlUnits(new string[] { "gal.", "kl." }, null, null);
                                break;
                            case ProcessDefs.SectionTypeWTRTreatedWater.Distribution:
                            default:
                                SetSectionDetailControlVisibility(false);
                                break;
                        }
                        break;
                    case ProcessDefs.ProcessTypeWater.SolidsHandling:
                        // Water-mode solids handling mirrors several wastewater layouts: the belt
                        // press, drying beds, filter press and gravity thickening rows match their
                        // wastewater counterparts.
                        switch ((ProcessDefs.SectionTypeWTRSolidsHandling)SelectedSectionType)
                        {
                            case ProcessDefs.SectionTypeWTRSolidsHandling.DewaterBeltPress:
                                if (_sectionList[listBox_Sections.SelectedIndex].SummaryOnly)
                                {
                                    SetSectionDetailControlVisibility(false);
                                    break;
                                }

                                SetSectionDetailControlVisibility(true, true, false, false, false, true, false, false);
                                SetSectionDetailControlLabels("Sludge Cake", "Filtrate", null, null, null, "Belt Size", null, null);
                                SetSectionDetailControlUnits(new string[] { "m." }, null, null);
                                break;
                            case ProcessDefs.SectionTypeWTRSolidsHandling.DewaterDryingBeds:
                                if (_sectionList[listBox_Sections.SelectedIndex].SummaryOnly)
                                {
                                    SetSectionDetailControlVisibility(false);
                                    break;
                                }

                                // Drying beds here show two location rows and an area-unit size
                                // row.
                                SetSectionDetailControlVisibility(true, true, false, false, false, true, false, false);
                                SetSectionDetailControlLabels("Sludge Cake", "Filtrate", null, null, null, null, null, null);
                                SetSectionDetailControlUnits(new string[] { "sq. ft.", "sq. m." }, null, null);
                                break;
                            case ProcessDefs.SectionTypeWTRSolidsHandling.DewaterFilterPress:
                                if (_sectionList[listBox_Sections.SelectedIndex].SummaryOnly)
                                {
                                    SetSectionDetailControlVisibility(false);
                                    break;
                                }

                                SetSectionDetailControlVisibility(true, true, false, false, false, false, false, false);
                                SetSectionDetailControlLabels("Sludge Cake", "Filtrate", null, null, null, null, null, null);
                                SetSectionDetailControlUnits(null, null, null);
                                break;
                            case ProcessDefs.SectionTypeWTRSolidsHandling.Lagoon:
                            // Default can stand anywhere among the case labels in C#. Putting it
                            // here together with Lagoon does not stop ThickeningGravity below from
                            // matching its own label.
                            default:
                                SetSectionDetailControlVisibility(false);
                                break;
                            // Gravity thickening shows two location rows and all three size rows,
                            // as in wastewater mode.
                            case ProcessDefs.SectionTypeWTRSolidsHandling.ThickeningGravity:
                                if (_sectionList[listBox_Sections.SelectedIndex].SummaryOnly)
                                {
                                    SetSectionDetailControlVisibility(false);
                                    break;
                                }

                                SetSectionDetailControlVisibility(true, true, false, false, false, true, true, true);
                                SetSectionDetailControlLabels("Thickened Sludge", "Overflow", null, null, null, "Volume", "Surface Area", "Weir Length");
                                SetSectionDetailControlUnits(new string[] { "gal.", "kl." }, new string[] { "sq. ft.", "sq. m." }, new string[] { "lin. ft.", "lin. m." });
                                break;
                        }
                        break;
                    // Efficiency and any unmatched water process index hide every detail row.
                    case ProcessDefs.ProcessTypeWater.Efficiency:
                    default:
                        SetSectionDetailControlVisibility(false);
                        break;
                }
            }
        }

        /// <summary>
        /// Rebuilds the items of cmbSectionType for the process type selected in cmbProcessType.
        /// Items are the member names of the matching section enum. Enum.GetNames returns names in
        /// the order of their underlying values, so item i is the i-th value of that enum. A
        /// selected index can therefore be cast back to the enum only if its values start at zero
        /// and have no gaps. When the license reports neither mode, the combo is only cleared.
        /// </summary>
        private void FillSectionTypeCombo()
        {
            // Clearing first stops names from piling up across calls. It also leaves the combo
            // empty for Efficiency and for any process index that matches no case.
            cmbSectionType.Items.Clear();

            if (ZendeLiaLicense.AppSplit(false) == dataFacility.FacilityType.WasteWater)
            {
                // There is no default here. An unmatched index leaves the combo empty and keeps
                // whatever Enabled state it had before.
                switch ((ProcessDefs.ProcessTypeWastewater)cmbProcessType.SelectedIndex)
                {
                    case ProcessDefs.ProcessTypeWastewater.Preliminary:
                        // Each branch that fills the list also re-enables the combo, because an
                        // earlier Efficiency selection may have disabled it.
                        cmbSectionType.Enabled = true;
                        cmbSectionType.Items.AddRange(Enum.GetNames(typeof(ProcessDefs.SectionTypeWASPreliminary)));
                        break;
                    case ProcessDefs.ProcessTypeWastewater.Primary:
                        cmbSectionType.Enabled = true;
                        cmbSectionType.Items.AddRange(Enum.GetNames(typeof(ProcessDefs.SectionTypeWASPrimary)));
                        break;
                    case ProcessDefs.ProcessTypeWastewater.Secondary:
                        cmbSectionType.Enabled = true;
                        cmbSectionType.Items.AddRange(Enum.GetNames(typeof(ProcessDefs.SectionTypeWASSecondary)));
                        break;
                    case ProcessDefs.ProcessTypeWastewater.Tertiary:
                        cmbSectionType.Enabled = true;
                        cmbSectionType.Items.AddRange(Enum.GetNames(typeof(ProcessDefs.SectionTypeWASTertiary)));
                        break;
                    case ProcessDefs.ProcessTypeWastewater.Disinfection:
                        cmbSectionType.Enabled = true;
                        cmbSectionType.Items.AddRange(Enum.GetNames(typeof(ProcessDefs.SectionTypeWASDisinfection)));
                        break;
                    case ProcessDefs.ProcessTypeWastewater.SolidsHandling:
                        cmbSectionType.Enabled = true;
                        cmbSectionType.Items.AddRange(Enum.GetNames(typeof(ProcessDefs.SectionTypeWASSolidsHandling)));
                        break;
                    // Efficiency has no section types, so the combo stays empty and is disabled.
                    case ProcessDefs.ProcessTypeWastewater.Efficiency:
                        cmbSectionType.Enabled = false;
                        break;
                }
            }
            else if (ZendeLiaLicense.AppSplit(false) == dataFacility.FacilityType.Water)
            {
                // Water mode uses the water section enums and has one case fewer than wastewater
                // mode. The same clear-and-fill pattern applies.
                switch ((ProcessDefs.ProcessTypeWater)cmbProcessType.SelectedIndex)
                {
                    case ProcessDefs.ProcessTypeWater.Pretreatment:
                        cmbSectionType.Enabled = true;
                        cmbSectionType.Items.AddRange(Enum.GetNames(typeof(ProcessDefs.SectionTypeWTRPretreatment)));
                        break;
                    case ProcessDefs.ProcessTypeWater.Treatment:
                        cmbSectionType.Enabled = true;
                        cmbSectionType.Items.AddRange(Enum.GetNames(typeof(ProcessDefs.SectionTypeWTRTreatment)));
                        break;
                    case ProcessDefs.ProcessTypeWater.TreatedWater:
                        cmbSectionType.Enabled = true;
                        cmbSectionType.Items.AddRange(Enum.GetNames(typeof(ProcessDefs.SectionTypeWTRTreatedWater)));
                        break;
                    case ProcessDefs.ProcessTypeWater.SolidsHandling:
                        cmbSectionType.Enabled = true;
                        cmbSectionType.Items.AddRange(Enum.GetNames(typeof(ProcessDefs.SectionTypeWTRSolidsHandling)));
                        break;
                    // Disabled for the same reason as the wastewater Efficiency case.
                    case ProcessDefs.ProcessTypeWater.Efficiency:
                        cmbSectionType.Enabled = false;
                        break;
                }
            }
        }
        /// <summary>
        /// Sets the visibility of the various labels and textboxes. 
        /// If All == false, clears all labels and units.
        /// </summary>
        /// <param name="All"></param>
        private void SetSectionDetailControlVisibility(bool All)
        {
            // Every detail row and the table are hidden first, whatever the value of All.
            SetSectionDetailControlVisibility(false, false, false, false, false, false, false, false);

            // When All is true, rows are hidden but their captions and units are kept. Every call
            // in this file passes false, so those calls also reset the texts and unit choices.
            if (!All)
            {
                // All eight captions are set to null and all three unit arrays to null, so none of
                // the last section's captions or units carry over.
                SetSectionDetailControlLabels(null, null, null, null, null, null, null, null);
                SetSectionDetailControlUnits(null, null, null);
            }
        }

        /// <summary>
        /// Sets the visibility of the various labels and textboxes.
        /// </summary>
        private void SetSectionDetailControlVisibility(bool Loc1, bool Loc2, bool Loc3, bool Loc4, bool Loc5, bool Size1, bool Size2, bool Size3)
        {
            // The table is shown when at least one row is wanted. For example, (false x5, true,
            // false, false) still shows it for a single volume row, while eight false values hide
            // it.
            movableTableLayout_SectionDetail.Visible = Loc1 || Loc2 || Loc3 || Loc4 || Loc5 || Size1 || Size2 || Size3;
            // The group box caption tells the user whether anything needs entering for this
            // section, based on the table visibility just set.
            grpbxSectionDetail.Text = movableTableLayout_SectionDetail.Visible ? "Section Detail" : "Section Detail (No Addtional Setup Required)";

            // The chained assignment sets each caption and its input box together, so a caption
            // never appears without its box.
            lblLocName1.Visible = atbLocName1.Visible = Loc1;
            lblLocName2.Visible = atbLocName2.Visible = Loc2;
            lblLocName3.Visible = atbLocName3.Visible = Loc3;
            lblLocName4.Visible = atbLocName4.Visible = Loc4;
            lblLocName5.Visible = atbLocName5.Visible = Loc5;
            // Size rows also carry a units combo, which is shown or hidden together with the
            // caption and the textbox.
            lblSize1.Visible = txtSize1.Visible = cmbUnits1.Visible = Size1;
            lblSize2.Visible = txtSize2.Visible = cmbUnits2.Visible = Size2;
            lblSize3.Visible = txtSize3.Visible = cmbUnits3.Visible = Size3;
        }
        #endregion
    }
}
