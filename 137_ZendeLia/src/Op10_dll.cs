/*
 * Wraps a native library through platform invoke to initialize against the configured database,
 * run an import, evaluate a formula and schedule a task, each reading server and database names
 * from userVars. Formula evaluation optionally parses the formula first. It then fills a DATA_BTR
 * with the data directory (the database root path joined with the facility folder) and a DATA_KEY
 * from location, parameter and timestamp, and calls the native evaluator. The reply is read either
 * as text, by re-reading the struct's bytes through the DATA_BTR_As_Text layout, or as a number.
 * Initialization and import write an audit entry only when they succeed.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
    public static class Op10_dll
    {
        //Op10net interop
        [DllImport("op102net.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern bool Net_InitLicense(StringBuilder strRootDir, string Server, string DbName);

        //For legacy compatibility
        [DllImport("op10_dll.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern bool Initialize(string strRootDir);

        [DllImport("op10_dll.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern bool DoImport(string strRootDir);

        [DllImport("op10_dll.dll", EntryPoint = "F_GetValue", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern int _F_GetValue(string Formula, ref DATA_BTR Data, ref DATA_KEY DefaultKeyBuf, ref double Result);

        /// <summary>
        /// Packed with no padding so the field offsets match the native record byte for byte; the
        /// whole struct is 515 bytes (260+2+2+2+136+58+2+2+47+2+2).
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DATA_BTR
        {
            // Marshaling from C++ array not string
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string DataDir;

            [MarshalAs(UnmanagedType.U2)]
            public ushort LTType;

            [MarshalAs(UnmanagedType.U2)]
            public ushort FOMType;
            
            [MarshalAs(UnmanagedType.U2)]
            public ushort ResultType;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 136)]
            public byte[] posBlock;
            /// <summary>
            /// Embedded DATA_REC takes 58 bytes (2+17+17+13+1+8), the same span the text layout
            /// reads as a string.
            /// </summary>
            public DATA_REC dataBuf;

            [MarshalAs(UnmanagedType.U2)]
            public ushort dataLen;

            [MarshalAs(UnmanagedType.U2)]
            public ushort keyNum;
            public DATA_KEY keyBuf;

            [MarshalAs(UnmanagedType.U2)]
            public ushort TNTC;

            [MarshalAs(UnmanagedType.I2)]
            public short status;
        }

        /// <summary>
        /// Same 515-byte layout as DATA_BTR except that the 58 record bytes are typed as one ANSI
        /// string, so a text result can be read from a DATA_BTR's bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DATA_BTR_As_Text
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            string DataDir;

            [MarshalAs(UnmanagedType.U2)]
            ushort LTType;

            [MarshalAs(UnmanagedType.U2)]
            ushort FOMType;

            [MarshalAs(UnmanagedType.U2)]
            ushort ResultType;

           
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 136)]
            byte[] posBlock;

            /// <summary>
            /// SizeConst 58 equals the size of DATA_REC; if either changes, the text no longer
            /// lines up with the record bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 58)]
            public string dataBuf; // Interpreted as text return

            [MarshalAs(UnmanagedType.U2)]
            ushort dataLen;

            [MarshalAs(UnmanagedType.U2)]
            ushort keyNum;
            DATA_KEY keyBuf;

            [MarshalAs(UnmanagedType.U2)]
            ushort TNTC;

            [MarshalAs(UnmanagedType.I2)]
            short status;
        }

        /// <summary>
        /// Each ByValTStr field keeps one byte for its terminator, so names hold at most 16
        /// characters and the timestamp at most 12.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DATA_KEY
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
            public string LocName;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
            public string ParName;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
            public string DateTime;
        }


        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DATA_REC
        {
            [MarshalAs(UnmanagedType.U2)]
            public ushort DataType;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
            public string LocName;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
            public string ParName;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
            public string DateTime;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            byte[] reserved1;

            [MarshalAs(UnmanagedType.R8)]
            public double Data;
        }

        public static bool Deprecated_Initialize()
        {
            int iResult = 1;
            string sRootDir = "";

            // The conditions short-circuit in order: the path lookup fills sRootDir by reference,
            // and the DLL is checked for next to the executable before the native Initialize runs,
            // so a missing DLL returns false instead of throwing DllNotFoundException.
            if (iResult != 0 &&
                new PervasiveDti().GetDbPath(userVars.serverName, userVars.dbName, ref sRootDir) &&
                (File.Exists(Path.Combine(Application.StartupPath, "op10_dll.dll"))) &&
                Initialize(sRootDir))
            {
                dataAudit.WriteAudit("Initialize", sRootDir, userVars.dbName);
                return true;
            }
            else
                return false;
        }

        public static bool Deprecated_DoImport()
        {
            bool returnVal = false;
            // 260-character buffer that Net_InitLicense fills with the root directory, which is
            // then handed to DoImport.
            StringBuilder sPath = new StringBuilder(260);
            // DoImport runs only when licence initialization succeeds.
            if (Net_InitLicense(sPath, userVars.serverName, userVars.dbName) && DoImport(sPath.ToString()))
            {
                dataAudit.WriteAudit("Import", userVars.dbName);
                return true;
            }

            return returnVal;
        }

        public static TypedData Deprecated_FormulaResult(string Formula, string FacName, string LocName, string ParName, DateTime DateTime, bool Parse, bool UseTestVals)
        {
            

            string outStr; //Used for Parsed formula string, or error message

            try
            {
                //Assign string to use for net result
                if (Parse)
                {
                    // On parse failure outStr holds the parser's message rather than a formula,
                    // and it is returned in the Tag of a blank result.
                    if (!dataFormula.TryParse(Formula, UseTestVals, int.MaxValue, out outStr))
                    {
                        TypedData parseError = TypedData.Blank;
                        parseError.Tag = outStr; //Pass the parser error
                        return parseError;
                    }
                }
                else
                {
                    outStr = Formula;
                }

                DATA_BTR bData = new DATA_BTR();      // input/output param
                // Set to the ushort maximum; the struct is passed by reference, so the native side
                // can overwrite this and the other fields.
                bData.dataLen = 65535;
                string sRootDir = "";
                bool foo = new PervasiveDti().GetDbPath(userVars.serverName, userVars.dbName, ref sRootDir);
                // sRootDir stays empty if the path lookup fails, giving a directory that starts
                // with a backslash.
                bData.DataDir = sRootDir + @"\" + dataFacility.FacilityDir(FacName);

                DATA_KEY defaultKeyBuf = new DATA_KEY();
                defaultKeyBuf.LocName = LocName;
                defaultKeyBuf.ParName = ParName;
                defaultKeyBuf.DateTime = DateTimeEx.ToYYYYMMDDHHMM(DateTime);

                // Starting from the blank value lets the numeric branch tell "no value produced"
                // apart from a real result.
                double result = TypedData.Blank.Value;
                // Called before every evaluation with no root-directory buffer; its return value
                // does not stop the evaluation.
                Net_InitLicense(null, userVars.serverName, userVars.dbName);
                // outStr is passed here, so the parsed text from TryParse reaches the native call
                // when Parse is set; the int return value is not checked, and success is
                // judged from bData.status and result.
                _F_GetValue(outStr, ref bData, ref defaultKeyBuf, ref result);

                //Text results are flagged with 128 in ResultType
                if (bData.status == 0 && (bData.ResultType & 128) == 128)
                {
                    //Obtain bytes from the struct data includeing the string
                    int DataSize = Marshal.SizeOf(bData);  //bData
                    // bData is marshaled back to unmanaged bytes and copied into a managed array,
                    // so the same 515 bytes can be read again through the text layout.
                    byte[] rawDataStruct = new byte[DataSize];   //rawData 
                    IntPtr rawDataPtr = Marshal.AllocHGlobal(DataSize);
                    Marshal.StructureToPtr(bData, rawDataPtr, true);
                    Marshal.Copy(rawDataPtr, rawDataStruct, 0, DataSize);
                    Marshal.FreeHGlobal(rawDataPtr);

                    // Pin the structure in place.
                    GCHandle handle = GCHandle.Alloc(rawDataStruct, GCHandleType.Pinned);
                    // The array is pinned so its address stays fixed while PtrToStructure reads
                    // the 58 record bytes as one ANSI string.
                    DATA_BTR_As_Text myStruct = (DATA_BTR_As_Text)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(DATA_BTR_As_Text));
                    handle.Free();

                    string realresult = myStruct.dataBuf;
                    // A text result still carries the numeric result; the text travels in Tag.
                    return new TypedData(result, ((TypedData.ResultType)bData.ResultType).ToDataType()){Tag = realresult};
                }
                else if (bData.status == 0 && result != TypedData.Blank.Value)
                {
                    // Needs status 0 and a result changed from the blank value; anything else
                    // falls through to Blank.
                    return new TypedData(result, ((TypedData.ResultType)bData.ResultType).ToDataType());
                }
                else
                    return TypedData.Blank;
            }
            catch
            {
                // Any exception, including a failed load or marshal of the native library, yields
                // a blank result tagged with the parse-error message.
                TypedData result = TypedData.Blank;
                result.Tag = ZendeLia.SharedResources.Properties.Resources.err_Parse;
                return result;
            }
        }

        public static bool Deprecated_ScheduleTask(string filename, string parameters, string name)
        {
            return ScheduleTask(filename, parameters, name);
        }
        /// <summary>
        /// The task is scheduled by the native library, and its boolean result is passed straight
        /// back to the caller.
        /// </summary>
        [DllImport("op10_dll.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern bool ScheduleTask(string filename, string parameters, string name);
    }
}
