/*
 * Opens pick lists of facility data such as locations, parameters, location-parameter pairs,
 * formulas and data records, and hands the picked values back through ref strings or lists. Each
 * static method first turns the passed name or directory into a facility name. It then strips the
 * flag bits that callers OR into the PickListID and switches on what is left, building one data
 * object for that list. Show returns a single pick as text, ShowMulti appends every row of a list
 * to two parallel lists, and ShowTopLevel only opens the list window. The DialogResult starts as
 * Abort and stays so for any ID a method has no case for.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZendeLia.SharedResources.Properties;


namespace ZendeLia.OP10_Net
{
    /// <summary>
    /// Holds no fields, so nothing is shared between calls; each call builds its own data object
    /// from the facility name and calls can come in any order.
    /// </summary>
    public class OldPickList
    {
        /// <summary>
        /// Members are numbered from zero in declaration order and all stay far below 0x400, so
        /// callers can OR the 0x400, 0x1000 and 0x4000 bits into an ID and the methods below mask
        /// them off before their switch.
        /// </summary>
        public enum PickListID                      // Pick a list
        {
            ID_NONE,                                // (no list selected)
            ID_COMPANY,                             // company names
            ID_DATAVIEW,                            // dataViews
            ID_LOCATION,                            // locName, locDesc
            ID_CFORMULA,                            // calculation formula names
            ID_PARLIST,                             // parName, parDesc
            ID_NOTES,                               // note categories
            ID_CHEMICAL,                            // chemical names
            ID_PROCESS,                             // process names
            ID_ICON,                                // all available icons
            ID_LP,                                  // LP-LOC:PAR combinations
            ID_LOGFILE,                             // available logfiles
            ID_PASSWORD,                            // password files
            ID_HISTORY,                             // history streams
            ID_ALPHA,                               // alpha code lists
            ID_DDE,                                 // DDE exports
            ID_GRAPH,                               // current period of LP showGraph flag TRUE
            ID_SECTION,                             // section IDs
            ID_DATA,                                // data records location/parameter/datetime
            ID_DVCOLUMN,                            // DataView column names
            ID_PLC,                                 // live data LP's
            ID_PS,                                  // part search ID's/descriptions
            /// <summary>
            /// Removing or reordering any member shifts the numeric value of every member after it,
            /// and any stored or combined IDs would then point at a different list.
            /// </summary>
            ID_UNUSED,
            ID_REPORTICON,                          // icons suitable for Overview Reporting
            ID_IFORMULA,                            // iCalcFormula list
            ID_FORMPAGE,                            // iCalc Forms
            ID_OPTIONS,                             // User->Options->Default Database User Interface options ID_LAST
            ID_OHWATER,                             // OHWater LP's
            ID_BIO_OWNER,                           // owner names
            ID_BIO_APP,                             // application names
            ID_BIO_SITEDETAIL,                      // site detail LP's
            ID_BIO_OPTIONS,                         // Biomon->Options->Options ID_LAST
            ID_ILOCATION,                           // iField locName, locDesc
            ID_BIO_SITELIMITS,                      // site limit names
            ID_TOOLBAR,                             // iField_Net help toolbar items
            ID_PRE_INDUSTRY,                        // industry names
            ID_PRE_IND_DETAIL,                      // industry detail
            ID_PRE_LIMIT,                           // limit lists
            ID_PRE_OPTIONS,                         // preTRAC Options ID_LAST
            ID_PRE_ACTION,                          // action lists
            ID_PRE_ACTIONLIST,                      // action list categories (for linking actions)
            ID_BARCODE,
            ID_APPEARANCE,                          // appearance for groups (for linking actions)
            ID_SYNC,                                // synchronization profiles
            ID_DDE_CLIENT,                          // Auto DDE Profiles
            ID_RPT_SRC,
            ID_PERMISSION,
            ID_REPORT_HEADER,                       // report header
            ID_NAICS,                               // NAICS list
            ID_TRIGGER,                             // Trigger
            ID_REPORT_TREE,                         // Report Tree
            ID_SAMPLING,                            // Sampling
            ID_DOCUMENT,                            // Documents in SEAT & EMAT
            ID_EM_EVENT,                            // Event in EMAT 
            ID_EM_ACTION,                           // Action in EMAT 
            ID_EM_EVENTLIST,                        // Event list in EMAT 
            ID_EM_ACTIONLIST,                       // Action list in EMAT 
            ID_EM_TEMPLATELIST,                     // Template list in EMAT 
            ID_EM_FIELD,                            // Field in EMAT
            ID_EM_DATA,                             // EM Data in EMAT
            ID_SEAT_MANAGEMENT,                     // SEAT Management
            ID_BLOB,                                // Document
            ID_AUDIT,
        };

        /// <summary>
        /// Opens the window for the chosen list through ShowItems, or ShowAssociations for data
        /// records, instead of returning a pick. GlobalName is read only for ID_DATA, GlobalName2
        /// only as its date, and neither is ever assigned here.
        /// </summary>
        public static DialogResult ShowTopLevel(string strNameOrDirectory, PickListID ID, dataLocation.LocType LocType, ref string GlobalName, ref string GlobalName2)
        {
            // Note: this is a second version of Show for finding the single item for a given name (like during a merge)
            // This never outputs the DialogResult and is forced to go to the top level of this type (do not call self for sublevels)

            string TrueFacName;
            // Every case below is built from this facility name, not from the raw argument.
            TrueFacName = dataFacility.FacilityName(strNameOrDirectory, null);
            DialogResult Answer = DialogResult.Abort;

            // Strip off the mask items
            if ((ID & (PickListID)0x4000) != 0)
                ID &= ~((PickListID)0x4000);

            switch (ID)
            {
                case PickListID.ID_LOCATION:
                    dataLocation dt_loc;
                    dt_loc = new dataLocation(TrueFacName, LocType);
                    dt_loc.ShowItems(null, true);
                    break;
                case PickListID.ID_PRE_INDUSTRY:
                    dataPreIndustry dt_ind;
                    dt_ind = new dataPreIndustry(TrueFacName);
                    dt_ind.ShowItems(null, true);
                    break;
                case PickListID.ID_LP:
                    dataLP dt_lp;
                    dt_lp = new dataLP(TrueFacName, LocType);
                    dt_lp.ShowItems(null, true);
                    break;
                case PickListID.ID_PARLIST:
                    dataParameter dt_par;
                    dt_par = new dataParameter(TrueFacName);
                    dt_par.ShowItems(null, true);
                    break;
                case PickListID.ID_CFORMULA:
                    dataFormula dt_cf;
                    // The third argument is true only when LocType is Location, whereas Show
                    // always passes false for the same list.
                    dt_cf = new dataFormula(TrueFacName, dataFormula.IncludeFormulaType.None, (LocType == dataLocation.LocType.Location));
                    dt_cf.ShowItems(null, true);
                    break;
                case PickListID.ID_DATA:
                    string[] Values;
                    // GlobalName must hold location and parameter joined by a colon; "WELL1:PH"
                    // gives Values {"WELL1", "PH"}, while a value with no colon gives Length 1 and
                    // no window opens.
                    Values = GlobalName.Split(':');
                    if (Values != null && Values.Length > 1)
                    {
                        dataData dt_data;
                        // GlobalName2 is parsed by StringEx.ToDateTime into the date-time used for
                        // the Review range.
                        dt_data = new dataData(TrueFacName, Values[0], Values[1], StringEx.ToDateTime(GlobalName2), dataData.Range.Review);
                        // The caption puts the location and the parameter on separate lines; parts
                        // after the second, as in "A:B:C", are ignored.
                        dt_data.AdditionalText = Resources.dataLoc_Text + ": " + Values[0] + "\nParameter: " + Values[1];
                        dt_data.ShowAssociations(null, "Review");
                    }
                    break;
                case PickListID.ID_ALPHA:
                    dataAlphaCode d_av;
                    d_av = new dataAlphaCode(TrueFacName);
                    d_av.ShowItems(null, true);
                    break;
                case PickListID.ID_AUDIT:
                    dataAudit auditdata = new dataAudit(TrueFacName);
                    auditdata.ShowItems(null, true);
                    break;
                case PickListID.ID_BIO_OWNER:
                    dataSiteOwner dt_bo;
                    dt_bo = new dataSiteOwner(TrueFacName);
                    dt_bo.ShowItems(null, true);
                    break;
            }

            // Answer is never reassigned above, so every call returns DialogResult.Abort whichever
            // case ran.
            return Answer;
        }


        /// <summary>
        /// Opens the chosen list through GetSelectedItem, passing the current GlobalName in its
        /// string array, and on a pick rewrites GlobalName and GlobalName2 with text built from the
        /// picked row. OK means a row came back and Cancel means none did. Abort means the ID has
        /// no case, or the ID_DATA input had no colon.
        /// </summary>
        public static DialogResult Show(string strNameOrDirectory, PickListID ID, dataLocation.LocType LocType, ref string GlobalName, ref string GlobalName2)
        {
            // This method will display a list of locations without displaying the facility tree (assume TrueFacName has been passed)
            // The top item in the selection list will be highlighted.

            // strNameOrDirectory should be TrueFacName
            // a full path should work, but using ~Old is better
            // requires and/or returns the facility Directory (no "/")

            string TrueFacName;
            TrueFacName = dataFacility.FacilityName(strNameOrDirectory, null);
            DialogResult Answer = DialogResult.Abort;

            // Check the mask value
            bool AllowNone = false;
            // The 0x4000 bit is read into AllowNone and cleared, e.g. 10 | 0x4000 gives AllowNone
            // true and ID 10 (ID_LP).
            if ((ID & (PickListID)0x4000) != 0)
            {
                // Only the ID_LP case uses AllowNone; the other lists ignore it.
                AllowNone = true;
                // Strip off the mask items
                ID &= ~((PickListID)0x4000);
            }
            // The 0x400 bit is cleared without being recorded, so its only effect is that the ID
            // still matches its case.
            if ((ID & (PickListID)0x400) != 0)
            {
                // Strip off the mask items
                ID &= ~((PickListID)0x400);
            }

            // Holds the picked row for most cases; ID_PRE_INDUSTRY and ID_BIO_OWNER use their own
            // locals instead.
            System.Data.DataRow row;

            switch (ID)
            {
                case PickListID.ID_LOCATION:
                    dataLocation dt_loc;
                    dt_loc = new dataLocation(TrueFacName, LocType);
                    row = dt_loc.GetSelectedItem(null, new string[] { GlobalName });
                    if (row != null)
                    {
                        // Returns "LocName-Description", e.g. "WELL1-North well"; GlobalName2 is
                        // cleared so text from an earlier pick does not remain.
                        GlobalName = row["LocName"] as string + "-" + row["Description"];
                        GlobalName2 = string.Empty;
                        Answer = DialogResult.OK;
                    }
                    else
                    {
                        Answer = DialogResult.Cancel;
                    }
                    break;
                case PickListID.ID_PRE_INDUSTRY:
                    dataPreIndustry dt_ind;
                    dt_ind = new dataPreIndustry(TrueFacName);
                    System.Data.DataRow row_ind = dt_ind.GetSelectedItem(null, new string[] { GlobalName });
                    if (row_ind != null)
                    {
                        // Industry and owner picks return only the name column, with GlobalName2
                        // cleared in the same way.
                        GlobalName = row_ind["IndustryName"] as string;
                        GlobalName2 = string.Empty;
                        Answer = DialogResult.OK;
                    }
                    else
                        Answer = DialogResult.Cancel;
                    break;
                case PickListID.ID_BIO_OWNER:
                    dataSiteOwner dt_bo;
                    dt_bo = new dataSiteOwner(TrueFacName);
                    System.Data.DataRow row_bo = dt_bo.GetSelectedItem(null, new string[] { GlobalName });
                    if (row_bo != null)
                    {
                        GlobalName = row_bo["OwnerName"] as string;
                        GlobalName2 = string.Empty;
                        Answer = DialogResult.OK;
                    }
                    else
                        Answer = DialogResult.Cancel;
                    break;
                case PickListID.ID_LP:
                    // Get the list of available LP's and use SelectTable to reduce the options to LocName and ParName
                    dataLP dt_lp;
                    dt_lp = new dataLP(TrueFacName, LocType);
                    if (AllowNone)
                    {
                        dt_lp.AllowNone = true;
                    }

                    int x;
                    // Splits an incoming "Loc-Par", "Loc:Par", "Loc,Par" or tab-separated value at
                    // its first separator, e.g. "WELL1:PH" gives GlobalName "WELL1" and
                    // GlobalName2 "PH". With no separator GlobalName stays whole and GlobalName2
                    // keeps whatever the caller passed in.
                    x = GlobalName.IndexOfAny("-:,\t".ToCharArray());
                    if (x >= 0)
                    {
                        GlobalName2 = GlobalName.Substring(x + 1);
                        GlobalName = GlobalName.Substring(0, x);
                        // Remove anything after this if there are 2  "-:,\t" combinations
                        x = GlobalName2.IndexOfAny("-:,\t".ToCharArray());
                        // A second separator trims the parameter part, e.g. "WELL1:PH,mg" leaves
                        // GlobalName2 as "PH".
                        if (x >= 0)
                        {
                            GlobalName2 = GlobalName2.Substring(0, x);
                        }
                    }

                    string Dir;
                    // The LP search takes a facility directory rather than a name, so the
                    // directory is derived from the original argument.
                    Dir = dataFacility.FacilityDir(strNameOrDirectory, null);
                    // When the argument yields no directory, the facility name stored under
                    // System/FacName in user info is tried instead, and whatever that returns is
                    // passed on.
                    if (string.IsNullOrEmpty(Dir))
                    {
                        // probably no slashes in the location name, so try from the user information since the click originally came from a .INI file
                        Dir = dataFacility.FacilityDir(dataUserInfo.GetItemData(dataUserInfo.Category.System, "FacName") as string, null);
                    }

                    // The search array is ordered directory, location, parameter, and that order
                    // must match what dataLP expects.
                    row = dt_lp.GetSelectedItem(null, new string[] { Dir, GlobalName, GlobalName2 });
                    if (row != null)
                    {
                        // Always return the name because it may change into ~Demo for a Training WorkStation
                        dataUserInfo.SetItemData(dataUserInfo.Category.System, "FacName", row["FacName"] as string);
                        // On success GlobalName becomes "LocName:ParName" and GlobalName2 repeats
                        // ParName, e.g. "WELL1:PH" and "PH". The colon form splits back the same
                        // way when passed into this case or into ID_DATA.
                        GlobalName = row["LocName"] as string + ":" + row["ParName"];
                        GlobalName2 = row["ParName"] as string;
                        Answer = DialogResult.OK;
                    }
                    else
                    {
                        Answer = DialogResult.Cancel;
                    }
                    break;
                case PickListID.ID_PARLIST:
                    dataParameter dt_par;
                    dt_par = new dataParameter(TrueFacName);
                    row = dt_par.GetSelectedItem(null, new string[] { GlobalName });
                    if (row != null)
                    {
                        // Returns "ParName-Description" in the same shape as locations, with
                        // GlobalName2 cleared.
                        GlobalName = row["ParName"] as string + "-" + row["Description"];
                        GlobalName2 = string.Empty;
                        Answer = DialogResult.OK;
                    }
                    else
                        Answer = DialogResult.Cancel;
                    break;
                case PickListID.ID_CFORMULA:
                    dataFormula dt_cf;
                    // Always built with false as the third argument, whatever LocType holds.
                    dt_cf = new dataFormula(TrueFacName, dataFormula.IncludeFormulaType.None, false);
                    row = dt_cf.GetSelectedItem(null, new string[] { GlobalName });
                    if (row != null)
                    {
                        GlobalName = row["FormulaName"] as string;
                        GlobalName2 = string.Empty;
                        Answer = DialogResult.OK;
                    }
                    else
                    {
                        Answer = DialogResult.Cancel;
                    }
                    break;
                case PickListID.ID_DATA:
                    // Convert PARAM to Parameter Name (must pass Facility and Parameter, DateTime is optional)
                    string[] Values;
                    // Needs "Loc:Par" in GlobalName; the whole split array, not just the first two
                    // parts, is handed to GetSelectedItem.
                    Values = GlobalName.Split(':');
                    if (Values != null && Values.Length > 1)
                    {
                        dataData dt_data;
                        // GlobalName2 is parsed as the date-time used for the Review range, as in
                        // ShowTopLevel.
                        dt_data = new dataData(TrueFacName, Values[0], Values[1], StringEx.ToDateTime(GlobalName2), dataData.Range.Review);
                        row = dt_data.GetSelectedItem(null, Values);
                        if (row != null)
                        {
                            // On a pick GlobalName becomes the record's Result as text and
                            // GlobalName2 its DateTime as text. Result must hold a TypedData, or
                            // the as cast yields null and ToString throws.
                            GlobalName = (row["Result"] as TypedData).ToString();
                            GlobalName2 = row["DateTime"].ToString();
                            Answer = DialogResult.OK;
                        }
                        else
                        {
                            Answer = DialogResult.Cancel;
                        }
                    }
                    break;
                case PickListID.ID_ALPHA:
                    dataAlphaCode d_av;
                    d_av = new dataAlphaCode(TrueFacName);
                    // No search values are passed and GlobalName is left as it was, so only the OK
                    // or Cancel answer tells the caller whether a code was picked.
                    row = d_av.GetSelectedItem(null, null);
                    if (row != null)
                    {
                        Answer = DialogResult.OK;
                    }
                    else
                    {
                        Answer = DialogResult.Cancel;
                    }
                    break;
            }

            return Answer;
        }


        /// <summary>
        /// Loads every row the chosen list returns and appends each one as "first\tsecond" to
        /// arrString, with a number at the same index in arrUInt16. Both lists are only appended
        /// to, so entries already in them stay ahead of the new ones. OK means at least one row
        /// came back and Cancel means an empty list. Abort means an ID with no case or an empty
        /// case, such as ID_DATAVIEW and ID_CFORMULA.
        /// </summary>
        public static DialogResult ShowMulti(string strNameOrDirectory, PickListID ID, dataLocation.LocType LocType, ref System.Collections.Generic.List<string> arrString, ref System.Collections.Generic.List<ushort> arrUInt16)
        {
            // This method will display a list of locations without displaying the facility tree (assume TrueFacName has been passed)
            // The top item in the selection list will be highlighted.

            // strNameOrDirectory should be TrueFacName
            // a full path should work, but using ~Old is better
            // requires and/or returns the facility Directory (no "/")

            string TrueFacName;
            TrueFacName = dataFacility.FacilityName(strNameOrDirectory, null);
            DialogResult Answer = DialogResult.Abort;

            // Check the mask value
            bool AllowNone = false;
            // The 0x4000 bit sets AllowNone and is cleared first, so the 0x5000 test below can
            // only see the 0x1000 bit.
            if ((ID & (PickListID)0x4000) != 0)
            {
                AllowNone = true;
                // Strip off the mask items
                ID &= ~((PickListID)0x4000);
            }
            bool HourlyOnly = false;
            // E.g. ID_LP | 0x1000 | 0x4000 (10 + 4096 + 16384): the step above leaves 4106, this
            // test finds 0x1000 set, and clearing gives ID 10 with both AllowNone and HourlyOnly
            // true.
            if ((ID & (PickListID)0x5000) != 0)
            {
                // Like AllowNone, HourlyOnly changes only the ID_LP case.
                HourlyOnly = true;
                // Strip off the mask items
                ID &= ~((PickListID)0x5000);
            }

            System.Data.DataRow[] rows;

            switch (ID)
            {
                case PickListID.ID_COMPANY:     // CompanyName, CompanyID
                    dataFacility dt_fac;
                    dt_fac = new dataFacility(TrueFacName);
                    // With null arguments GetSelectedItems supplies the rows to list. They are
                    // imported into an empty table from GetSchemaPatched, so the columns read
                    // below come from that schema.
                    rows = dt_fac.GetSelectedItems(null, null);

                    System.Data.DataTable dt_fn = dt_fac.GetSchemaPatched();
                    foreach (System.Data.DataRow row in rows)
                    {
                        dt_fn.ImportRow(row);
                    }
                    if (dt_fn != null && dt_fn.Rows.Count > 0)
                    {
                        // Each entry is FacName, a tab, then Directory without its first five
                        // characters; Directory must be at least five characters long, or
                        // Substring throws.
                        foreach (System.Data.DataRow row in dt_fn.Rows)
                        {
                            // return the facility name and directory
                            arrString.Add(row["FacName"] as string + "\t" + (row["Directory"] as string).Substring(5));
                            // Sort must be stored as an int between 0 and 65535, or the unboxing
                            // cast or Convert.ToUInt16 throws.
                            arrUInt16.Add(Convert.ToUInt16((int)row["Sort"]));
                        }
                        Answer = DialogResult.OK;
                    }
                    else
                    {
                        Answer = DialogResult.Cancel;
                    }
                    break;

                case PickListID.ID_LOCATION:    // LocName, LocDesc
                    // Get the list of available location from the selected location database (with facility name and directory)
                    dataLocation dt_loc;
                    dt_loc = new dataLocation(TrueFacName, LocType);
                    rows = dt_loc.GetSelectedItems(null, null);

                    System.Data.DataTable dt_ln = dt_loc.GetSchemaPatched();
                    foreach (System.Data.DataRow row in rows)
                    {
                        dt_ln.ImportRow(row);
                    }
                    if (dt_ln != null && dt_ln.Rows.Count > 0)
                    {
                        foreach (System.Data.DataRow row in dt_ln.Rows)
                        {
                            // Entries read "LocName\tDescription", e.g. "WELL1\tNorth well", each
                            // paired with that row's Sort.
                            arrString.Add(row["LocName"] as string + "\t" + row["Description"]);
                            arrUInt16.Add(Convert.ToUInt16((int)row["Sort"]));
                        }
                        Answer = DialogResult.OK;
                    }
                    else
                    {
                        Answer = DialogResult.Cancel;
                    }
                    break;

                case PickListID.ID_PARLIST:     // ParName, ParDesc
                    // Get the list of available Lorbelio and use SelectMulti to reduce the options to ParName
                    dataParameter dt_par;
                    dt_par = new dataParameter(TrueFacName);
                    rows = dt_par.GetSelectedItems(null, null);

                    System.Data.DataTable dt_pn = dt_par.GetSchemaPatched();
                    foreach (System.Data.DataRow row in rows)
                    {
                        dt_pn.ImportRow(row);
                    }
                    if (dt_pn != null && dt_pn.Rows.Count > 0)
                    {
                        foreach (System.Data.DataRow row in dt_pn.Rows)
                        {
                            // Entries read "ParName\tDescription", each paired with the row's Sort
                            // under the same int range rule as companies.
                            arrString.Add(row["ParName"] as string + "\t" + row["Description"]);
                            arrUInt16.Add(Convert.ToUInt16((int)row["Sort"]));
                        }
                        Answer = DialogResult.OK;
                    }
                    else
                        Answer = DialogResult.Cancel;
                    break;

                case PickListID.ID_LP:          // LocName, ParName
                    dataLP dt_lp;
                    dt_lp = new dataLP(TrueFacName, LocType);
                    if (AllowNone)
                    {
                        dt_lp.AllowNone = true;
                    }
                    if (HourlyOnly)
                    {
                        // Limits the LP rows to the hourly entry type when the 0x1000 bit was
                        // passed.
                        dt_lp.LPFilter = dataLP.LPEntryTypeFilter.HourlyOnly;
                    }
                    rows = dt_lp.GetSelectedItems(null, null);

                    System.Data.DataTable dt_ln_pn = dt_lp.GetSchemaPatched();
                    foreach (System.Data.DataRow row in rows)
                    {
                        dt_ln_pn.ImportRow(row);
                    }
                    if (dt_ln_pn != null && dt_ln_pn.Rows.Count > 0)
                    {
                        foreach (System.Data.DataRow row in dt_ln_pn.Rows)
                        {
                            // Entries read "LocName\tParName"; the paired number is always 0,
                            // which keeps arrUInt16 index-aligned with arrString.
                            arrString.Add(row["LocName"] as string + "\t" + row["ParName"]);
                            // unused for least priority of columns
                            arrUInt16.Add(Convert.ToUInt16(0));
                        }
                        Answer = DialogResult.OK;
                    }
                    else
                    {
                        Answer = DialogResult.Cancel;
                    }
                    break;

                // No rows are loaded here or for ID_CFORMULA, so Answer stays Abort and both lists
                // are left unchanged.
                case PickListID.ID_DATAVIEW:    // DVName, Description
                    break;

                case PickListID.ID_CFORMULA:    // FormulaName, Description
                    break;
            }

            return Answer;
        }
    }
}
