/*
 * Wraps the Windows DDE Management Library, through the Ddeml interop class, so that one instance
 * works as either a DDE client or a text-only DDE server. The constructor picks the mode and calls
 * InitClient or InitServer. Both store the instance id in idInst, every other member treats idInst
 * == 0 as "not initialized", and Dispose resets it through UnInit. The client calls each create
 * string handles, open a conversation, run one transaction limited by _ddeTimeout and free their
 * handles before returning. In server mode the library calls DdeServerCallback, which matches the
 * topic handle, splits the item name into file, item, sub-item, date and time, and returns the
 * looked-up value as a text data handle.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using System.ServiceModel;
using LibDataCommunicator;

/* implementation of functions in DDEML
 */

namespace ZendeLia
{
    public sealed class ZendeLiaDdeml : System.IDisposable
    {
        /// <summary>
        /// Instance id filled in by DdeInitialize. Zero means no instance exists, so the public
        /// calls refuse to run and the callbacks ignore traffic. Client and server mode share this
        /// one field.
        /// </summary>
        private int idInst;
        /// <summary>
        /// The delegates are kept in fields because native code holds a pointer to them. A delegate
        /// that existed only as a temporary argument could be garbage collected while DDEML still
        /// calls it.
        /// </summary>
        private  Ddeml.DdeCallback _ddeServerCallback;
        private  Ddeml.DdeCallback _ddeClientCallback;
        /// <summary>
        /// Milliseconds passed to every DdeClientTransaction call. The constructor replaces this
        /// value only when the given value is inside its accepted range.
        /// </summary>
        private int _ddeTimeout = 3000; // default 3 sec
        /// <summary>
        /// Text the server returns for a blank value, whether it is a single value or one line of a
        /// MONTH or HOUR list.
        /// </summary>
        private string _ddeNA = "#N/A";
        /// <summary>
        /// Topic string handles exist only in server mode and stay zero for a client. The callback
        /// compares incoming hsz1 handles to them directly, which works because DDEML gives equal
        /// strings within one instance the same handle.
        /// </summary>
        private IntPtr TopicNameData = IntPtr.Zero;  // topic must be "DATA"
        private IntPtr TopicNameMonth = IntPtr.Zero; // topic must be "MONTH"
        private IntPtr TopicNameFormula = IntPtr.Zero; // topic must be "FORMULA"
        private IntPtr TopicNameHour = IntPtr.Zero;  // topic must be "HOUR"
        private IntPtr TopicNameDV = IntPtr.Zero;    // topic must be "DV"
        /// <summary>
        /// Handle for the standard System topic. XTYP_CONNECT accepts it, but XTYP_ADVSTART refuses
        /// it.
        /// </summary>
        private IntPtr TopicSystem = IntPtr.Zero;

        /***************************************** c'tor **************************************/
        public ZendeLiaDdeml(bool Server) : this(Server, 3000, "#N/A")
        {
        } // c'tor

        public ZendeLiaDdeml(bool Server, int Timeout, string DDENA)
        {
            // Both bounds are exclusive. Timeout 500 or 1000 keeps the 3000 ms default, and
            // Timeout 5000 is used as given.
            if (Timeout > 1000 && Timeout < 3600000)
                _ddeTimeout = Timeout;
            // The DDENA value is stored as given, with no check for null or empty.
            _ddeNA = DDENA;
            // The callbacks are assigned before initialization because DdeInitialize receives the
            // delegate and may call it right away.
            _ddeServerCallback = DdeServerCallback;
            _ddeClientCallback = DdeClientCallback;
            // The Init result is ignored here and a failure is only logged. The object then stays
            // with idInst == 0, so every call returns false except SendRequest, which tries
            // InitClient again.
            if (Server)
                InitServer();
            else
                InitClient();
        } // c'tor

        /****************************** private functions InitClient and InitServer ******************************/
        private bool InitClient()
        {
            // Guard against a second DdeInitialize. A call made while an instance already exists
            // leaves it in place and reports success.
            if (idInst == 0)
            {
                // APPCMD_CLIENTONLY | CBF_SKIP_CONNECT_CONFIRMS | CBF_SKIP_REGISTRATIONS | CBF_SKIP_UNREGISTRATIONS | CBF_SKIP_DISCONNECTS
                int pCallback = 0x003C0010;
                // DdeInitialize returns zero on success and writes the new id into idInst through
                // the ref parameter.
                if (Ddeml.DdeInitialize(ref idInst, _ddeClientCallback, pCallback, 0) == 0)
                    ErrorHandler.WriteError("Successful DDE Client initialization.");
                else
                {
                    string strErrMsg = "Failed DDE Client initialization.";
                    // The DDEML error number is appended to the message before it is logged.
                    MakeDDEMLError(ref strErrMsg);
                    ErrorHandler.WriteError(strErrMsg);
                    return false;
                } // else
            } // if (idInst == 0)
            return true;
        } // InitClient

