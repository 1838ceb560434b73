/*
 * Keeps two short-lived caches, one of facility names and one of facility directories, both keyed
 * case-insensitively by a name or directory. It also converts facility type codes to and from
 * FacilityType. All four cache methods share one timestamp. Each call first clears both caches if
 * more than 10 seconds have passed since the last access, and otherwise restarts the window, so
 * entries survive as long as calls keep arriving less than 10 seconds apart.
 */
using System;
using System.Collections.Generic;

namespace ZendeLia
{
    public static class dataFacilityEx
    {
        //  Prevent excessive queries to ZENDELIA_Index for same facility names/directories.
        static Dictionary<String, String> dctFacName = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        static Dictionary<String, String> dctFacDir = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Time of the last access to either cache, not of any insertion; compared against
        /// dCacheSeconds.
        /// </summary>
        static DateTime dtCache = DateTime.Now;
        const double dCacheSeconds = 10.0;  //  10 Second cache life

        /// <summary>
        /// Empties both dictionaries together and restarts the window; the other cache methods call
        /// it when the window has expired.
        /// </summary>
        public static void CacheClear()
        {
            dctFacName.Clear();
            dctFacDir.Clear();
            dtCache = DateTime.Now;
        }

        /// <summary>
        /// Example: after a set at 0 s, gets at 8 s and 16 s both hit, because each access restarts
        /// the window. A get 11 s after the last access clears everything and misses.
        /// </summary>
        public static String CacheGetFacName(String strNameOrDirectory)
        {
            //  Cache expired (time) revaluate entire cache.
            if (((TimeSpan)(DateTime.Now - dtCache)).TotalSeconds > dCacheSeconds)
                CacheClear();
            else
                //  Extend caching
                dtCache = DateTime.Now;

            String ss;
            // Null means a miss, but it is also returned when null was stored for the key.
            if (dctFacName.TryGetValue(strNameOrDirectory, out ss))
                return ss;

            return null;
        }

        public static String CacheGetFacDir(String strNameOrDirectory)
        {
            //  Cache expired (time) revaluate entire cache.
            if (((TimeSpan)(DateTime.Now - dtCache)).TotalSeconds > dCacheSeconds)
                CacheClear();
            else
                //  Extend caching
                dtCache = DateTime.Now;

            String ss;
            if (dctFacDir.TryGetValue(strNameOrDirectory, out ss))
                return ss;

            return null;
        }

        public static void CacheSetFacName(String strNameOrDirectory, String strFacName)
        {
            //  Cache expired (time) revaluate entire cache.
            if (((TimeSpan)(DateTime.Now - dtCache)).TotalSeconds > dCacheSeconds)
                CacheClear();
            else
                //  Extend caching
                dtCache = DateTime.Now;

            // Indexer assignment replaces an existing entry rather than throwing on a duplicate
            // key.
            dctFacName[strNameOrDirectory] = strFacName;
        }

        public static void CacheSetFacDir(String strNameOrDirectory, String strFacDir)
        {
            //  Cache expired (time) revaluate entire cache.
            if (((TimeSpan)(DateTime.Now - dtCache)).TotalSeconds > dCacheSeconds)
                CacheClear();
            else
                //  Extend caching
                dtCache = DateTime.Now;

            dctFacDir[strNameOrDirectory] = strFacDir;
        }

        /// <summary>
        /// Matches codes ignoring case, so "was" and "WAS" both give WasteWater, and any other code
        /// gives Unknown. A null string throws on ToUpper.
        /// </summary>
        public static dataFacility.FacilityType ToFacilityType(this String theString)
        {
            switch (theString.ToUpper())
            {
                case "WAS":
                    return ZendeLia.dataFacility.FacilityType.WasteWater;
                case "WTR":
                    return ZendeLia.dataFacility.FacilityType.Water;
                case "PRE":
                    return ZendeLia.dataFacility.FacilityType.PreTreatment;
                default:
                    return ZendeLia.dataFacility.FacilityType.Unknown;
            }
        }
        /// <summary>
        /// Returns the application name text from the shared resources for the three known types,
        /// and an empty string for Unknown or any other value.
        /// </summary>
        public static String ToStringAppName(this ZendeLia.dataFacility.FacilityType theItem)
        {
            switch (theItem)
            {
                case dataFacility.FacilityType.WasteWater:
                    return global::ZendeLia.SharedResources.Properties.Resources.app_TypeWAS;
                case dataFacility.FacilityType.Water:
                    return global::ZendeLia.SharedResources.Properties.Resources.app_TypeWTR;
                case dataFacility.FacilityType.PreTreatment:
                    return global::ZendeLia.SharedResources.Properties.Resources.app_TypePRE;
                default:
                    return "";
            }
        }
    }
}
