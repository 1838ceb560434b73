namespace ZendeLia.SharedResources.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ReportGroupAdd_16x {
            // The key string is written apart from the property name. Renaming the property does
            // not rename the resource entry, and the literal must stay equal to the entry name.
            get {
                // When resourceCulture is null, ResourceManager uses the current UI culture. It
                // falls back through the parent cultures to the neutral resources before it
                // returns null.
                object obj = ResourceManager.GetObject("ReportGroupAdd_16x", resourceCulture);
                // Casting null to a reference type gives null, so a missing image returns null and
                // does not throw. An entry of any other type throws InvalidCastException.
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ReportGroupDelete_16x {
            get {
                // The report-group images exist only in a 16x size, with no 32x counterpart for
                // add, delete or edit.
                object obj = ResourceManager.GetObject("ReportGroupDelete_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ReportGroupEdit_16x {
            get {
                object obj = ResourceManager.GetObject("ReportGroupEdit_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Reporting_16x {
            get {
                object obj = ResourceManager.GetObject("Reporting_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Reporting_32x {
            get {
                // Reporting has 16x and 32x bitmaps plus an Icon under its own key. Each is a
                // separate entry with its own type.
                object obj = ResourceManager.GetObject("Reporting_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon Reporting_Icon {
            get {
                // A cast cannot turn a Bitmap into an Icon, so this key must hold an Icon. A
                // bitmap stored here throws InvalidCastException.
                object obj = ResourceManager.GetObject("Reporting_Icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ReportLinkAdd_16x {
            get {
                object obj = ResourceManager.GetObject("ReportLinkAdd_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ReportLinkAdd_32x {
            get {
                // Report-link images come in 16x and 32x pairs for add, delete and view. Each size
                // is a separate key and can be missing on its own.
                object obj = ResourceManager.GetObject("ReportLinkAdd_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ReportLinkDelete_16x {
            get {
                object obj = ResourceManager.GetObject("ReportLinkDelete_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ReportLinkDelete_32x {
            get {
                object obj = ResourceManager.GetObject("ReportLinkDelete_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ReportLinkView_16x {
            get {
                object obj = ResourceManager.GetObject("ReportLinkView_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ReportLinkView_32x {
            get {
                object obj = ResourceManager.GetObject("ReportLinkView_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ReportList_16x {
            get {
                object obj = ResourceManager.GetObject("ReportList_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ReportList_32x {
            get {
                object obj = ResourceManager.GetObject("ReportList_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ReportListB_32x {
            // ReportListB_32x has no 16x counterpart, and its key is separate from ReportList_32x.
            get {
                object obj = ResourceManager.GetObject("ReportListB_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ReportTools_16x {
            get {
                object obj = ResourceManager.GetObject("ReportTools_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ReportTools_32x {
            get {
                object obj = ResourceManager.GetObject("ReportTools_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Double.
        /// </summary>
        public static double RequiredAnteroDbVersion {
            // This class keeps no value between reads. Every read of the property does a fresh
            // lookup and unbox, so code that compares several times can read it once into a local.
            get {
                // Because the value is a double, versions compare as plain numbers. 1.10 is the
                // same value as 1.1, it is less than 1.9, and there is no room for a third dotted
                // part.
                object obj = ResourceManager.GetObject("RequiredAnteroDbVersion", resourceCulture);
                // Unboxing needs the entry to be a boxed double exactly. A missing entry comes
                // back null and the unbox throws NullReferenceException. An entry stored as int,
                // float, decimal or string throws InvalidCastException and is not converted.
                return ((double)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Double.
        /// </summary>
        public static double RequiredDbVersion {
            get {
                // This key is separate from RequiredAnteroDbVersion. Changing one entry leaves the
                // other as it was, and nothing here checks that the two agree.
                object obj = ResourceManager.GetObject("RequiredDbVersion", resourceCulture);
                // The same unboxing rule applies as for RequiredAnteroDbVersion. The entry must be
                // a boxed double, and a missing entry throws; it does not yield zero.
                return ((double)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ResizeAllColumns_16x {
            get {
                // The three resize actions each have 16x and 32x entries, making six keys that are
                // looked up independently.
                object obj = ResourceManager.GetObject("ResizeAllColumns_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ResizeAllColumns_32x {
            get {
                object obj = ResourceManager.GetObject("ResizeAllColumns_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ResizeColumns_16x {
            get {
                object obj = ResourceManager.GetObject("ResizeColumns_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ResizeColumns_32x {
            get {
                object obj = ResourceManager.GetObject("ResizeColumns_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ResizeSelectedColumns_16x {
            get {
                object obj = ResourceManager.GetObject("ResizeSelectedColumns_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ResizeSelectedColumns_32x {
            get {
                object obj = ResourceManager.GetObject("ResizeSelectedColumns_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Restore_16x {
            // Restore has only a 16x entry, while most toolbar images here come in 16x and 32x
            // pairs.
            get {
                object obj = ResourceManager.GetObject("Restore_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ReviewData_16x {
            get {
                object obj = ResourceManager.GetObject("ReviewData_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ReviewData_32x {
            get {
                object obj = ResourceManager.GetObject("ReviewData_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[].
        /// </summary>
        public static byte[] rpt_hdr {
            get {
                // The bytes are returned exactly as the resource holds them. Nothing in this
                // getter parses, checks or copies their content.
                object obj = ResourceManager.GetObject("rpt_hdr", resourceCulture);
                // A reference-type cast passes null through, so a missing entry reaches the caller
                // as null, not as an empty array. Test for null before reading Length.
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string rpt_op00 {
            get {
                // GetString returns null when no culture in the fallback chain has the key. It
                // throws InvalidOperationException when the entry exists but holds something other
                // than a string.
                return ResourceManager.GetString("rpt_op00", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string rpt_op01 {
            get {
                // This caption is looked up apart from rpt_op00, so one can be missing while the
                // other is present.
                return ResourceManager.GetString("rpt_op01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string rpt_PageNumber {
            get {
                // Only the caption text is fetched here. Nothing in this getter puts a page number
                // into it.
                return ResourceManager.GetString("rpt_PageNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap SamplingEvents_16x {
            get {
                // SamplingEvents has 16x and 32x entries only and no Icon. Both sizes are read
                // through the same Bitmap cast.
                object obj = ResourceManager.GetObject("SamplingEvents_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap SamplingEvents_32x {
            get {
                object obj = ResourceManager.GetObject("SamplingEvents_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Save_16x {
            get {
                object obj = ResourceManager.GetObject("Save_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Save_32x {
            get {
                object obj = ResourceManager.GetObject("Save_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon Save_Icon {
            get {
                // Save_Icon is an Icon entry kept beside the Save bitmaps. Swapping types between
                // these keys throws InvalidCastException in whichever getter reads the wrong one.
                object obj = ResourceManager.GetObject("Save_Icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap SaveAll_16x {
            get {
                object obj = ResourceManager.GetObject("SaveAll_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap SaveAll_32x {
            get {
                // SaveAll has bitmaps at two sizes and no Icon, unlike Save, which also has
                // Save_Icon.
                object obj = ResourceManager.GetObject("SaveAll_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap SaveAs_16x {
            get {
                object obj = ResourceManager.GetObject("SaveAs_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap SaveAs_32x {
            get {
                object obj = ResourceManager.GetObject("SaveAs_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap SaveAsSafe_16x {
            get {
                // SaveAsSafe is looked up under its own key. It is not built from the SaveAs
                // images, so the two sets can differ.
                object obj = ResourceManager.GetObject("SaveAsSafe_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap SaveAsSafe_32x {
            get {
                object obj = ResourceManager.GetObject("SaveAsSafe_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap SaveDashboard_16x {
            get {
                // SaveDashboard and SaveDataView each have two sizes. All four are distinct keys
                // cast to Bitmap.
                object obj = ResourceManager.GetObject("SaveDashboard_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap SaveDashboard_32x {
            get {
                object obj = ResourceManager.GetObject("SaveDashboard_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap SaveDataView_16x {
            get {
                object obj = ResourceManager.GetObject("SaveDataView_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap SaveDataView_32x {
            get {
                object obj = ResourceManager.GetObject("SaveDataView_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap SavedWO_16x {
            get {
                object obj = ResourceManager.GetObject("SavedWO_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap SavedWO_32x {
            get {
                object obj = ResourceManager.GetObject("SavedWO_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon SavedWO_Icon {
            get {
                // The SavedWO name has three entries: two bitmaps and an Icon. Only the Icon
                // getter accepts an icon-typed entry.
                object obj = ResourceManager.GetObject("SavedWO_Icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap SavedWOList_16x {
            get {
                object obj = ResourceManager.GetObject("SavedWOList_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap SavedWOList_32x {
            get {
                object obj = ResourceManager.GetObject("SavedWOList_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon SavedWOList_Icon {
            get {
                // As with SavedWO, the list variant has its own Icon entry. It cannot be replaced
                // by one of the list bitmaps.
                object obj = ResourceManager.GetObject("SavedWOList_Icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap SaveWO_16x {
            get {
                object obj = ResourceManager.GetObject("SaveWO_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap SaveWO_32x {
            get {
                object obj = ResourceManager.GetObject("SaveWO_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon SaveWO_Icon {
            get {
                // SaveWO and SavedWO are different keys that differ by one letter. Each literal
                // must keep its exact spelling to find its entry.
                object obj = ResourceManager.GetObject("SaveWO_Icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Security_16x {
            get {
                object obj = ResourceManager.GetObject("Security_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Security_32x {
            get {
                object obj = ResourceManager.GetObject("Security_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon Security_Icon {
            get {
                // The Security icon is separate from Security_Safe_Icon. Both are cast to Icon, so
                // both entries must hold icons.
                object obj = ResourceManager.GetObject("Security_Icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon Security_Safe_Icon {
            get {
                // Security_Safe has only an Icon entry and no 16x or 32x bitmap.
                object obj = ResourceManager.GetObject("Security_Safe_Icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap select {
            get {
                // Resource keys are case-sensitive unless ResourceManager.IgnoreCase is set, so
                // this all-lowercase key must match the entry name exactly.
                object obj = ResourceManager.GetObject("select", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Service_16x {
            get {
                // Service and Setup each have a 16x and 32x pair. The keys are separate, so a
                // missing size affects only that size.
                object obj = ResourceManager.GetObject("Service_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Service_32x {
            get {
                object obj = ResourceManager.GetObject("Service_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Setup_16x {
            get {
                object obj = ResourceManager.GetObject("Setup_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Setup_32x {
            get {
                object obj = ResourceManager.GetObject("Setup_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon Shipment_16x {
            get {
                object obj = ResourceManager.GetObject("Shipment_16x", resourceCulture);
                // This entry is cast to Icon even though its _16x suffix matches the Bitmap
                // entries. Code that needs a Bitmap must convert it, and a bitmap stored under
                // this key throws InvalidCastException here.
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ShowArchive_16x {
            get {
                object obj = ResourceManager.GetObject("ShowArchive_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ShowArchive_32x {
            get {
                object obj = ResourceManager.GetObject("ShowArchive_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon ShowArchive_Icon {
            get {
                // ShowArchive keeps an Icon beside its two bitmaps. A null from any one of the
                // three getters does not mean the others are missing.
                object obj = ResourceManager.GetObject("ShowArchive_Icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ShowCompOrders_16x {
            get {
                object obj = ResourceManager.GetObject("ShowCompOrders_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ShowCompOrders_32x {
            get {
                object obj = ResourceManager.GetObject("ShowCompOrders_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon ShowCompOrders_Icon {
            get {
                // The completed-orders icon follows the same three-entry pattern as ShowArchive,
                // and each entry is typed on its own.
                object obj = ResourceManager.GetObject("ShowCompOrders_Icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ShowHotSpots_16x {
            get {
                object obj = ResourceManager.GetObject("ShowHotSpots_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ShowHotSpots_32x {
            get {
                // ShowHotSpots has bitmaps only, and no Icon entry exists under this name.
                object obj = ResourceManager.GetObject("ShowHotSpots_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ShowReorderParts_16x {
            get {
                object obj = ResourceManager.GetObject("ShowReorderParts_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ShowReorderParts_32x {
            get {
                object obj = ResourceManager.GetObject("ShowReorderParts_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon ShowReorderParts_Icon {
            get {
                // The reorder-parts icon is a separate Icon entry. Its 16x and 32x bitmaps are
                // read through Bitmap casts instead.
                object obj = ResourceManager.GetObject("ShowReorderParts_Icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap SoftwareBox_16x {
            get {
                // SoftwareBox has no Icon entry. Its two sizes are bitmaps fetched independently.
                object obj = ResourceManager.GetObject("SoftwareBox_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap SoftwareBox_32x {
            get {
                object obj = ResourceManager.GetObject("SoftwareBox_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap splash {
            get {
                // "splash" differs in casing from "Splash_Antero" and from the other splash keys.
                // Each literal must keep its own casing to be found.
                object obj = ResourceManager.GetObject("splash", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Splash_Antero {
            get {
                object obj = ResourceManager.GetObject("Splash_Antero", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap splash_Antero_old {
            get {
                // The _old suffix plays no part in lookup. These entries load like any current
                // splash image for as long as their keys stay in the resources.
                object obj = ResourceManager.GetObject("splash_Antero_old", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap splash_AnteroLX_old {
            get {
                object obj = ResourceManager.GetObject("splash_AnteroLX_old", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap splash_AnteroSX_old {
            get {
                object obj = ResourceManager.GetObject("splash_AnteroSX_old", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap splash_generic {
            get {
                // splash_generic is its own entry. Nothing here falls back to it when another
                // splash key is missing; that getter simply returns null.
                object obj = ResourceManager.GetObject("splash_generic", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap splash_PRE_old {
            get {
                object obj = ResourceManager.GetObject("splash_PRE_old", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap splash_PRE_SU {
            get {
                // The _SU splash keys are distinct from the _old keys that share their prefix.
                // Each name maps to exactly one entry.
                object obj = ResourceManager.GetObject("splash_PRE_SU", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap splash_Synexus {
            get {
                // splash_Synexus is a bitmap entry separate from the Synexus icon and toolbar
                // images. A change to one leaves the others as they were.
                object obj = ResourceManager.GetObject("splash_Synexus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap splash_WAS_old {
            get {
                object obj = ResourceManager.GetObject("splash_WAS_old", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap splash_WAS_SU {
            get {
                object obj = ResourceManager.GetObject("splash_WAS_SU", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap splash_Wastewater {
            get {
                // The water and wastewater splash images are separate entries from the _SU and
                // _old splash keys.
                object obj = ResourceManager.GetObject("splash_Wastewater", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap splash_Water {
            get {
                object obj = ResourceManager.GetObject("splash_Water", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap splash_WTR_old {
            get {
                object obj = ResourceManager.GetObject("splash_WTR_old", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap splash_WTR_SU {
            get {
                object obj = ResourceManager.GetObject("splash_WTR_SU", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string StandardLoc {
            get {
                // This returns null, not an empty string, when the key is absent, so text built
                // from it must allow for null.
                return ResourceManager.GetString("StandardLoc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap StaplerRed_16x {
            get {
                object obj = ResourceManager.GetObject("StaplerRed_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap StaplerRed_32x {
            get {
                object obj = ResourceManager.GetObject("StaplerRed_32x", resourceCulture);
                // StaplerRed has both sizes as bitmaps. The colour word is part of the key and
                // must be kept in the literal.
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Status_Error {
            get {
                // Each status image is its own entry. A missing one returns null, so a status
                // display using it must allow for no image.
                object obj = ResourceManager.GetObject("Status_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Status_Information {
            get {
                object obj = ResourceManager.GetObject("Status_Information", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Status_OK {
            get {
                // Status images carry no size suffix. Whatever size the stored bitmap has is
                // returned unchanged.
                object obj = ResourceManager.GetObject("Status_OK", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Status_Question {
            get {
                object obj = ResourceManager.GetObject("Status_Question", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string statusText_TransDetail {
            get {
                // String lookups follow the same culture fallback as images. A translated resource
                // set without this key falls back to the neutral text.
                return ResourceManager.GetString("statusText_TransDetail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string StockPar {
            get {
                // StockPar is a string entry, while StockParList_16x and StockParList_32x are
                // images. The keys share a prefix but not a type.
                return ResourceManager.GetString("StockPar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap StockParList_16x {
            get {
                // The stock list images are bitmaps, while StockPar, which shares the prefix, is
                // read through GetString.
                object obj = ResourceManager.GetObject("StockParList_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap StockParList_32x {
            get {
                object obj = ResourceManager.GetObject("StockParList_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap SummaryStyle_16x {
            get {
                object obj = ResourceManager.GetObject("SummaryStyle_16x", resourceCulture);
                // SummaryStyle has a 16x and a 32x bitmap. Both are cast to Bitmap, so an icon
                // stored under either key would throw.
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap SummaryStyle_32x {
            get {
                object obj = ResourceManager.GetObject("SummaryStyle_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap SupportEmail {
            get {
                object obj = ResourceManager.GetObject("SupportEmail", resourceCulture);
                // SupportEmail is an image entry, read through GetObject and cast to Bitmap. It
                // returns no text, and calling GetString on this key would throw
                // InvalidOperationException.
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap SupportGo2tech {
            get {
                object obj = ResourceManager.GetObject("SupportGo2tech", resourceCulture);
                // Each Support entry is its own Bitmap with no size suffix. A missing one yields
                // null for that image only and does not affect the others.
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap SupportLicense {
            get {
                object obj = ResourceManager.GetObject("SupportLicense", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap SupportRelease {
            get {
                object obj = ResourceManager.GetObject("SupportRelease", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap SupportVersions {
            get {
                object obj = ResourceManager.GetObject("SupportVersions", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap SupportWeb {
            get {
                object obj = ResourceManager.GetObject("SupportWeb", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Surcharges_16x {
            get {
                object obj = ResourceManager.GetObject("Surcharges_16x", resourceCulture);
                // Surcharges has bitmaps at both sizes and nothing else under that name.
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Surcharges_32x {
            get {
                object obj = ResourceManager.GetObject("Surcharges_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap SwitchWindow_16x {
            get {
                // SwitchWindow comes in a 16x and 32x pair. Each size is a separate entry that may
                // be null on its own.
                object obj = ResourceManager.GetObject("SwitchWindow_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap SwitchWindow_32x {
            get {
                object obj = ResourceManager.GetObject("SwitchWindow_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon Synexus {
            get {
                // "Synexus" returns an Icon, while Synexus_16x and Synexus_32x return bitmaps.
                // These are three separate entries, and changing one does not affect the others.
                object obj = ResourceManager.GetObject("Synexus", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Synexus_16x {
            get {
                object obj = ResourceManager.GetObject("Synexus_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Synexus_32x {
            get {
                object obj = ResourceManager.GetObject("Synexus_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Synexus_white_32x {
            get {
                // The white variant exists only at 32 pixels. No 16x white entry pairs with it.
                object obj = ResourceManager.GetObject("Synexus_white_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap TableInfo_16x {
            get {
                // TableInfo has bitmaps at both sizes, and a missing entry yields null rather than
                // an exception.
                object obj = ResourceManager.GetObject("TableInfo_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap TableInfo_32x {
            get {
                object obj = ResourceManager.GetObject("TableInfo_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string TaskDetail {
            get {
                // The three task labels are independent entries. Each may come back null on its
                // own if its key is absent.
                return ResourceManager.GetString("TaskDetail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string TaskGeneral {
            get {
                return ResourceManager.GetString("TaskGeneral", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string TaskList {
            get {
                return ResourceManager.GetString("TaskList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap TemplateBuilder_16x {
            get {
                // TemplateBuilder images are fetched by literal key like every other getter.
                // Renaming the resource entry without changing this literal yields null.
                object obj = ResourceManager.GetObject("TemplateBuilder_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap TemplateBuilder_32x {
            get {
                object obj = ResourceManager.GetObject("TemplateBuilder_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap TileHorizontally_16x {
            get {
                // Tiling images exist only in a 16x size. Code that picks a size by suffix finds
                // no 32x entry here or for TileVertically.
                object obj = ResourceManager.GetObject("TileHorizontally_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap TileVertically_16x {
            get {
                object obj = ResourceManager.GetObject("TileVertically_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap TimeGIF_16x {
            get {
                // The key is TimeGIF_16x as written. The getter reads it through the Bitmap cast
                // like the other images.
                object obj = ResourceManager.GetObject("TimeGIF_16x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap TimeGIF_32x {
            get {
                object obj = ResourceManager.GetObject("TimeGIF_32x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Tool_AreaVolume_Image_Dark {
            get {
                object obj = ResourceManager.GetObject("Tool_AreaVolume_Image_Dark", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Tool_AreaVolume_Image_Light {
            get {
                // The Dark and Light images are separate entries and are not derived from the
                // numbered set. Changing a numbered image leaves these two unchanged.
                object obj = ResourceManager.GetObject("Tool_AreaVolume_Image_Light", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Tool_AreaVolume_Image0 {
            get {
                // The numbered area-volume images run from Image0 to Image15, sixteen entries in
                // all. They are listed in text order, so Image10 to Image15 sit between Image1 and
                // Image2.
                object obj = ResourceManager.GetObject("Tool_AreaVolume_Image0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Tool_AreaVolume_Image1 {
            get {
                object obj = ResourceManager.GetObject("Tool_AreaVolume_Image1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Tool_AreaVolume_Image10 {
            get {
                object obj = ResourceManager.GetObject("Tool_AreaVolume_Image10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Tool_AreaVolume_Image11 {
            get {
                // Numbered keys are plain strings. No getter here builds a name from an index, so
                // adding Image16 needs its own property and entry.
                object obj = ResourceManager.GetObject("Tool_AreaVolume_Image11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Tool_AreaVolume_Image12 {
            get {
                object obj = ResourceManager.GetObject("Tool_AreaVolume_Image12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Tool_AreaVolume_Image13 {
            get {
                object obj = ResourceManager.GetObject("Tool_AreaVolume_Image13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Tool_AreaVolume_Image14 {
            get {
                object obj = ResourceManager.GetObject("Tool_AreaVolume_Image14", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Tool_AreaVolume_Image15 {
            get {
                object obj = ResourceManager.GetObject("Tool_AreaVolume_Image15", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Tool_AreaVolume_Image2 {
            get {
                object obj = ResourceManager.GetObject("Tool_AreaVolume_Image2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Tool_AreaVolume_Image3 {
            get {
                object obj = ResourceManager.GetObject("Tool_AreaVolume_Image3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Tool_AreaVolume_Image4 {
            get {
                object obj = ResourceManager.GetObject("Tool_AreaVolume_Image4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Tool_AreaVolume_Image5 {
            get {
                object obj = ResourceManager.GetObject("Tool_AreaVolume_Image5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Tool_AreaVolume_Image6 {
            get {
                object obj = ResourceManager.GetObject("Tool_AreaVolume_Image6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Tool_AreaVolume_Image7 {
            get {
                object obj = ResourceManager.GetObject("Tool_AreaVolume_Image7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Tool_AreaVolume_Image8 {
            get {
                object obj = ResourceManager.GetObject("Tool_AreaVolume_Image8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Tool_AreaVolume_Image9 {
            get {
                object obj = ResourceManager.GetObject("Tool_AreaVolume_Image9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Tool_FlowEstimate_Image0 {
            get {
                // The flow-estimate tool has only Image0. It has no numbered series like the one
                // for area volume.
                object obj = ResourceManager.GetObject("Tool_FlowEstimate_Image0", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