        private bool InitServer()
        {
            // Same guard as InitClient, so the topic handles below are created only once for each
            // instance.
            if (idInst == 0)
            {
                // CBF_FAIL_EXECUTES | CBF_FAIL_POKES | CBF_SKIP_REGISTRATIONS | CBF_SKIP_UNREGISTRATIONS | CBF_SKIP_DISCONNECTS
                int pCallback = 0x00398000;
                if (Ddeml.DdeInitialize(ref idInst, _ddeServerCallback, pCallback, 0) == 0)  // apportype should be set to ClientOnly or ServerOnly based on what the app does. Setting these values allow Initialize to determine the set of transaction-filter flags that need to be set
                {
                    // The topic names are created in the Windows-1252 code page and stay alive for
                    // the life of the instance. The callback needs them for every connection and
                    // request.
                    TopicNameData = Ddeml.DdeCreateStringHandle(idInst, "DATA", (int)Ddeml.CPWIN1252);
                    TopicNameMonth = Ddeml.DdeCreateStringHandle(idInst, "MONTH", (int)Ddeml.CPWIN1252);
                    TopicNameFormula = Ddeml.DdeCreateStringHandle(idInst, "FORMULA", (int)Ddeml.CPWIN1252);
                    TopicNameHour = Ddeml.DdeCreateStringHandle(idInst, "HOUR", (int)Ddeml.CPWIN1252);
                    TopicNameDV = Ddeml.DdeCreateStringHandle(idInst, "DV", (int)Ddeml.CPWIN1252);
                    TopicSystem = Ddeml.DdeCreateStringHandle(idInst, "System", (int)Ddeml.CPWIN1252);

                    // The service name handle is needed only to register the service, so it is
                    // freed right after DdeNameService.
                    System.IntPtr ddeSvcNameData = Ddeml.DdeCreateStringHandle(idInst, "OP10", (int)Ddeml.CPWIN1252);
                    Ddeml.DdeNameService(idInst, ddeSvcNameData, IntPtr.Zero, (uint)Ddeml.DNS_REGISTER);
                    Ddeml.DdeFreeStringHandle(idInst, ddeSvcNameData);
                    ErrorHandler.WriteError("Successful DDE Server initialization.");
                } // if success
                else
                {
                    string strErrMsg = "Failed DDE Server initialization.";
                    MakeDDEMLError(ref strErrMsg);
                    ErrorHandler.WriteError(strErrMsg);
                    return false;
                } // else
            } // if (idInst == 0)
            return true;
        } // InitServer

        /****************************** Client/Server API ******************************/
        public void Dispose()
        {
            // Dispose returns nothing, so a failed uninitialize is visible only in the error log.
            UnInit();
        } // Dispose

        private bool UnInit()
        {
            // Makes Dispose idempotent: once idInst has been reset to zero, later calls do nothing
            // and return true.
            if (idInst != 0)
            {
                Ddeml.DdeNameService(idInst, IntPtr.Zero, IntPtr.Zero, Ddeml.DNS_UNREGISTER); // To unregister all services, pass NULL in hsz1 and set the afCmd parameter to DNS_UNREGISTER.
                // don't release the TopicNames - we are not sure where they are used
                if (Ddeml.DdeUninitialize(idInst))
                {
                    // idInst is cleared only on success. After a failed DdeUninitialize a later
                    // Dispose tries again.
                    idInst = 0;
                    ErrorHandler.WriteError("Successful DDE un-initialization.");
                } // if success
                else
                {
                    string strErrMsg = "Failed DDE un-initialization.";
                    MakeDDEMLError(ref strErrMsg);
                    ErrorHandler.WriteError(strErrMsg);
                    return false;
                } // else
            } // if (idInst != 0)
            return true;
        } // UnInit

        public bool CanConnect(string Service, string Topic)
        {
            // An empty service name fails at once without touching DDEML. An empty topic is
            // allowed and is passed as a null handle, which lets DdeConnect accept any topic the
            // service offers.
            if (idInst == 0 || string.IsNullOrEmpty(Service))
                return false;
            bool bRetval;
            IntPtr tmpService = Ddeml.DdeCreateStringHandle(idInst, Service, (int)Ddeml.CPWIN1252);
            IntPtr tmpTopic;
            if (!string.IsNullOrEmpty(Topic))
                tmpTopic = Ddeml.DdeCreateStringHandle(idInst, Topic, (int)Ddeml.CPWIN1252);
            else
                tmpTopic = IntPtr.Zero;

            // The conversation is opened only as a test and is closed again right away.
            IntPtr hConv = Ddeml.DdeConnect(idInst, tmpService, tmpTopic, IntPtr.Zero);
            if (hConv != IntPtr.Zero)
                bRetval = true;
            else
                bRetval = false;

            // The disconnect and the frees run whether or not the connection succeeded, so no
            // handle outlives the call.
            Ddeml.DdeDisconnect(hConv);
            Ddeml.DdeFreeStringHandle(idInst, tmpService);
            Ddeml.DdeFreeStringHandle(idInst, tmpTopic);
            return bRetval;
        } // CanConnect

