using System;
using System.Collections.Generic;

namespace ZendeLia
{
    /// <summary>
    /// Shared static state with no locking; Dictionary supports concurrent readers only, so calls
    /// from several threads need to be serialized.
    /// </summary>
    public static class dataFacilityEx
    {
        #region Directory Name to FacName Match Surveying

        // Our own cashing strategy is simply this...
        //
        // 1) If any call within 10 seconds (of each other) results in a hit, then save the information,
        //      and reset the 10 second timer.
        //
        // 2) If 10 seconds pass without a hit, then clear ALL information.
        //
        // The timer will be checked at every possible call.
        //
        // Dictionary of FacName,       to Directory
        static Dictionary<String, String> dctFacName = new Dictionary<String, String>(StringComparer.OrdinalIgnoreCase);

        // Dictionary of Directory,     to FacName
        static Dictionary<String, String> dctFacDir = new Dictionary<String, String>(StringComparer.OrdinalIgnoreCase); 
            
        // A way to tell if the cache is outdated!
        static DateTime dtCache = DateTime.Now;
        
        // Ten second cache is acceptible!
        const double dCacheSeconds = 10d;

        // A way to manually clear the cache, if need be!
        public static void CacheClear()
        {
            dctFacName.Clear();
            dctFacDir.Clear();
            // Restarting the timer here keeps the next call within 10 seconds from clearing again.
            dtCache = DateTime.Now;
        }

        public static String CacheGetFacName(String strNameOrDirectory)
        {
            // Every call, hit or miss, checks expiry first: last call at 0 s and the next at 10.5
            // s clears both maps before the lookup, so it returns null. A call within the window
            // restarts it.
            if ((DateTime.Now - dtCache).TotalSeconds > dCacheSeconds)
            {
                CacheClear();
            }
            else
            {
                dtCache = DateTime.Now;
            }
            
            String strFacName;
            // Keys compare ordinally ignoring case; a null key throws ArgumentNullException.
            if (dctFacName.TryGetValue(strNameOrDirectory, out strFacName))
            {
                return strFacName;
            }
            return null;
        }

        // Returns null if not found in cache!
        public static String CacheGetFacDir(String strNameOrDirectory)
        {
            if ((DateTime.Now - dtCache).TotalSeconds > dCacheSeconds)
            {
                CacheClear();
            }
            else
            {
                dtCache = DateTime.Now;
            }
            
            String strFacDir;
            if (dctFacDir.TryGetValue(strNameOrDirectory, out strFacDir))
            {
                return strFacDir;
            }
            return null;
        }

        // No returns... just saving the info in the cache!
        public static void CacheSetFacName(String strNameOrDirectory, String strFacName)
        {
            if ((DateTime.Now - dtCache).TotalSeconds > dCacheSeconds)
            {
                CacheClear();
            }
            else
            {
                dtCache = DateTime.Now;
            }
            
            // Overwrites an existing entry. A stored null is returned the same as a miss. The two
            // maps are filled separately, so setting one doesn't fill the other.
            dctFacName[strNameOrDirectory] = strFacName;
        }
        // No returns... just saving the info in the cache!
        public static void CacheSetFacDir(String strNameOrDirectory, String strFacDir)
        {
            if ((DateTime.Now - dtCache).TotalSeconds > dCacheSeconds)
            {
                CacheClear();
            }
            else
            {
                dtCache = DateTime.Now;
            }
            
            dctFacDir[strNameOrDirectory] = strFacDir;
        }
        #endregion
    }
}
