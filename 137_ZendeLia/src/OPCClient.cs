/*
 * Wraps an OPC Data Access server reached over COM so that a single static call can read one tag,
 * write one tag or list every item ID. Each static call creates an OPCServer, which activates the
 * server by ProgID on the given node. It then adds a temporary group, adds the item to that group,
 * does a synchronous read or write through it, and removes the group before the using block
 * releases the COM object. OPCItem carries the OPCITEMDEF sent to AddItems together with the
 * server handle, value, timestamp and quality that the add and read steps fill in.
 */
using System;
using System.Collections;
using OpcRcw.Comn;
using OpcRcw.Da;
using System.Runtime.InteropServices;

namespace ZendeLia
{
    public sealed class OPCServer : IDisposable
    {
        /// <summary>
        /// Null when activation failed; addGroup and removeGroup call through it, so callers check
        /// Attached before using them.
        /// </summary>
        private OpcRcw.Da.IOPCServer OpcServer = null;
        public bool Attached
        {
            get { return OpcServer != null; }
        }

        /// <summary>
        /// Never throws: a failure to resolve or create the server, or a created object that is not
        /// an IOPCServer, is written to the console and leaves the instance unattached.
        /// </summary>
        public OPCServer(string node, string server)
        {
            try
            {
                // The final true makes GetTypeFromProgID throw for an unknown ProgID, so the
                // failure lands in the catch and leaves OpcServer null.
                // Where COM can't activate (Mono), a ProgID that names a .NET class ("Namespace.Class, Assembly") is created directly.
                Type serverType = Type.GetType(server, false) ?? Type.GetTypeFromProgID(server, Sql.StandardizedServerName(node), true);
                object serverObject = Activator.CreateInstance(serverType);
                OpcServer = (OpcRcw.Da.IOPCServer)serverObject;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        public void Dispose()
        {
            // Only a runtime-callable wrapper is released; an object created from a .NET type name
            // is left to the garbage collector.
            if (OpcServer != null && Marshal.IsComObject(OpcServer))
            {
                Marshal.ReleaseComObject(OpcServer);
            }
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Connects to the OPC server, reads the value of one tag, and disconnects
        /// </summary>
        /// <returns>the tag value, or blank when it cannot be read</returns>
        public static TypedData GetValue(string Node, string Server, string TagName, out object ItemValue, out string ErrorMsg)
        {
            // The outputs start empty and the result starts as Blank, so each of these returns
            // Blank with an empty ErrorMsg: a missing server or tag, an unattached or non-running
            // server, or a failed group or item add. Only a failed read or a thrown exception sets
            // ErrorMsg.
            ItemValue = null;
            ErrorMsg = "";
            TypedData value = TypedData.Blank;

            if (!string.IsNullOrEmpty(Server) && !string.IsNullOrEmpty(TagName))
            {
                try
                {
                    using (OPCServer ser = new OPCServer(Node, Server))
                    {
                        if (ser.Attached)
                        {
                            IntPtr pSvrStatus = IntPtr.Zero;

                            ser.OpcServer.GetStatus(out pSvrStatus);
                            // GetStatus hands back a pointer to an OPCSERVERSTATUS block; only
                            // dwServerState is used, and any state other than running skips the
                            // read entirely.
                            OPCSERVERSTATUS status = (OPCSERVERSTATUS)Marshal.PtrToStructure(pSvrStatus, typeof(OPCSERVERSTATUS));

                            if (status.dwServerState == OPCSERVERSTATE.OPC_STATUS_RUNNING)
                            {
                                Int32 GroupID;
                                object Group;
                                // The group exists only for this call and is removed at the end of
                                // this branch.
                                if (ser.addGroup(out GroupID, out Group))
                                {
                                    OPCItem item = ser.addItem(TagName, GroupID, Group);

                                    if (item != null)
                                    {
                                        if (ser.readValue(item, Group))
                                        {
                                            // The top two quality bits (0xC0) are the OPC
                                            // Bad/Uncertain/Good field, and zero means Bad, so the
                                            // read value is discarded. For example, quality 0x00
                                            // returns Blank, while 0x40 (Uncertain) and 0xC0
                                            // (Good) carry on.
                                            if ((item.ItemQuality & 0xC0) == 0)
                                            {
                                                return TypedData.Blank;
                                            }
                                            ItemValue = item.ItemValue;
                                            string valueS = item.ItemValue.ToString();
                                            // The source holds only the item's timestamp,
                                            // converted from the UTC file time read by readValue
                                            // to local time.
                                            TypedData.DataSource src = new TypedData.DataSource(null, null, null, item.ItemTime.ToLocalTime().ToDateTimeHourly());
                                            value = new TypedData(valueS).WithSource(src);
                                            // The low two quality bits are OPC limit flags, and
                                            // they only qualify values that parsed as plain data.
                                            // Quality 0xC1 (low limited) gives LessThan and 0xC2
                                            // (high limited) gives GreaterThan. 0xC3 (constant)
                                            // also gives LessThan, because the 0x01 test comes
                                            // first.
                                            if (value.Type == TypedData.DataType.Data)
                                            {
                                                if ((item.ItemQuality & 0x01) == 0x01)
                                                {
                                                    value = new TypedData(value.Value, TypedData.DataType.LessThan).WithSource(value.Source);
                                                }
                                                else if ((item.ItemQuality & 0x02) == 0x02)
                                                {
                                                    value = new TypedData(value.Value, TypedData.DataType.GreaterThan).WithSource(value.Source);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            string errorMsg = "";
                                            ser.OpcServer.GetErrorString(0, 0, out errorMsg);
                                            ErrorMsg = "Failed to retrieve value.";
                                        }
                                    }
                                    // Also runs after a failed item add or read, so the group is
                                    // removed before the connection is released.
                                    ser.removeGroup(GroupID);
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    ErrorMsg = e.Message;
                }
            }

            return value;
        }

        /// <summary>
        /// Returns true only when the server attached, the group and item were added, and the write
        /// reported no error for the item. Unlike GetValue, it neither checks the server state nor
        /// catches exceptions itself, and it passes TagName to AddItems without checking it.
        /// </summary>
        public static bool SetValue(string Node, string Server, string TagName, TypedData td)
        {
            bool result = false;

            using (OPCServer ser = new OPCServer(Node, Server))
            {
                Int32 GroupID;
                object Group;
                if (ser.Attached && ser.addGroup(out GroupID, out Group))
                {
                    OPCItem item = ser.addItem(TagName, GroupID, Group);
                    if (item != null)
                    {
                        // The value is written as text, matching the VT_BSTR type that addItem
                        // requests. Data, LessThan and NonDetect send the full numeric text
                        // without a qualifier, AlphaCode sends TypedData's own string form, and
                        // every other type sends the text of a blank value.
                        switch (td.Type)
                        {
                            case TypedData.DataType.Data:
                            case TypedData.DataType.LessThan:
                            case TypedData.DataType.NonDetect:
                                item.ItemValue = td.Value.ToStringFull();
                                break;
                            case TypedData.DataType.AlphaCode:
                                item.ItemValue = td.ToString();
                                break;
                            default:
                                item.ItemValue = TypedData.Blank.Value.ToStringFull();
                                break;
                        }
                        result = ser.writeValue(item, Group);
                    }
                    ser.removeGroup(GroupID);
                }
            }
            return result;
        }

        /// <summary>
        /// Connects to the OPC server, lists all item IDs, and disconnects
        /// </summary>
        /// <returns>list of tag names</returns>
        public static ArrayList GetTagsList(string Node, string Server)
        {
            // Stays empty when the server cannot be attached or returns no enumerator; after an
            // enumeration error, the tags gathered so far are still returned.
            ArrayList result = new ArrayList();

            using (OPCServer ser = new OPCServer(Node, Server))
            {
                if (ser.Attached)
                {
                    IEnumString ms_enumString;

                    ((OpcRcw.Da.IOPCBrowseServerAddressSpace)ser.OpcServer).BrowseOPCItemIDs(OpcRcw.Da.OPCBROWSETYPE.OPC_FLAT, "", (short)(VarEnum.VT_EMPTY), 0, out ms_enumString);
                    // The browse asks for a flat list of all item IDs: an empty filter, VT_EMPTY
                    // for any data type and 0 for any access rights.
                    if (ms_enumString != null)
                    {
                        // Starts the enumeration from the first ID.
                        ms_enumString.Reset();
                        while (true)
                        {
                            // Room for 100 string pointers per RemoteNext call; the loop ends when
                            // a call returns none or fails.
                            IntPtr pBrowseElememt = Marshal.AllocCoTaskMem(IntPtr.Size * 100);
                            try
                            {
                                Int32 fetch;
                                ms_enumString.RemoteNext(100, pBrowseElememt, out fetch);
                                if (fetch <= 0)
                                {
                                    break;
                                }
                                else
                                {
                                    for (int i = 0; i < fetch; i++)
                                    {
                                        IntPtr pString = System.Runtime.InteropServices.Marshal.ReadIntPtr(pBrowseElememt, i * IntPtr.Size);

                                        if (pString != System.IntPtr.Zero)
                                        {
                                            string val = System.Runtime.InteropServices.Marshal.PtrToStringUni(pString);
                                            if (val != null && val != "")
                                            {
                                                result.Add(val);
                                            }
                                            // Each string was allocated by the server with the COM
                                            // task allocator and is freed once it has been copied
                                            // into a managed string.
                                            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(pString);
                                        }
                                    }
                                }
                            }
                            catch (Exception err)
                            {
                                ErrorHandler.WriteError("Error in ZendeLiaOpcDde Interface:GetTagsList:\n" + err);
                                break;
                            }
                            finally
                            {
                                // The pointer array is allocated and freed on every pass,
                                // including the pass that ends the loop.
                                Marshal.FreeCoTaskMem(pBrowseElememt);
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Creates an active, unnamed group with a requested update rate of 10000 ms, client handle
        /// 0, no time bias or deadband and LCID 0, and asks for its IOPCItemMgt interface.
        /// readValue and writeValue later cast the same object to IOPCSyncIO. On any exception the
        /// outputs become -1 and null, and the method returns false; the revised rate is ignored.
        /// </summary>
        public bool addGroup(out Int32 hGroupID, out object hGroupObject)
        {
            Guid guidOPCItemMgmt = typeof(OpcRcw.Da.IOPCItemMgt).GUID;
            try
            {
                int revRate;
                OpcServer.AddGroup("",
                      1,
                      10000,
                      0,
                      (IntPtr)0,
                      (IntPtr)0,
                      0,
                      out hGroupID,
                      out revRate,
                      ref guidOPCItemMgmt,
                      out hGroupObject);
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                hGroupID = -1;
                hGroupObject = null;
                return false;
            }
        }

        /// <summary>
        /// The second argument forces removal even if references to the group remain; errors are
        /// swallowed because this call is only cleanup.
        /// </summary>
        public void removeGroup(Int32 hGroupID)
        {
            try
            {
                OpcServer.RemoveGroup(hGroupID, 1);
            }
            catch { }
        }

        /// <summary>
        /// Returns null on any failure, including a nonzero per-item error from AddItems, so
        /// callers test for null.
        /// </summary>
        public OPCItem addItem(string itemName, Int32 hGroupID, object hGroupObject)
        {
            IntPtr pErrors, pResults;
            try
            {
                OPCItem newItem = new OPCItem(itemName);
                // The item's client handle is set to the group's server handle.
                newItem.ClientId = hGroupID;
                // Requests the value as a string (VT_BSTR); after a successful add, Type holds the
                // server's canonical type instead.
                newItem.Type = VarEnum.VT_BSTR;
                ((OpcRcw.Da.IOPCItemMgt)hGroupObject).AddItems(1, new OpcRcw.Da.OPCITEMDEF[] { newItem.ItemDef }, out pResults, out pErrors);
                // pErrors points to one HRESULT per item; with a single item, only the first is
                // checked.
                if (Marshal.ReadInt32(pErrors) != 0)
                {
                    throw new Exception();
                }
                OpcRcw.Da.OPCITEMRESULT result = (OpcRcw.Da.OPCITEMRESULT)Marshal.PtrToStructure(pResults, typeof(OpcRcw.Da.OPCITEMRESULT));
                newItem.ServerId = result.hServer;
                newItem.AccessRight = result.dwAccessRights;
                newItem.Type = (VarEnum)result.vtCanonicalDataType;

                return newItem;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Reads from the device rather than the server cache, then fills in the item's time, value
        /// and quality. Any error, including a nonzero per-item HRESULT, returns false.
        /// </summary>
        public bool readValue(OPCItem item, object hGroupObject)
        {
            IntPtr p_Err;
            IntPtr pValues;
            try
            {
                ((OpcRcw.Da.IOPCSyncIO)hGroupObject).Read(OpcRcw.Da.OPCDATASOURCE.OPC_DS_DEVICE, 1, new int[] { item.ServerId }, out pValues, out p_Err);
                if (Marshal.ReadInt32(p_Err) != 0)
                {
                    throw new Exception();
                }
                long ft;
                // Reads ftTimeStamp, which follows the 4-byte hClient in OPCITEMSTATE (ToInt64: a
                // 64-bit process's pointers don't fit in 32 bits).
                ft = Marshal.ReadInt64(new IntPtr(pValues.ToInt64() + 4));
                item.ItemTime = DateTime.FromFileTimeUtc(ft);
                OpcRcw.Da.OPCITEMSTATE itemState = (OpcRcw.Da.OPCITEMSTATE)Marshal.PtrToStructure(pValues, typeof(OpcRcw.Da.OPCITEMSTATE));
                item.ItemValue = itemState.vDataValue;
                item.ItemQuality = itemState.wQuality;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Sends ItemValue synchronously to the item's server handle; true means the single
        /// per-item HRESULT was zero.
        /// </summary>
        public bool writeValue(OPCItem item, object hGroupObject)
        {
            IntPtr p_Err;
            try
            {
                ((OpcRcw.Da.IOPCSyncIO)hGroupObject).Write(1, new int[] { item.ServerId }, new object[] { item.ItemValue }, out p_Err);
                if (Marshal.ReadInt32(p_Err) != 0)
                {
                    throw new Exception();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Keeps the OPCITEMDEF passed to AddItems plus the results of the add and read steps. Because
    /// the definition is a struct, ItemDef returns a copy, while ClientId, Name, Type and active
    /// edit the stored one.
    /// </summary>
    public class OPCItem
    {
        private OpcRcw.Da.OPCITEMDEF itemDef;
        public Int32 ServerId;
        public Int32 AccessRight;
        public object ItemValue;
        public DateTime ItemTime;
        public Int16 ItemQuality;

        public OpcRcw.Da.OPCITEMDEF ItemDef
        {
            get
            {
                return itemDef;
            }
        }

        public Int32 ClientId
        {
            get
            {
                return itemDef.hClient;
            }
            set
            {
                itemDef.hClient = value;
            }
        }

        public string Name
        {
            get
            {
                return itemDef.szItemID;
            }
            set
            {
                itemDef.szItemID = value;
            }
        }
        public VarEnum Type
        {
            get
            {
                return (VarEnum)(int)itemDef.vtRequestedDataType;
            }
            set
            {
                itemDef.vtRequestedDataType = (short)value;
            }
        }
        public Int32 active
        {
            get
            {
                return itemDef.bActive;
            }
            set
            {
                itemDef.bActive = value;
            }
        }

        /// <summary>
        /// Every constructor yields an active item with no access path or blob and client handle 0.
        /// They differ only in item ID and requested type, where 0 (VT_EMPTY) lets the server use
        /// its canonical type.
        /// </summary>
        public OPCItem()
        {
            itemDef.szAccessPath = string.Empty;
            itemDef.szItemID = string.Empty;
            itemDef.bActive = 1;
            itemDef.hClient = 0;
            itemDef.dwBlobSize = 0;
            itemDef.pBlob = IntPtr.Zero;
            itemDef.vtRequestedDataType = 0;
        }
        public OPCItem(string name)
        {
            itemDef.szAccessPath = string.Empty;
            itemDef.szItemID = name;
            itemDef.bActive = 1;
            itemDef.hClient = 0;
            itemDef.dwBlobSize = 0;
            itemDef.pBlob = IntPtr.Zero;
            itemDef.vtRequestedDataType = 0;
        }

        public OPCItem(string name, short type)
        {
            itemDef.szAccessPath = string.Empty;
            itemDef.szItemID = name;
            itemDef.bActive = 1;
            itemDef.hClient = 0;
            itemDef.dwBlobSize = 0;
            itemDef.pBlob = IntPtr.Zero;
            itemDef.vtRequestedDataType = type;
        }
    }
}