        /// <summary>
        /// Value is used both ways. The caller must pass a non-null string, and on return it holds
        /// either the received text or an error message with a DDEML error number. The return is
        /// true only when data was actually read.
        /// </summary>
        public bool SendRequest(ref string Value, string Service, string Topic, string Item)
        {
            if (Value == null)
                return false;
            // Creates a client instance on first use when none exists. An instance made in server
            // mode already has idInst set and is reused for the request.
            if (idInst == 0 && InitClient() == false) // we have to do this if the trigger fires before we have initialized.
            {
                Value = "Initialization Error";
                MakeDDEMLError(ref Value);
                ErrorHandler.WriteError(Value);
                return false;
            }
            // Value is reset so that a successful exchange never returns the caller's input text.
            Value = "No Error";
            IntPtr hConv, tmpItem, tmpService, tmpTopic, hData;
            // An empty service, topic or item becomes a null handle, which DdeConnect treats as
            // "any".
            if (!string.IsNullOrEmpty(Service))
                tmpService = Ddeml.DdeCreateStringHandle(idInst, Service, (int)Ddeml.CPWIN1252);
            else
                tmpService = IntPtr.Zero;
            if (!string.IsNullOrEmpty(Topic))
                tmpTopic = Ddeml.DdeCreateStringHandle(idInst, Topic, (int)Ddeml.CPWIN1252);
            else
                tmpTopic = IntPtr.Zero;
            if (!string.IsNullOrEmpty(Item))
                tmpItem = Ddeml.DdeCreateStringHandle(idInst, Item, (int)Ddeml.CPWIN1252);
            else
                tmpItem = IntPtr.Zero;

            bool bRetVal = false;
            // Only the first server that answers for the service and topic is used.
            hConv = Ddeml.DdeConnect(idInst, tmpService, tmpTopic, IntPtr.Zero);
            if (hConv == IntPtr.Zero)
            {
                Value = "Connection Error";
                MakeDDEMLError(ref Value);
                ErrorHandler.WriteError(Value);
            }
            else
            {
                int result = 0;
                // Synchronous request in CF_TEXT format. It waits at most _ddeTimeout milliseconds
                // and returns a data handle, or zero on failure.
                hData = Ddeml.DdeClientTransaction(IntPtr.Zero, 0, hConv, tmpItem, Ddeml.CF_TEXT, Ddeml.DataTypes_XTYP_REQUEST, _ddeTimeout, ref result);
                if (hData == IntPtr.Zero)
                {
                    Value = "Transaction Error";
                    // MakeDDEMLError returns the adjusted error index. The retry path runs only
                    // when that index is 10; any other error is just logged.
                    if (MakeDDEMLError(ref Value) == 10) // repeatedly ignore first transaction error as data is often still returned (no idea why!)
                    {
                        // Retry sequence: start a no-data advise loop, repeat the request, then
                        // stop the loop. Each step uses the same item handle and timeout.
                        hData = Ddeml.DdeClientTransaction(IntPtr.Zero, 0, hConv, tmpItem, Ddeml.CF_TEXT, Ddeml.DataTypes_XTYP_ADVSTART | Ddeml.DataTypes_XTYPF_NODATA, _ddeTimeout, ref result);
                        if (hData != IntPtr.Zero)
                        {
                            // The data is read only when this second request returns a handle. If
                            // it fails, the error text replaces Value.
                            hData = Ddeml.DdeClientTransaction(IntPtr.Zero, 0, hConv, tmpItem, Ddeml.CF_TEXT, Ddeml.DataTypes_XTYP_REQUEST, _ddeTimeout, ref result);
                            if (hData != IntPtr.Zero)
                            {
                                bRetVal = true;
                                // The first DdeGetData call, with a null buffer, returns the size
                                // of the data. The second call copies exactly that many bytes.
                                byte[] myData = new byte[Ddeml.DdeGetData(hData, null, 0, 0)];

                                Ddeml.DdeGetData(hData, myData, myData.Length, 0);
                                // ASCII decoding turns every byte above 127 into '?'. A single
                                // trailing NUL terminator is then removed.
                                Value = System.Text.Encoding.ASCII.GetString(myData, 0, myData.Length);
                                if (Value.Length > 0 && Value[Value.Length - 1] == 0)
                                    Value = Value.Substring(0, Value.Length - 1);

                                Ddeml.DdeFreeDataHandle(hData);
                            }
                            else
                            {
                                Value = "Transaction Error";
                                MakeDDEMLError(ref Value);
                                ErrorHandler.WriteError(Value);
                            }

                            // The advise loop is always stopped. A failure here is reported only
                            // when the repeated request had returned data.
                            if (Ddeml.DdeClientTransaction(IntPtr.Zero, 0, hConv, tmpItem, Ddeml.CF_TEXT, Ddeml.DataTypes_XTYP_ADVSTOP, _ddeTimeout, ref result) == IntPtr.Zero)
                            {
                                if (hData != IntPtr.Zero)
                                {
                                    Value = "Transaction Error";
                                    MakeDDEMLError(ref Value);
                                    ErrorHandler.WriteError(Value);
                                }
                            }
                        }
                        else
                        {
                            Value = "Transaction Error";
                            MakeDDEMLError(ref Value);
                            ErrorHandler.WriteError(Value);
                        }
                    }
                    else
                        ErrorHandler.WriteError(Value);
                } // if no data
                else
                {
                    bRetVal = true;
                    // Same two-step read as the retry path: get the size first, then copy into a
                    // buffer of exactly that length.
                    int strLen = Ddeml.DdeGetData(hData, null, 0, 0);
                    byte[] myData = new byte[strLen];
                    Ddeml.DdeGetData(hData, myData, strLen, 0);
                    Value = Encoding.ASCII.GetString(myData, 0, strLen);
                    // for some reason client receives an extra null!!!!!
                    if (Value.Length > 0 && Value[Value.Length - 1] == 0)
                        Value = Value.Substring(0, Value.Length - 1);

                    Ddeml.DdeFreeDataHandle(hData);
                }
                // The conversation is closed only in this branch, because it exists only when the
                // connection succeeded.
                Ddeml.DdeDisconnect(hConv);
            }
            // String handles for empty names are zero, and they are passed to DdeFreeStringHandle
            // just like real ones.
            Ddeml.DdeFreeStringHandle(idInst, tmpService);
            Ddeml.DdeFreeStringHandle(idInst, tmpTopic);
            Ddeml.DdeFreeStringHandle(idInst, tmpItem);
            // DdeGetLastError also resets the stored error. Calling it here stops a stale error
            // from being reported by a later MakeDDEMLError.
            Ddeml.DdeGetLastError(idInst);
            return bRetVal;
        } // SendRequest

        /***************************************** Exec **************************************/
        public bool Exec(string Service, string Topic, String Command)
        {
            // Unlike SendRequest, Exec never initializes on demand. Without an instance it returns
            // false at once.
            if (idInst == 0)
                return false;
            IntPtr hConv, tmpService, tmpTopic;
            bool bRetVal = false;
            if (!string.IsNullOrEmpty(Service))
                tmpService = Ddeml.DdeCreateStringHandle(idInst, Service, (int)Ddeml.CPWIN1252);
            else
                tmpService = IntPtr.Zero;
            if (!string.IsNullOrEmpty(Topic))
                tmpTopic = Ddeml.DdeCreateStringHandle(idInst, Topic, (int)Ddeml.CPWIN1252);
            else
                tmpTopic = IntPtr.Zero;

            hConv = Ddeml.DdeConnect(idInst, tmpService, tmpTopic, IntPtr.Zero);
            if (hConv != IntPtr.Zero)
            {
                int result = 0;
                // The command is sent as ASCII with an explicit NUL terminator, so the length
                // passed includes the terminator.
                byte[] myData = System.Text.Encoding.ASCII.GetBytes(Command + "\0");
                // Execute transactions carry no item, so a null item handle is passed. Success is
                // any non-zero return within the timeout.
                if (Ddeml.DdeClientTransaction(myData, myData.Length, hConv, IntPtr.Zero, Ddeml.CF_TEXT, Ddeml.DataTypes_XTYP_EXECUTE, _ddeTimeout, ref result) != IntPtr.Zero)
                    bRetVal = true;
                // The result is decided before the disconnect, so a failed disconnect does not
                // change the return value.
                Ddeml.DdeDisconnect(hConv);
            }
            Ddeml.DdeFreeStringHandle(idInst, tmpService);
            Ddeml.DdeFreeStringHandle(idInst, tmpTopic);
            // Clears the stored DDEML error for the same reason as in SendRequest.
            Ddeml.DdeGetLastError(idInst);
            return bRetVal;
        } // Exec

