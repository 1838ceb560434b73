/*
 * Exposes localized text and images as read-only static properties. Each getter looks up its entry
 * by a literal key through the class's shared ResourceManager and passes resourceCulture as the
 * culture. ResourceManager and resourceCulture are declared in another part of this partial class.
 * String properties return the result of GetString directly. Bitmap and Icon properties fetch the
 * entry with GetObject and cast it to the declared type. No property keeps a result between calls,
 * so every read repeats the lookup with whatever resourceCulture holds at that moment.
 */
namespace ZendeLia.SharedResources.Properties {
    public partial class Resources {
        /// <summary>
        /// A typical string getter: it has no setter and no backing field. To change the text a
        /// screen shows, edit the resource entry, not this property; the property only forwards the
        /// lookup.
        /// </summary>
        public static string dataFacilityDir_Text {
            get {
                // The literal key is what ties this property to its resource entry, not the
                // property name. If the entry is renamed and this literal is not, the lookup no
                // longer finds it, even though the code still compiles. resourceCulture is read
                // fresh on each call.
                return ResourceManager.GetString("dataFacilityDir_Text", resourceCulture);
            }
        }
        /// <summary>
        /// Follows the same pattern as the getter above. Its key differs from dataFacilityDir_Text
        /// only in its middle word, so the two entries are looked up and translated independently
        /// of each other.
        /// </summary>
        public static string dataFacilityName_Text {
            get {
                return ResourceManager.GetString("dataFacilityName_Text", resourceCulture);
            }
        }
        /// <summary>
        /// The button label and its tooltip are stored under two separate keys. Each is fetched on
        /// its own, so an entry missing or untranslated for one key has no effect on the other.
        /// </summary>
        public static string dataFormula_CalculateBtn_Text {
            get {
                return ResourceManager.GetString("dataFormula_CalculateBtn_Text", resourceCulture);
            }
        }
        public static string dataFormula_CalculateBtn_Tooltip {
            get {
                return ResourceManager.GetString("dataFormula_CalculateBtn_Tooltip", resourceCulture);
            }
        }
        /// <summary>
        /// A key ending in chkShowAll also exists under the dataPreLimit and dataUDF prefixes.
        /// These are distinct entries, so editing the text for one checkbox leaves the others
        /// unchanged.
        /// </summary>
        public static string dataFormula_chkShowAll {
            get {
                return ResourceManager.GetString("dataFormula_chkShowAll", resourceCulture);
            }
        }
        public static string dataFormula_InternalFormulasCheckBox {
            get {
                return ResourceManager.GetString("dataFormula_InternalFormulasCheckBox", resourceCulture);
            }
        }
        public static string dataFormula_NotSelected {
            get {
                return ResourceManager.GetString("dataFormula_NotSelected", resourceCulture);
            }
        }
        /// <summary>
        /// The Status and Text entries for Orderable are separate keys, each with its own lookup.
        /// One can be localized without the other.
        /// </summary>
        public static string dataFormula_Orderable_Status {
            get {
                return ResourceManager.GetString("dataFormula_Orderable_Status", resourceCulture);
            }
        }
        public static string dataFormula_Orderable_Text {
            get {
                return ResourceManager.GetString("dataFormula_Orderable_Text", resourceCulture);
            }
        }
        public static string dataFormula_Text {
            get {
                return ResourceManager.GetString("dataFormula_Text", resourceCulture);
            }
        }
        public static string dataFormulaList_Text {
            get {
                return ResourceManager.GetString("dataFormulaList_Text", resourceCulture);
            }
        }
        /// <summary>
        /// This begins the LP family. The base key and the Bio, Loc, Samp and Site variants below
        /// are each separate entries with separate lookups. No variant text is built from the base
        /// text in this code.
        /// </summary>
        public static string dataFormulaLP_Text {
            get {
                return ResourceManager.GetString("dataFormulaLP_Text", resourceCulture);
            }
        }
        public static string dataFormulaLPBio_Text {
            get {
                return ResourceManager.GetString("dataFormulaLPBio_Text", resourceCulture);
            }
        }
        public static string dataFormulaLPLoc_Text {
            get {
                return ResourceManager.GetString("dataFormulaLPLoc_Text", resourceCulture);
            }
        }
        public static string dataFormulaLPSamp_Text {
            get {
                return ResourceManager.GetString("dataFormulaLPSamp_Text", resourceCulture);
            }
        }
        public static string dataFormulaLPSite_Text {
            get {
                return ResourceManager.GetString("dataFormulaLPSite_Text", resourceCulture);
            }
        }
        public static string dataFromWarehouse_Text {
            get {
                return ResourceManager.GetString("dataFromWarehouse_Text", resourceCulture);
            }
        }
        public static string dataGauge_Text {
            get {
                return ResourceManager.GetString("dataGauge_Text", resourceCulture);
            }
        }
        /// <summary>
        /// An image getter. Unlike the string getters, it goes through GetObject, which returns
        /// object, and then casts the result to Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap DataGear_16x {
            get {
                // The untyped result is held in a local so the conversion to the declared type
                // happens in a single, visible step.
                object obj = ResourceManager.GetObject("DataGear_16x", resourceCulture);
                // This is an explicit reference cast. A null result passes through as a null
                // Bitmap, which callers must allow for. If the entry holds an object of another
                // type, the cast throws InvalidCastException instead of returning null.
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        /// The 32x image is its own resource entry under its own key. It is not produced by scaling
        /// DataGear_16x, so the two images can differ or go missing independently.
        /// </summary>
        public static global::System.Drawing.Bitmap DataGear_32x {
            get {
                object obj = ResourceManager.GetObject("DataGear_32x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        public static string dataGeneric_Text {
            get {
                return ResourceManager.GetString("dataGeneric_Text", resourceCulture);
            }
        }
        public static string dataGroupSecurity_Text {
            get {
                return ResourceManager.GetString("dataGroupSecurity_Text", resourceCulture);
            }
        }
        public static string dataHauler_Text {
            get {
                return ResourceManager.GetString("dataHauler_Text", resourceCulture);
            }
        }
        public static string dataHost_Text {
            get {
                return ResourceManager.GetString("dataHost_Text", resourceCulture);
            }
        }
        public static string dataIcon_Text {
            get {
                return ResourceManager.GetString("dataIcon_Text", resourceCulture);
            }
        }
        /// <summary>
        /// The IndLoc family repeats the base-plus-Bio/Loc/Samp/Site layout of the LP family. The
        /// keys share a prefix but are fully separate lookups.
        /// </summary>
        public static string dataIndLoc_Text {
            get {
                return ResourceManager.GetString("dataIndLoc_Text", resourceCulture);
            }
        }
        public static string dataIndLocBio_Text {
            get {
                return ResourceManager.GetString("dataIndLocBio_Text", resourceCulture);
            }
        }
        public static string dataIndLocLoc_Text {
            get {
                return ResourceManager.GetString("dataIndLocLoc_Text", resourceCulture);
            }
        }
        public static string dataIndLocSamp_Text {
            get {
                return ResourceManager.GetString("dataIndLocSamp_Text", resourceCulture);
            }
        }
        public static string dataIndLocSite_Text {
            get {
                return ResourceManager.GetString("dataIndLocSite_Text", resourceCulture);
            }
        }
        public static string dataJournalActions_Text {
            get {
                return ResourceManager.GetString("dataJournalActions_Text", resourceCulture);
            }
        }
        public static string dataJournalActionTypes_Text {
            get {
                return ResourceManager.GetString("dataJournalActionTypes_Text", resourceCulture);
            }
        }
        public static string dataJournalEvents_Text {
            get {
                return ResourceManager.GetString("dataJournalEvents_Text", resourceCulture);
            }
        }
        public static string dataJournalEventTypes_Text {
            get {
                return ResourceManager.GetString("dataJournalEventTypes_Text", resourceCulture);
            }
        }
        public static string dataJournalTemplates_Text {
            get {
                return ResourceManager.GetString("dataJournalTemplates_Text", resourceCulture);
            }
        }
        public static string dataJournalUsers_Text {
            get {
                return ResourceManager.GetString("dataJournalUsers_Text", resourceCulture);
            }
        }
        public static string dataLabor_Text {
            get {
                return ResourceManager.GetString("dataLabor_Text", resourceCulture);
            }
        }
        public static string dataLaborAccount_Text {
            get {
                return ResourceManager.GetString("dataLaborAccount_Text", resourceCulture);
            }
        }
        public static string dataLaborClass_Text {
            get {
                return ResourceManager.GetString("dataLaborClass_Text", resourceCulture);
            }
        }
        public static string dataLaborType_Text {
            get {
                return ResourceManager.GetString("dataLaborType_Text", resourceCulture);
            }
        }
        public static string dataLicense_Text {
            get {
                return ResourceManager.GetString("dataLicense_Text", resourceCulture);
            }
        }
        public static string dataLinkLibrary_Text {
            get {
                return ResourceManager.GetString("dataLinkLibrary_Text", resourceCulture);
            }
        }
        public static string dataLoc_Text {
            get {
                return ResourceManager.GetString("dataLoc_Text", resourceCulture);
            }
        }
        public static string dataLocation_Text {
            get {
                return ResourceManager.GetString("dataLocation_Text", resourceCulture);
            }
        }
        /// <summary>
        /// Loc-prefixed variants such as this one continue the suffix layout. The key must match
        /// its stored entry letter for letter.
        /// </summary>
        public static string dataLocBio_Text {
            get {
                return ResourceManager.GetString("dataLocBio_Text", resourceCulture);
            }
        }
        public static string dataLocLoc_Text {
            get {
                return ResourceManager.GetString("dataLocLoc_Text", resourceCulture);
            }
        }
        public static string dataLocLP_Text {
            get {
                return ResourceManager.GetString("dataLocLP_Text", resourceCulture);
            }
        }
        /// <summary>
        /// The LocLP keys combine two prefixes into one literal. Nothing here splits or joins the
        /// parts at run time, so each combined key is a whole entry of its own.
        /// </summary>
        public static string dataLocLPBio_Text {
            get {
                return ResourceManager.GetString("dataLocLPBio_Text", resourceCulture);
            }
        }
        public static string dataLocLPLoc_Text {
            get {
                return ResourceManager.GetString("dataLocLPLoc_Text", resourceCulture);
            }
        }
        public static string dataLocLPSamp_Text {
            get {
                return ResourceManager.GetString("dataLocLPSamp_Text", resourceCulture);
            }
        }
        public static string dataLocLPSite_Text {
            get {
                return ResourceManager.GetString("dataLocLPSite_Text", resourceCulture);
            }
        }
        public static string dataLocSamp_Text {
            get {
                return ResourceManager.GetString("dataLocSamp_Text", resourceCulture);
            }
        }
        public static string dataLocSite_Text {
            get {
                return ResourceManager.GetString("dataLocSite_Text", resourceCulture);
            }
        }
        public static string dataLoggedDocs_Text {
            get {
                return ResourceManager.GetString("dataLoggedDocs_Text", resourceCulture);
            }
        }
        /// <summary>
        /// The BioCalcParameters entries fall into Site and Solid groups, each with a Text and a
        /// Title key. A caller needing both a heading and a body for one group reads two
        /// properties, which means two lookups.
        /// </summary>
        public static string dataLP_BioCalcParameters {
            get {
                return ResourceManager.GetString("dataLP_BioCalcParameters", resourceCulture);
            }
        }
        public static string dataLP_BioCalcParameters_SiteText {
            get {
                return ResourceManager.GetString("dataLP_BioCalcParameters_SiteText", resourceCulture);
            }
        }
        public static string dataLP_BioCalcParameters_SiteTitle {
            get {
                return ResourceManager.GetString("dataLP_BioCalcParameters_SiteTitle", resourceCulture);
            }
        }
        public static string dataLP_BioCalcParameters_SolidText {
            get {
                return ResourceManager.GetString("dataLP_BioCalcParameters_SolidText", resourceCulture);
            }
        }
        public static string dataLP_BioCalcParameters_SolidTitle {
            get {
                return ResourceManager.GetString("dataLP_BioCalcParameters_SolidTitle", resourceCulture);
            }
        }
        /// <summary>
        /// This key differs from dataLP_BioCalcParameters only by the trailing Text with no
        /// underscore. Because the literals are that close, a small slip in either one points the
        /// property at the wrong entry or at none.
        /// </summary>
        public static string dataLP_BioCalcParametersText {
            get {
                return ResourceManager.GetString("dataLP_BioCalcParametersText", resourceCulture);
            }
        }
        /// <summary>
        /// The button and button-text entries for Loadings are separate keys. The shown code gives
        /// no link between them beyond the shared prefix.
        /// </summary>
        public static string dataLP_LoadingsButton {
            get {
                return ResourceManager.GetString("dataLP_LoadingsButton", resourceCulture);
            }
        }
        public static string dataLP_LoadingsButtonText {
            get {
                return ResourceManager.GetString("dataLP_LoadingsButtonText", resourceCulture);
            }
        }
        /// <summary>
        /// A plain string lookup like the rest. The key is used exactly as written.
        /// </summary>
        public static string dataLP_NoPar {
            get {
                return ResourceManager.GetString("dataLP_NoPar", resourceCulture);
            }
        }
        public static string dataLP_Text {
            get {
                return ResourceManager.GetString("dataLP_Text", resourceCulture);
            }
        }
        public static string dataLPBio_Text {
            get {
                return ResourceManager.GetString("dataLPBio_Text", resourceCulture);
            }
        }
        public static string dataLPData_Text {
            get {
                return ResourceManager.GetString("dataLPData_Text", resourceCulture);
            }
        }
        public static string dataLPLoc_Text {
            get {
                return ResourceManager.GetString("dataLPLoc_Text", resourceCulture);
            }
        }
        public static string dataLPSamp_Text {
            get {
                return ResourceManager.GetString("dataLPSamp_Text", resourceCulture);
            }
        }
        /// <summary>
        /// The upper-case PRE in this key is part of the literal and must stay as written for the
        /// lookup to match its entry.
        /// </summary>
        public static string dataLPSampPRE_Text {
            get {
                return ResourceManager.GetString("dataLPSampPRE_Text", resourceCulture);
            }
        }
        public static string dataLPSecurity_Text {
            get {
                return ResourceManager.GetString("dataLPSecurity_Text", resourceCulture);
            }
        }
        public static string dataLPSite_Text {
            get {
                return ResourceManager.GetString("dataLPSite_Text", resourceCulture);
            }
        }
        public static string dataMeter_Text {
            get {
                return ResourceManager.GetString("dataMeter_Text", resourceCulture);
            }
        }
        /// <summary>
        /// Readings, list and history texts for meters each have their own key. Changing one label
        /// leaves the others as they were.
        /// </summary>
        public static string dataMeterReadings_Text {
            get {
                return ResourceManager.GetString("dataMeterReadings_Text", resourceCulture);
            }
        }
        public static string dataMeters_Text {
            get {
                return ResourceManager.GetString("dataMeters_Text", resourceCulture);
            }
        }
        public static string dataMetersDataPort_Text {
            get {
                return ResourceManager.GetString("dataMetersDataPort_Text", resourceCulture);
            }
        }
        public static string dataMetersHistory_Text {
            get {
                return ResourceManager.GetString("dataMetersHistory_Text", resourceCulture);
            }
        }
        public static string dataNonConventional_Text {
            get {
                return ResourceManager.GetString("dataNonConventional_Text", resourceCulture);
            }
        }
        public static string dataNote_Text {
            get {
                return ResourceManager.GetString("dataNote_Text", resourceCulture);
            }
        }
        public static string dataNotes_Text {
            get {
                return ResourceManager.GetString("dataNotes_Text", resourceCulture);
            }
        }
        public static string dataNutrient_Text {
            get {
                return ResourceManager.GetString("dataNutrient_Text", resourceCulture);
            }
        }
        /// <summary>
        /// The group entry below extends this key with a suffix. The two are still independent
        /// lookups.
        /// </summary>
        public static string dataOpcDde_Text {
            get {
                return ResourceManager.GetString("dataOpcDde_Text", resourceCulture);
            }
        }
        public static string dataOpcDdeGroup_Text {
            get {
                return ResourceManager.GetString("dataOpcDdeGroup_Text", resourceCulture);
            }
        }
        /// <summary>
        /// This key uses OPCUA in capitals, while its neighbours use OpcDde in mixed case. Each
        /// literal must keep its own casing to keep matching its stored entry.
        /// </summary>
        public static string dataOPCUA_Text {
            get {
                return ResourceManager.GetString("dataOPCUA_Text", resourceCulture);
            }
        }
        public static string dataOpenWO_Text {
            get {
                return ResourceManager.GetString("dataOpenWO_Text", resourceCulture);
            }
        }
        /// <summary>
        /// A tooltip entry for the append button, fetched separately from dataOperatorLog_Text. A
        /// missing tooltip entry does not affect the log's main text.
        /// </summary>
        public static string dataOperatorLog_AppendButton_Tooltip {
            get {
                return ResourceManager.GetString("dataOperatorLog_AppendButton_Tooltip", resourceCulture);
            }
        }
        public static string dataOperatorLog_Text {
            get {
                return ResourceManager.GetString("dataOperatorLog_Text", resourceCulture);
            }
        }
        public static string dataOperatorNote_Text {
            get {
                return ResourceManager.GetString("dataOperatorNote_Text", resourceCulture);
            }
        }
        public static string dataOptions_Text {
            get {
                return ResourceManager.GetString("dataOptions_Text", resourceCulture);
            }
        }
        public static string dataOrder_Text {
            get {
                return ResourceManager.GetString("dataOrder_Text", resourceCulture);
            }
        }
        public static string dataOrderedParts_Text {
            get {
                return ResourceManager.GetString("dataOrderedParts_Text", resourceCulture);
            }
        }
        public static string dataOwnLocSite_Text {
            get {
                return ResourceManager.GetString("dataOwnLocSite_Text", resourceCulture);
            }
        }
        public static string dataPar_Text {
            get {
                return ResourceManager.GetString("dataPar_Text", resourceCulture);
            }
        }
        /// <summary>
        /// This key ends in Units rather than _Text, but it is still fetched with GetString and
        /// returned as a string without further processing.
        /// </summary>
        public static string dataPar_Units {
            get {
                return ResourceManager.GetString("dataPar_Units", resourceCulture);
            }
        }
        public static string dataParLP_Text {
            get {
                return ResourceManager.GetString("dataParLP_Text", resourceCulture);
            }
        }
        public static string dataParLPBio_Text {
            get {
                return ResourceManager.GetString("dataParLPBio_Text", resourceCulture);
            }
        }
        /// <summary>
        /// The ParLP family repeats the Bio/Loc/Samp/Site suffix layout. Each property makes its
        /// own call to GetString.
        /// </summary>
        public static string dataParLPLoc_Text {
            get {
                return ResourceManager.GetString("dataParLPLoc_Text", resourceCulture);
            }
        }
        public static string dataParLPSamp_Text {
            get {
                return ResourceManager.GetString("dataParLPSamp_Text", resourceCulture);
            }
        }
        public static string dataParLPSite_Text {
            get {
                return ResourceManager.GetString("dataParLPSite_Text", resourceCulture);
            }
        }
        public static string dataPart_Text {
            get {
                return ResourceManager.GetString("dataPart_Text", resourceCulture);
            }
        }
        public static string dataPartLocation_Text {
            get {
                return ResourceManager.GetString("dataPartLocation_Text", resourceCulture);
            }
        }
        public static string dataParts_Text {
            get {
                return ResourceManager.GetString("dataParts_Text", resourceCulture);
            }
        }
        /// <summary>
        /// The Parts entries (DataPort, Material, Ordering, history and so on) are each a separate
        /// lookup. The shared prefix has no effect at run time.
        /// </summary>
        public static string dataPartsDataPort_Text {
            get {
                return ResourceManager.GetString("dataPartsDataPort_Text", resourceCulture);
            }
        }
        public static string dataPartsMaterial_Text {
            get {
                return ResourceManager.GetString("dataPartsMaterial_Text", resourceCulture);
            }
        }
        public static string dataPartsOrdering_Text {
            get {
                return ResourceManager.GetString("dataPartsOrdering_Text", resourceCulture);
            }
        }
        public static string dataPartsOrderingHistory_Text {
            get {
                return ResourceManager.GetString("dataPartsOrderingHistory_Text", resourceCulture);
            }
        }
        public static string dataPartsQty_Text {
            get {
                return ResourceManager.GetString("dataPartsQty_Text", resourceCulture);
            }
        }
        public static string dataPartsTransfer_Text {
            get {
                return ResourceManager.GetString("dataPartsTransfer_Text", resourceCulture);
            }
        }
        public static string dataPartsTransferHistory_Text {
            get {
                return ResourceManager.GetString("dataPartsTransferHistory_Text", resourceCulture);
            }
        }
        public static string dataPartsUsage_Text {
            get {
                return ResourceManager.GetString("dataPartsUsage_Text", resourceCulture);
            }
        }
        public static string dataPMList_Text {
            get {
                return ResourceManager.GetString("dataPMList_Text", resourceCulture);
            }
        }
        /// <summary>
        /// An Icon getter. It differs from the Bitmap getters only in the cast target, so the entry
        /// under this key must hold an Icon.
        /// </summary>
        public static global::System.Drawing.Icon DataPort {
            get {
                object obj = ResourceManager.GetObject("DataPort", resourceCulture);
                // If the entry holds a Bitmap rather than an Icon, this cast throws
                // InvalidCastException. If GetObject yields null, the property returns null.
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        /// <summary>
        /// Bitmap versions of the same image sit under their own keys with size suffixes. The Icon
        /// above and these images are stored and fetched separately.
        /// </summary>
        public static global::System.Drawing.Bitmap DataPort_16x {
            get {
                object obj = ResourceManager.GetObject("DataPort_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        public static global::System.Drawing.Bitmap DataPort_32x {
            get {
                object obj = ResourceManager.GetObject("DataPort_32x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        public static global::System.Drawing.Bitmap DataPortPartsImport_16x {
            get {
                object obj = ResourceManager.GetObject("DataPortPartsImport_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        public static global::System.Drawing.Bitmap DataPortPartsImport_32x {
            get {
                object obj = ResourceManager.GetObject("DataPortPartsImport_32x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        /// Here the Icon key ends in _Icon, while DataPort and DataPortSetup carry no suffix for
        /// theirs. Each getter depends only on its own literal, so this difference in naming has no
        /// effect at run time.
        /// </summary>
        public static global::System.Drawing.Icon DataPortPartsImport_Icon {
            get {
                object obj = ResourceManager.GetObject("DataPortPartsImport_Icon", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        /// <summary>
        /// The cast target is Icon, matching the stored type that this getter expects.
        /// </summary>
        public static global::System.Drawing.Icon DataPortSetup {
            get {
                object obj = ResourceManager.GetObject("DataPortSetup", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        public static global::System.Drawing.Bitmap DataPortSetup_16x {
            get {
                object obj = ResourceManager.GetObject("DataPortSetup_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        public static global::System.Drawing.Bitmap DataPortSetup_32x {
            get {
                object obj = ResourceManager.GetObject("DataPortSetup_32x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        public static string dataPreIndustry_Text {
            get {
                return ResourceManager.GetString("dataPreIndustry_Text", resourceCulture);
            }
        }
        /// <summary>
        /// The chkShowAll text under the dataPreLimit prefix, kept separate from the other ShowAll
        /// entries.
        /// </summary>
        public static string dataPreLimit_chkShowAll {
            get {
                return ResourceManager.GetString("dataPreLimit_chkShowAll", resourceCulture);
            }
        }
        public static string dataPreLimit_Text {
            get {
                return ResourceManager.GetString("dataPreLimit_Text", resourceCulture);
            }
        }
        /// <summary>
        /// The Title and Text entries for PreLimit are fetched independently. A dialog that shows
        /// both makes two lookups.
        /// </summary>
        public static string dataPreLimit_Title {
            get {
                return ResourceManager.GetString("dataPreLimit_Title", resourceCulture);
            }
        }
        public static string dataPreOptions_Text {
            get {
                return ResourceManager.GetString("dataPreOptions_Text", resourceCulture);
            }
        }
        public static string dataProcess_Text {
            get {
                return ResourceManager.GetString("dataProcess_Text", resourceCulture);
            }
        }
        public static string dataProductGroup_Text {
            get {
                return ResourceManager.GetString("dataProductGroup_Text", resourceCulture);
            }
        }
        public static string dataProductType_Text {
            get {
                return ResourceManager.GetString("dataProductType_Text", resourceCulture);
            }
        }
        public static string dataPurchaseOrder_Text {
            get {
                return ResourceManager.GetString("dataPurchaseOrder_Text", resourceCulture);
            }
        }
        public static string dataPurchaseOrderHistory_Text {
            get {
                return ResourceManager.GetString("dataPurchaseOrderHistory_Text", resourceCulture);
            }
        }
        public static string dataReorderParts_Text {
            get {
                return ResourceManager.GetString("dataReorderParts_Text", resourceCulture);
            }
        }
        /// <summary>
        /// Same two-size Bitmap pattern. Each image is cast on its own read, and a wrong stored
        /// type fails only on the property whose entry is wrong.
        /// </summary>
        public static global::System.Drawing.Bitmap DataReplace_16x {
            get {
                object obj = ResourceManager.GetObject("DataReplace_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        public static global::System.Drawing.Bitmap DataReplace_32x {
            get {
                object obj = ResourceManager.GetObject("DataReplace_32x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        public static string dataReport_Text {
            get {
                return ResourceManager.GetString("dataReport_Text", resourceCulture);
            }
        }
        public static string dataReportGroup_Text {
            get {
                return ResourceManager.GetString("dataReportGroup_Text", resourceCulture);
            }
        }
        public static string dataReportGroupLink_Text {
            get {
                return ResourceManager.GetString("dataReportGroupLink_Text", resourceCulture);
            }
        }
        public static string dataReporting_Text {
            get {
                return ResourceManager.GetString("dataReporting_Text", resourceCulture);
            }
        }
        public static string dataReviewData_Text {
            get {
                return ResourceManager.GetString("dataReviewData_Text", resourceCulture);
            }
        }
        public static string dataRptGrp_Text {
            get {
                return ResourceManager.GetString("dataRptGrp_Text", resourceCulture);
            }
        }
        public static string dataRptSrc_Text {
            get {
                return ResourceManager.GetString("dataRptSrc_Text", resourceCulture);
            }
        }
        public static string dataRptTree_Text {
            get {
                return ResourceManager.GetString("dataRptTree_Text", resourceCulture);
            }
        }
        /// <summary>
        /// A string lookup for a delete option. The key is a single literal even though it reads
        /// like a path of three parts.
        /// </summary>
        public static string dataSamplingLoc_MultiDelete_IncludeData {
            get {
                return ResourceManager.GetString("dataSamplingLoc_MultiDelete_IncludeData", resourceCulture);
            }
        }
        public static string dataSampLoc_Text {
            get {
                return ResourceManager.GetString("dataSampLoc_Text", resourceCulture);
            }
        }
        public static string dataSampPar_Text {
            get {
                return ResourceManager.GetString("dataSampPar_Text", resourceCulture);
            }
        }
        public static string dataSavedViews_Text {
            get {
                return ResourceManager.GetString("dataSavedViews_Text", resourceCulture);
            }
        }
        public static string dataSavedWO_Text {
            get {
                return ResourceManager.GetString("dataSavedWO_Text", resourceCulture);
            }
        }
        public static string dataSavedWOList_Text {
            get {
                return ResourceManager.GetString("dataSavedWOList_Text", resourceCulture);
            }
        }
        /// <summary>
        /// Work-order keys in this part of the file (saved, scheduled, open) each resolve
        /// independently through GetString.
        /// </summary>
        public static string dataSchedWO_Text {
            get {
                return ResourceManager.GetString("dataSchedWO_Text", resourceCulture);
            }
        }
        public static string dataSeat_Text {
            get {
                return ResourceManager.GetString("dataSeat_Text", resourceCulture);
            }
        }
        public static string dataSection_Text {
            get {
                return ResourceManager.GetString("dataSection_Text", resourceCulture);
            }
        }
        public static string dataSectionHistory_Text {
            get {
                return ResourceManager.GetString("dataSectionHistory_Text", resourceCulture);
            }
        }
        public static string dataSepticHauling_Text {
            get {
                return ResourceManager.GetString("dataSepticHauling_Text", resourceCulture);
            }
        }
        public static string dataServer_Text {
            get {
                return ResourceManager.GetString("dataServer_Text", resourceCulture);
            }
        }
        public static string dataServerDBList_Text {
            get {
                return ResourceManager.GetString("dataServerDBList_Text", resourceCulture);
            }
        }
        public static string dataShare_Text {
            get {
                return ResourceManager.GetString("dataShare_Text", resourceCulture);
            }
        }
        public static string dataShares_Text {
            get {
                return ResourceManager.GetString("dataShares_Text", resourceCulture);
            }
        }
        public static string dataSiteLimit_Text {
            get {
                return ResourceManager.GetString("dataSiteLimit_Text", resourceCulture);
            }
        }
        public static string dataSiteList_Text {
            get {
                return ResourceManager.GetString("dataSiteList_Text", resourceCulture);
            }
        }
        /// <summary>
        /// Site-related entries such as owner, list and limit are separate keys with no shared
        /// state beyond resourceCulture.
        /// </summary>
        public static string dataSiteOwner_Text {
            get {
                return ResourceManager.GetString("dataSiteOwner_Text", resourceCulture);
            }
        }
        public static string dataStandardLoc_Text {
            get {
                return ResourceManager.GetString("dataStandardLoc_Text", resourceCulture);
            }
        }
        public static string dataStockLocation_Text {
            get {
                return ResourceManager.GetString("dataStockLocation_Text", resourceCulture);
            }
        }
        public static string dataStockPar_Text {
            get {
                return ResourceManager.GetString("dataStockPar_Text", resourceCulture);
            }
        }
        public static string dataSubcontractor_Text {
            get {
                return ResourceManager.GetString("dataSubcontractor_Text", resourceCulture);
            }
        }
        public static string dataSurcharge_Text {
            get {
                return ResourceManager.GetString("dataSurcharge_Text", resourceCulture);
            }
        }
        /// <summary>
        /// The surcharge Title and Text keys are separate entries, like the other Title and Text
        /// pairs in this class.
        /// </summary>
        public static string dataSurcharge_Title {
            get {
                return ResourceManager.GetString("dataSurcharge_Title", resourceCulture);
            }
        }
        public static string dataTable_Text {
            get {
                return ResourceManager.GetString("dataTable_Text", resourceCulture);
            }
        }
        public static string dataTableProperties_Text {
            get {
                return ResourceManager.GetString("dataTableProperties_Text", resourceCulture);
            }
        }
        /// <summary>
        /// The key names a default task text, but the getter only returns the stored string. Any
        /// use of it as a default happens outside this property.
        /// </summary>
        public static string dataTask_DefaultTask {
            get {
                return ResourceManager.GetString("dataTask_DefaultTask", resourceCulture);
            }
        }
        public static string dataTask_Text {
            get {
                return ResourceManager.GetString("dataTask_Text", resourceCulture);
            }
        }
        public static string dataTerminology_Text {
            get {
                return ResourceManager.GetString("dataTerminology_Text", resourceCulture);
            }
        }
        public static string dataToWarehouse_Text {
            get {
                return ResourceManager.GetString("dataToWarehouse_Text", resourceCulture);
            }
        }
        public static string dataTransaction_Text {
            get {
                return ResourceManager.GetString("dataTransaction_Text", resourceCulture);
            }
        }
        /// <summary>
        /// The chkShowAll entry under the dataUDF prefix. It is distinct from the dataFormula and
        /// dataPreLimit variants.
        /// </summary>
        public static string dataUDF_chkShowAll {
            get {
                return ResourceManager.GetString("dataUDF_chkShowAll", resourceCulture);
            }
        }
        public static string dataUDF_Text {
            get {
                return ResourceManager.GetString("dataUDF_Text", resourceCulture);
            }
        }
        public static string dataUser_Text {
            get {
                return ResourceManager.GetString("dataUser_Text", resourceCulture);
            }
        }
        public static string dataUserColumn_Text {
            get {
                return ResourceManager.GetString("dataUserColumn_Text", resourceCulture);
            }
        }
        public static string dataUserDeptSecurity_Text {
            get {
                return ResourceManager.GetString("dataUserDeptSecurity_Text", resourceCulture);
            }
        }
        public static string dataUserInfo_Text {
            get {
                return ResourceManager.GetString("dataUserInfo_Text", resourceCulture);
            }
        }
        public static string dataUserName_Text {
            get {
                return ResourceManager.GetString("dataUserName_Text", resourceCulture);
            }
        }
        public static string dataUserPrm_Text {
            get {
                return ResourceManager.GetString("dataUserPrm_Text", resourceCulture);
            }
        }
        public static string dataUserSecurity_Text {
            get {
                return ResourceManager.GetString("dataUserSecurity_Text", resourceCulture);
            }
        }
        /// <summary>
        /// The dataUserVars entries below (units, constants, names) are plain strings here. Any
        /// parsing or splitting of their content happens elsewhere, not in these getters.
        /// </summary>
        public static string dataUserVars_BioUnits_Text {
            get {
                return ResourceManager.GetString("dataUserVars_BioUnits_Text", resourceCulture);
            }
        }
        public static string dataUserVars_Constants_Text {
            get {
                return ResourceManager.GetString("dataUserVars_Constants_Text", resourceCulture);
            }
        }
        public static string dataUserVars_ConUnits_Text {
            get {
                return ResourceManager.GetString("dataUserVars_ConUnits_Text", resourceCulture);
            }
        }
        public static string dataUserVars_FecalParNames_Text {
            get {
                return ResourceManager.GetString("dataUserVars_FecalParNames_Text", resourceCulture);
            }
        }
        /// <summary>
        /// The key is used exactly as written, unusual word included. Changing its spelling would
        /// stop it matching the stored entry.
        /// </summary>
        public static string dataUserVars_FlowLorbelioName_Text {
            get {
                return ResourceManager.GetString("dataUserVars_FlowLorbelioName_Text", resourceCulture);
            }
        }
        public static string dataVendorMfg_Text {
            get {
                return ResourceManager.GetString("dataVendorMfg_Text", resourceCulture);
            }
        }
        /// <summary>
        /// DataView_16x and dataView_Text differ in the case of their first letter and in suffix.
        /// Since C# names are case-sensitive, both properties can exist side by side, and their
        /// keys are distinct entries.
        /// </summary>
        public static global::System.Drawing.Bitmap DataView_16x {
            get {
                object obj = ResourceManager.GetObject("DataView_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        public static global::System.Drawing.Bitmap DataView_32x {
            get {
                object obj = ResourceManager.GetObject("DataView_32x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        public static string dataView_Text {
            get {
                return ResourceManager.GetString("dataView_Text", resourceCulture);
            }
        }
        /// <summary>
        /// The properties images come in two sizes with separate keys, following the other Bitmap
        /// pairs.
        /// </summary>
        public static global::System.Drawing.Bitmap DataViewProperties_16x {
            get {
                object obj = ResourceManager.GetObject("DataViewProperties_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        public static global::System.Drawing.Bitmap DataViewProperties_32x {
            get {
                object obj = ResourceManager.GetObject("DataViewProperties_32x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        public static string dataWarehouse_Text {
            get {
                return ResourceManager.GetString("dataWarehouse_Text", resourceCulture);
            }
        }
        public static string dataWO_Text {
            get {
                return ResourceManager.GetString("dataWO_Text", resourceCulture);
            }
        }
        public static string dataWoBuilder_Text {
            get {
                return ResourceManager.GetString("dataWoBuilder_Text", resourceCulture);
            }
        }
        public static string dataWOPriority_Text {
            get {
                return ResourceManager.GetString("dataWOPriority_Text", resourceCulture);
            }
        }
        /// <summary>
        /// The capital K inside QuicK is part of both the property name and the key. The literal
        /// must keep that exact casing to match its entry.
        /// </summary>
        public static string dataWoQuicKAdd_Text {
            get {
                return ResourceManager.GetString("dataWoQuicKAdd_Text", resourceCulture);
            }
        }
        /// <summary>
        /// The WOReq keys (current, equipment, history, task) are independent lookups that share
        /// only a prefix.
        /// </summary>
        public static string dataWOReqCurrent_Text {
            get {
                return ResourceManager.GetString("dataWOReqCurrent_Text", resourceCulture);
            }
        }
        public static string dataWOReqEquip_Text {
            get {
                return ResourceManager.GetString("dataWOReqEquip_Text", resourceCulture);
            }
        }
        public static string dataWOReqHistory_Text {
            get {
                return ResourceManager.GetString("dataWOReqHistory_Text", resourceCulture);
            }
        }
        public static string dataWOReqTask_Text {
            get {
                return ResourceManager.GetString("dataWOReqTask_Text", resourceCulture);
            }
        }
        public static string dataWORequest_Text {
            get {
                return ResourceManager.GetString("dataWORequest_Text", resourceCulture);
            }
        }
        public static string dataWORequestSetup_Text {
            get {
                return ResourceManager.GetString("dataWORequestSetup_Text", resourceCulture);
            }
        }
        public static string dataWOType_Text {
            get {
                return ResourceManager.GetString("dataWOType_Text", resourceCulture);
            }
        }
        /// <summary>
        /// The Decrease set provides two Bitmaps and one Icon under three keys. Each getter casts
        /// to its own declared type.
        /// </summary>
        public static global::System.Drawing.Bitmap Decrease_16x {
            get {
                object obj = ResourceManager.GetObject("Decrease_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        public static global::System.Drawing.Bitmap Decrease_32x {
            get {
                object obj = ResourceManager.GetObject("Decrease_32x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        /// The Icon cast means that a Bitmap stored under Decrease_Icon would throw
        /// InvalidCastException when read.
        /// </summary>
        public static global::System.Drawing.Icon Decrease_Icon {
            get {
                object obj = ResourceManager.GetObject("Decrease_Icon", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        /// <summary>
        /// The entry is returned as a plain string with no parsing or validation here. Whatever it
        /// holds reaches the caller unchanged.
        /// </summary>
        public static string default_op10_cfg {
            get {
                return ResourceManager.GetString("default_op10_cfg", resourceCulture);
            }
        }
        /// <summary>
        /// Delete images follow the same two-size Bitmap pattern, each size fetched and cast on its
        /// own.
        /// </summary>
        public static global::System.Drawing.Bitmap Delete_16x {
            get {
                object obj = ResourceManager.GetObject("Delete_16x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        public static global::System.Drawing.Bitmap Delete_32x {
            get {
                object obj = ResourceManager.GetObject("Delete_32x", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        /// <summary>
        /// This entry is a string resource, returned unparsed. Its content is not interpreted in
        /// this class.
        /// </summary>
        public static string DepartmentBarcode5160 {
            get {
                return ResourceManager.GetString("DepartmentBarcode5160", resourceCulture);
            }
        }
        /// <summary>
        /// A separate key from DepartmentBarcode5160 with its own lookup. The two entries are kept
        /// and edited independently.
        /// </summary>
        public static string DepartmentBarcode5161 {
            get {
                return ResourceManager.GetString("DepartmentBarcode5161", resourceCulture);
            }
        }
    }
}