        /***************************************** Poke **************************************/
        public bool Poke(string Service, string Topic, string Item, string Value)
        {
            if (idInst == 0)
                return false;
            IntPtr hConv, tmpItem, tmpService, tmpTopic;
            bool bRetVal = false;
            if (!string.IsNullOrEmpty(Service))
                tmpService = Ddeml.DdeCreateStringHandle(idInst, Service, (int)Ddeml.CPWIN1252);
            else
                tmpService = IntPtr.Zero;
            if (!string.IsNullOrEmpty(Topic))
                tmpTopic = Ddeml.DdeCreateStringHandle(idInst, Topic, (int)Ddeml.CPWIN1252);
            else
                tmpTopic = IntPtr.Zero;
            if (!string.IsNullOrEmpty(Item))
                tmpItem = Ddeml.DdeCreateStringHandle(idInst, Item, (int)Ddeml.CPWIN1252);
            else
                tmpItem = IntPtr.Zero;

            hConv = Ddeml.DdeConnect(idInst, tmpService, tmpTopic, IntPtr.Zero);
            if (hConv != IntPtr.Zero)
            {
                int result = 0;
                // Value must not be null. The "+" would accept null, but the Value.Length on the
                // next line would then throw.
                byte[] myData = Encoding.ASCII.GetBytes(Value + "\0");
                // The length passed is the character count plus one for the appended NUL.
                if (Ddeml.DdeClientTransaction(myData, Value.Length + 1, hConv, tmpItem, Ddeml.CF_TEXT, Ddeml.DataTypes_XTYP_POKE, _ddeTimeout, ref result) != IntPtr.Zero)
                    bRetVal = true;
                Ddeml.DdeDisconnect(hConv);
            }
            Ddeml.DdeFreeStringHandle(idInst, tmpService);
            Ddeml.DdeFreeStringHandle(idInst, tmpTopic);
            Ddeml.DdeFreeStringHandle(idInst, tmpItem);
            // The pending error is cleared after the poke so later error reports start fresh.
            Ddeml.DdeGetLastError(idInst);
            return bRetVal;
        } // Poke

        /***************************************** Advise **************************************/
        public bool DDE_Advise()
        {
            // Null topic and item handles make DdePostAdvise notify every active advise loop. Each
            // loop then receives an XTYP_ADVREQ callback, which is answered by the same code as a
            // request.
            if (idInst != 0)
                return Ddeml.DdePostAdvise(idInst, IntPtr.Zero, IntPtr.Zero);
            else
                return false;
        } // Advise for old-style DDE 

        /***************************************** Callback **************************************/
        private IntPtr DdeClientCallback(
            int uType,
            int uFmt,
            IntPtr hConv,
            IntPtr hsz1,
            IntPtr hsz2,
            IntPtr hData,
            IntPtr dwData1,
            IntPtr dwData2)
        {
            // The client instance handles nothing in its callback and answers every transaction
            // with zero.
            return (IntPtr)0;
        } // DdeClientCallback

        /// <summary>
        /// Runs on DDEML's calls for the server instance. The return value is the answer: 1 accepts
        /// a connect, advise start or advise stop, a data handle answers a request, and zero
        /// refuses.
        /// </summary>
        private IntPtr DdeServerCallback(
            int uType,
            int uFmt,
            IntPtr hConv,
            IntPtr hsz1,
            IntPtr hsz2,
            IntPtr hData,
            IntPtr dwData1,
            IntPtr dwData2)
        {
            // with old-style DDE the ddeml.dll CONTINUOUSLY polls the server for data on items in the topic list that have been called by a client
            if (idInst > 0)
            {
                // Transaction types that are not listed fall through to the zero return at the
                // end.
                switch (uType)
                {
                    // A connect is accepted for any of the six topics, in any format.
                    case Ddeml.DataTypes_XTYP_CONNECT: // connect to chosen topic - refuse anything else
                        if ((TopicNameData != IntPtr.Zero && hsz1 == TopicNameData)
                         || (TopicNameDV != IntPtr.Zero && hsz1 == TopicNameDV)
                         || (TopicNameFormula != IntPtr.Zero && hsz1 == TopicNameFormula)
                         || (TopicNameHour != IntPtr.Zero && hsz1 == TopicNameHour)
                         || (TopicNameMonth != IntPtr.Zero && hsz1 == TopicNameMonth)
                         || (TopicSystem != IntPtr.Zero && hsz1 == TopicSystem))
                            return new IntPtr(1); // TRUE
                        break;

                    // An advise loop starts only for the five data topics and only in CF_TEXT
                    // format. The System topic and any other format are refused.
                    case Ddeml.DataTypes_XTYP_ADVSTART: // advise loop only for chosen topic in text format - refuse anything else
                        if (((TopicNameData != IntPtr.Zero && hsz1 == TopicNameData)
                          || (TopicNameDV != IntPtr.Zero && hsz1 == TopicNameDV)
                          || (TopicNameFormula != IntPtr.Zero && hsz1 == TopicNameFormula)
                          || (TopicNameHour != IntPtr.Zero && hsz1 == TopicNameHour)
                          || (TopicNameMonth != IntPtr.Zero && hsz1 == TopicNameMonth))
                          && uFmt == Ddeml.CF_TEXT)
                            return new IntPtr(1); // TRUE
                        break;

                    // Request and advise request share one handler. The System topic is not among
                    // the topics accepted here.
                    case Ddeml.DataTypes_XTYP_REQUEST: // new-style DDE - return one-off response
                    case Ddeml.DataTypes_XTYP_ADVREQ:  // old-style DDE - single response which automatically sets up an advise loop
                        if ((TopicNameData != IntPtr.Zero && hsz1 == TopicNameData)
                         || (TopicNameDV != IntPtr.Zero && hsz1 == TopicNameDV)
                         || (TopicNameFormula != IntPtr.Zero && hsz1 == TopicNameFormula)
                         || (TopicNameHour != IntPtr.Zero && hsz1 == TopicNameHour)
                         || (TopicNameMonth != IntPtr.Zero && hsz1 == TopicNameMonth) )
                        {
                            // Any format other than CF_TEXT breaks out and returns zero.
                            if (uFmt == Ddeml.CF_TEXT)
                            {
                                bool bAdjustDayStart = false;
                                bool bAdjustRangeStart = false;
                                bool bAdjustRangeEnd = false;
                                string strDataFileName = "";
                                string strDataFacility = "";
                                string strDataFormula = "";
                                string strDataItem = "";
                                string strDataSubItem = "";
                                string strDataDate = "";
                                string strDataTime = "";
                                int iPtr1 = -1;
                                int iPtr2 = -1;

                                // hsz2 holds the item name. DdeQueryString copies at most 200
                                // characters including the terminator, so a longer item name
                                // arrives cut short.
                                StringBuilder strBuffer = new StringBuilder(255);
                                Ddeml.DdeQueryString(idInst, hsz2, strBuffer, 200, Ddeml.CP_WINANSI);
                                // DV items have the form "file.viewname[.date[ time]]". The view
                                // name is taken from the part after the first dot, with anything
                                // after its own dot cut off.
                                if ((TopicNameDV != IntPtr.Zero) && hsz1 == TopicNameDV)
                                {
                                    string strDataView = strBuffer.ToString();
                                    iPtr1 = strDataView.IndexOf(".");
                                    // With no dot, or nothing after the dot, the request is
                                    // refused with a zero handle.
                                    if (iPtr1 < 0 || strDataView.Length <= iPtr1 + 1)
                                        return IntPtr.Zero;
                                    strDataFileName = strDataView.Substring(0, iPtr1);
                                    // Both strDataItem and strDataSubItem get the whole remainder.
                                    // The shared date/time parsing below then reads the date from
                                    // what follows the next dot.
                                    strDataFacility = strDataView.Substring(iPtr1 + 1);
                                    strDataItem = strDataFacility;
                                    strDataSubItem = strDataFacility;

                                    iPtr1 = strDataFacility.IndexOf(".");    // strip trailing date/time from the data view name
                                    if (iPtr1 >= 0)
                                        strDataFacility = strDataFacility.Substring(0, iPtr1);
                                }
                                else
                                {
                                    // FORMULA items have the form "file.formula...".
                                    // strDataFormula keeps the whole text after the first dot, and
                                    // strDataItem is taken from what follows the formula's own
                                    // first dot.
                                    if (TopicNameFormula != IntPtr.Zero && hsz1 == TopicNameFormula)
                                    {
                                        string strFormula = strBuffer.ToString();
                                        iPtr1 = strFormula.IndexOf(".");
                                        if (iPtr1 < 0 || strFormula.Length <= iPtr1 + 1)
                                            return IntPtr.Zero;
                                        strDataFileName = strFormula.Substring(0, iPtr1);
                                        strDataFormula = strFormula.Substring(iPtr1 + 1);
                                        // A formula without a dot, or ending in its first dot,
                                        // leaves strDataItem empty. The request is then refused at
                                        // the empty-item check below.
                                        iPtr1 = strDataFormula.IndexOf(".");
                                        if (iPtr1 >= 0 && strDataFormula.Length > iPtr1 + 1) // formula can contain trailing qualifiers!
                                            strDataItem = strDataFormula.Substring(iPtr1 + 1);

                                        // When an opening parenthesis comes before the first dot,
                                        // the item is re-read from after the index that
                                        // FindClosingParenthesis returns. Only a returned index
                                        // greater than the parenthesis position is used.
                                        iPtr2 = strDataFormula.IndexOf("(");
                                        if (iPtr2 >= 0 && iPtr2 < iPtr1)
                                        {
                                            iPtr1 = dataFormula.FindClosingParenthesis(strDataFormula, iPtr2);
                                            if (iPtr1 > iPtr2)
                                                strDataItem = strDataFormula.Substring(iPtr1 + 1);
                                        }
                                    }
                                    else
                                    {
                                        // DATA, HOUR and MONTH items have the form
                                        // "file.item.sub[.date[ time]]". For example, "F.I.S.D T"
                                        // gives file "F" and the remainder "I.S.D T".
                                        string strRealTimeData = strBuffer.ToString();
                                        iPtr1 = strRealTimeData.IndexOf(".");
                                        if (iPtr1 < 0 || strRealTimeData.Length <= iPtr1 + 1)
                                            return IntPtr.Zero;
                                        strDataFileName = strRealTimeData.Substring(0, iPtr1);
                                        strDataItem = strRealTimeData.Substring(iPtr1 + 1);
                                    }

                                    // The remainder must hold another dot. "I.S.D T" splits into
                                    // item "I" and sub-item "S.D T"; "I" or "I." alone is refused.
                                    if (string.IsNullOrEmpty(strDataItem))
                                    {
                                        return IntPtr.Zero;
                                    }
                                    iPtr1 = strDataItem.IndexOf(".");
                                    if (iPtr1 < 0 || strDataItem.Length <= iPtr1 + 1)
                                    {
                                        return IntPtr.Zero;
                                    }
                                    strDataSubItem = strDataItem.Substring(iPtr1 + 1);
                                    strDataItem = strDataItem.Substring(0, iPtr1);
                                }

                                // the date/time is optional after the next dot
                                iPtr2 = strDataSubItem.IndexOf(".");
                                // The sub-item is cut at its next dot and the rest becomes the
                                // date text. "S.D T" gives sub-item "S" and date "D T".
                                if (iPtr2 >= 0)
                                {
                                    if (strDataSubItem.Length > iPtr2 + 1)
                                        strDataDate = strDataSubItem.Substring(iPtr2 + 1);
                                    strDataSubItem = strDataSubItem.Substring(0, iPtr2);
                                }
                                // With no date, today is used. A leading '<' on the date sets
                                // bAdjustDayStart, which steps back a day, or a month for MONTH,
                                // once the topic is known.
                                if (string.IsNullOrEmpty(strDataDate))
                                    strDataDate = DateTimeEx.ToYYYYMMDDHHMM(DateTime.Today);
                                else if (strDataDate.StartsWith("<"))
                                {
                                    bAdjustDayStart = true;
                                    strDataDate = strDataDate.Substring(1);
                                }
                                // The text after the first space is the time. "D T" gives date "D"
                                // and time "T".
                                iPtr1 = strDataDate.IndexOf(" ");
                                if (iPtr1 >= 0)
                                {
                                    if (strDataDate.Length > iPtr1 + 1)
                                        strDataTime = strDataDate.Substring(iPtr1 + 1);
                                    strDataDate = strDataDate.Substring(0, iPtr1);
                                }
                                // Leading '<' and '#' marks are removed from the time in any order
                                // and number. '<' sets range start and '#' sets range end, so
                                // "<#08:20" leaves "08:20" with both flags set.
                                while (StringEx.StartsWithAny(strDataTime, "<#".ToCharArray()))
                                {
                                    if (strDataTime[0] == '<')
                                    {
                                        bAdjustRangeStart = true;
                                        strDataTime = strDataTime.Substring(1);
                                    }
                                    else if (strDataTime[0] == '#')
                                    {
                                        bAdjustRangeEnd = true;
                                        strDataTime = strDataTime.Substring(1);
                                    }
                                }
                                // No time becomes "00:00". Below, that value stands for the
                                // current time of day and not for midnight.
                                if (string.IsNullOrEmpty(strDataTime))
                                    strDataTime = "00:00";

                                // ************ FINALLY - DO SOMETHING WITH THE DATA AND TIME **************
                                bool validData = true;
                                // Only DATA, HOUR and MONTH check the file/item/sub-item triple
                                // through dataLP.IsValidLP. FORMULA and DV skip the check, and a
                                // failed check ends in the zero return.
                                if ((TopicNameData != IntPtr.Zero && hsz1 == TopicNameData) // if valid data topic LP must be valid
                                 || (TopicNameHour != IntPtr.Zero && hsz1 == TopicNameHour)
                                 || (TopicNameMonth != IntPtr.Zero && hsz1 == TopicNameMonth))
                                    validData = dataLP.IsValidLP(strDataFileName, strDataItem, strDataSubItem);

                                if (validData)
                                {
                                    // A date that cannot be parsed comes back as DateTime.MinValue
                                    // and is replaced by today.
                                    DateTime myPrimaryDate = StringEx.ToDateTime(strDataDate, false);
                                    if (myPrimaryDate.Equals(DateTime.MinValue))
                                        myPrimaryDate = DateTime.Today;
                                    // An explicit "00:00" and a missing time both add the "Now"
                                    // span instead of midnight. Any other time text is converted
                                    // and added to the date.
                                    myPrimaryDate = myPrimaryDate.Add(strDataTime.Equals("00:00") ? StringEx.ToTimeSpan("Now", false) : StringEx.ToTimeSpan(strDataTime, false));

                                    // Range start moves the time back one hour, so 08:20 becomes
                                    // 07:20.
                                    if (bAdjustRangeStart)
                                        myPrimaryDate = myPrimaryDate.AddHours(-1);
                                    // Range end rounds up to the next whole hour only when minutes
                                    // are present. 08:20 becomes 09:00, 08:00 stays as it is, and
                                    // 23:30 becomes midnight of the next day, because the hour is
                                    // added before the date is taken.
                                    if (bAdjustRangeEnd) // if a time field with a minute component
                                    {
                                        if (myPrimaryDate.Minute > 0)
                                        {
                                            myPrimaryDate = myPrimaryDate.AddHours(1).Date + StringEx.ToTimeSpan((myPrimaryDate.AddHours(1).Hour).ToString("D2") + ":00", false);
                                        }
                                    }

                                    // DATA returns one value at the computed moment. A day-start
                                    // adjustment is applied after the hour adjustments.
                                    if (TopicNameData != IntPtr.Zero && hsz1 == TopicNameData)
                                    {
                                        if (bAdjustDayStart)
                                            myPrimaryDate = myPrimaryDate.AddDays(-1);
                                        // Blank results are sent as _ddeNA. The text is encoded
                                        // with the system default code page and has no NUL added.
                                        TypedData myData = dataData.GetSingleValue(strDataFileName, strDataItem, strDataSubItem, myPrimaryDate, null);
                                        string Value = myData.IsBlank() ? _ddeNA : myData.ToStringFull();
                                        byte[] theData = Encoding.Default.GetBytes(Value);
                                        return Ddeml.DdeCreateDataHandle(idInst, theData, theData.Length, 0, hsz2, uFmt, 0);
                                    }
                                    else if (TopicNameMonth != IntPtr.Zero && hsz1 == TopicNameMonth)
                                    {
                                        // MONTH goes back one month for '<' and then starts at the
                                        // first of that month. The range ends before the first of
                                        // the next month, so it covers exactly one calendar month
                                        // of daily values.
                                        if (bAdjustDayStart)
                                            myPrimaryDate = myPrimaryDate.AddMonths(-1);
                                        myPrimaryDate = DateTimeEx.FirstOfMonth(myPrimaryDate);
                                        dataFormula.Context myContext = new dataFormula.Context(strDataFileName, strDataItem, strDataSubItem, myPrimaryDate, TypedData.GenericMethod.Default);
                                        myContext.PriorTo = DateTimeEx.FirstOfMonth(myPrimaryDate.AddMonths(1));
                                        TypedDataArray myDataArray = new TypedDataArray(dataData.Range.Daily, myContext, true, false);
                                        string Value = "";
                                        // One line per daily value, each ending in CRLF, including
                                        // the last. A blank day shows _ddeNA.
                                        foreach (TypedData myData in myDataArray)
                                        {
                                            Value += (myData.IsBlank() ? _ddeNA : myData.ToStringFull()) + "\r\n";
                                        }
                                        byte[] theData = Encoding.Default.GetBytes(Value);
                                        return Ddeml.DdeCreateDataHandle(idInst, theData, theData.Length, 0, hsz2, uFmt, 0);
                                    }
                                    else if (TopicNameHour != IntPtr.Zero && hsz1 == TopicNameHour)
                                    {
                                        // HOUR covers one day of hourly values. It starts one
                                        // millisecond after midnight of the chosen day, shifted
                                        // back a day for '<', and ends before the next midnight.
                                        if (bAdjustDayStart)
                                            myPrimaryDate = myPrimaryDate.AddDays(-1);
                                        myPrimaryDate = new DateTime(myPrimaryDate.Year, myPrimaryDate.Month, myPrimaryDate.Day, 0, 0, 0, 1);
                                        dataFormula.Context myContext = new dataFormula.Context(strDataFileName, strDataItem, strDataSubItem, myPrimaryDate, TypedData.GenericMethod.Default);
                                        myContext.PriorTo = myPrimaryDate.AddDays(1);
                                        TypedDataArray myDataArray = new TypedDataArray(dataData.Range.Hourly, myContext, true, false);
                                        string Value = "";
                                        foreach (TypedData myData in myDataArray)
                                        {
                                            Value += (myData.IsBlank() ? _ddeNA : myData.ToStringFull()) + "\r\n";
                                        }
                                        byte[] theData = Encoding.Default.GetBytes(Value);
                                        return Ddeml.DdeCreateDataHandle(idInst, theData, theData.Length, 0, hsz2, uFmt, 0);
                                    }
                                    else if (TopicNameFormula != IntPtr.Zero && hsz1 == TopicNameFormula)
                                    {
                                        // A FORMULA item of the form POKE(value), with "POKE(" in
                                        // any case, writes instead of reading. It runs before the
                                        // day-start adjustment, so it writes at the unadjusted
                                        // moment.
                                        byte[] theData;
                                        // POKE(value) writes the value and returns 1 on success, 0 otherwise
                                        if (strDataFormula.StartsWith("POKE(", StringComparison.OrdinalIgnoreCase) && strDataFormula.EndsWith(")"))
                                        {
                                            // The code drops the five characters of "POKE(" and
                                            // the closing parenthesis. "POKE(12)" has length 8,
                                            // giving Substring(5, 2) = "12".
                                            strDataFormula = strDataFormula.Substring(5, strDataFormula.Length - 6);
                                            string sResultCode = "0";
                                            if (!string.IsNullOrEmpty(strDataFormula))
                                            {
                                                TypedData myData = new TypedData(strDataFormula);
                                                // The reply is "1" only when dataData.UpdateItem
                                                // reports success. An empty value or a failed write
                                                // replies "0".
                                                if (dataData.UpdateItem(strDataFileName, strDataItem, strDataSubItem, myPrimaryDate, myData))
                                                    sResultCode = "1";
                                            }
                                            theData = Encoding.Default.GetBytes(sResultCode);
                                            return Ddeml.DdeCreateDataHandle(idInst, theData, theData.Length, 0, hsz2, uFmt, 0);
                                        }

                                        // Other formulas step back a day for '<' and are evaluated
                                        // as FORMULA(strDataFormula) in the context of file, item,
                                        // sub-item and date.
                                        if (bAdjustDayStart)
                                            myPrimaryDate = myPrimaryDate.AddDays(-1);

                                        dataFormula.Context myContext = new dataFormula.Context(strDataFileName, strDataItem, strDataSubItem, myPrimaryDate, TypedData.GenericMethod.Default);
                                        TypedData myResult = dataFormula.GetValue($"FORMULA({strDataFormula})", myContext, true, false);
                                        string Value = myResult.IsBlank() ? _ddeNA : myResult.ToStringFull();
                                        theData = Encoding.Default.GetBytes(Value);
                                        return Ddeml.DdeCreateDataHandle(idInst, theData, theData.Length, 0, hsz2, uFmt, 0);
                                    }
                                    else if (TopicNameDV != IntPtr.Zero && hsz1 == TopicNameDV)
                                    {
                                        // DV starts from _ddeNA, which is kept unless the view
                                        // loads and its export gives non-empty text.
                                        string Value = _ddeNA;
                                        // For '<' the date moves back one day and then one month.
                                        if (bAdjustDayStart)
                                        {
                                            myPrimaryDate = myPrimaryDate.AddDays(-1);
                                            myPrimaryDate = myPrimaryDate.AddMonths(-1);
                                        }
                                        // The grid is created for this one request and disposed
                                        // when the using block ends.
                                        using (ZendeLiaDataGrid dataGrid = new ZendeLiaDataGrid(false))
                                        {
                                            dataGrid.DataViewName = strDataFacility;
                                            dataGrid.StartDate = DateTimeEx.ToYYYYMMDDHHMM(myPrimaryDate);
                                            if (dataGrid.LoadDataView(true))
                                            {
                                                // The whole loaded view is exported as text and sent
                                                // as one CF_TEXT reply.
                                                string dvString = dataGrid.ExportAsText(null, false, false, false, true, false, false);
                                                if (!string.IsNullOrEmpty(dvString))
                                                    Value = dvString;
                                            }
                                        }
                                        byte[] theData = Encoding.Default.GetBytes(Value);
                                        return Ddeml.DdeCreateDataHandle(idInst, theData, theData.Length, 0, hsz2, uFmt, 0);
                                    }
                                    else if (TopicSystem != IntPtr.Zero && hsz1 == TopicSystem && uFmt == Ddeml.CF_TEXT)
                                    {
                                        IntPtr pStr = Ddeml.DdeCreateStringHandle(idInst, "SysItems", (int)Ddeml.CPWIN1252);
                                        if (pStr != IntPtr.Zero)
                                        {
                                            if (hsz2 == pStr)
                                            {
                                                Ddeml.DdeFreeStringHandle(idInst, pStr);

                                                string strRspStr = "SysItems\tTopics\tFormats\tStatus\tVersion";
                                                byte[] strOut = Encoding.Default.GetBytes(strRspStr);
                                                return Ddeml.DdeCreateDataHandle(idInst, strOut, strOut.Length, 0, hsz2, uFmt, 0);
                                            }

                                            Ddeml.DdeFreeStringHandle(idInst, pStr);
                                        }

                                        pStr = Ddeml.DdeCreateStringHandle(idInst, "Topics", (int)Ddeml.CPWIN1252);
                                        if (pStr != IntPtr.Zero)
                                        {
                                            if (hsz2 == pStr)
                                            {
                                                Ddeml.DdeFreeStringHandle(idInst, pStr);
                                                string strRspStr = "DATA\tMONTH\tHOUR\tFORMULA\tDV\t" + "System";
                                                byte[] strOut = Encoding.Default.GetBytes(strRspStr);
                                                return Ddeml.DdeCreateDataHandle(idInst, strOut, strOut.Length, 0, hsz2, uFmt, 0);
                                            }

                                            Ddeml.DdeFreeStringHandle(idInst, pStr);
                                        }

                                        pStr = Ddeml.DdeCreateStringHandle(idInst, "Formats", (int)Ddeml.CPWIN1252);
                                        if (pStr != IntPtr.Zero)
                                        {
                                            if (hsz2 == pStr)
                                            {
                                                Ddeml.DdeFreeStringHandle(idInst, pStr);
                                                byte[] strOut = Encoding.Default.GetBytes("Text"); 
                                                return Ddeml.DdeCreateDataHandle(idInst, strOut, strOut.Length, 0, hsz2, uFmt, 0);
                                            }

                                            Ddeml.DdeFreeStringHandle(idInst, pStr);
                                        }

                                        pStr = Ddeml.DdeCreateStringHandle(idInst, "Status", (int)Ddeml.CPWIN1252);
                                        if (pStr != IntPtr.Zero)
                                        {
                                            if (hsz2 == pStr)
                                            {
                                                Ddeml.DdeFreeStringHandle(idInst, pStr);
                                                byte[] strOut = Encoding.Default.GetBytes("Ready");
                                                return Ddeml.DdeCreateDataHandle(idInst, strOut, strOut.Length, 0, hsz2, uFmt, 0);
                                            }

                                            Ddeml.DdeFreeStringHandle(idInst, pStr);
                                        }

                                        pStr = Ddeml.DdeCreateStringHandle(idInst, "Version", (int)Ddeml.CPWIN1252);
                                        if (pStr != IntPtr.Zero)
                                        {
                                            if (hsz2 == pStr)
                                            {
                                                Ddeml.DdeFreeStringHandle(idInst, pStr);
                                                string strDDEversion = dataFacilityEx.ToStringAppName(ZendeLiaLicense.AppSplit(false));

                                                string strRspStr = string.Format("Operator10® {0} DDE Server", strDDEversion);
                                                strRspStr += "\t";
                                                Version myVersion = new Version(Application.ProductVersion);
                                                strRspStr += string.Format("{0}.{1:D2}", myVersion.Major, myVersion.Minor);
                                                byte[] strOut = Encoding.Default.GetBytes(strRspStr);
                                                return Ddeml.DdeCreateDataHandle(idInst, strOut, strOut.Length, 0, hsz2, uFmt, 0);
                                            }

                                            Ddeml.DdeFreeStringHandle(idInst, pStr);
                                        }
                                    }
                                }
                            }
                        }
                        break;

                    // Stopping an advise loop needs no clean-up because the server keeps no record
                    // of advise loops, so it is simply acknowledged.
                    case Ddeml.DataTypes_XTYP_ADVSTOP: // do nothing
                        return new IntPtr(1); // we don't actually have to poll old-style
                } // switch
            } // if idInst > 0
            // Refusal value for unknown types, topics other than those accepted, other formats,
            // unparsable items and callbacks arriving when idInst is zero.
            return IntPtr.Zero;
        } // DdeServerCallback

        /// <summary>
        /// Appends the last DDEML error to retval as a two-digit index counted from DMLERR_FIRST
        /// plus one, and returns that index. For example, error DMLERR_FIRST + 9 appends " 10" and
        /// returns 10.
        /// </summary>
        private int MakeDDEMLError(ref string retval)
        {
            int LastError = 0;
            // Without an instance the message is left as it is and 0 is returned.
            if (idInst > 0)
            {
                // Reading the error also clears it, so a second call right away sees no error.
                LastError = Ddeml.DdeGetLastError(idInst);
                // offset by 16384 = DMLERR_FIRST to give number in list of low-level error msgs

                LastError -= Ddeml.DMLERR_FIRST;
                // The plus one makes DMLERR_FIRST itself index 1 instead of 0.
                LastError++; // add one for offset

                // An index of 100 or more replaces the whole message with " ??", so the original
                // text is lost.
                if (LastError < 100) // number of low-level error messages - if more then there is something wrong
                    retval = retval + " " + LastError.ToString("D2");
                else
                    retval = " ??";
            } // if idInst > 0
            // The caller can branch on this index, as SendRequest does when it chooses the retry
            // path.
            return LastError;
        }
    } // class dde
}
