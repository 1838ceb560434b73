/*
 * Reaches into an object's private event storage through reflection to fire or inspect handlers.
 * It also offers loose comparison, copying through ICloneable, and conversion of values into
 * database parameter types. HasEventHandler relies on GetDelegate, which reads the handler that a
 * static key field indexes in a Component's internal EventHandlerList. The two conversion methods
 * follow the same steps: they take the type code from ZendeLiaTypeMap, then unwrap typed values
 * and replace blank or default dates with DBNull or TypedData's blank value.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace ZendeLia
{
    public static class ObjectEx
    {
        /// <summary>
        /// Reads the private instance field named delegateName, the backing delegate of a
        /// field-like event, from the object's runtime type and calls each subscriber in order.
        /// Returns false if the field is missing, is not a delegate, or any handler throws;
        /// handlers before the one that failed have already run.
        /// </summary>
        public static bool RaiseEvent(this object theObject, string delegateName, params object[] eventParameters)
        {
            try
            {
                //  Get field info (i.e. eventhandler).
                MulticastDelegate multicast = (MulticastDelegate)theObject.GetType().GetField(delegateName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(theObject);

                //  Invoke delegate(s).
                if (multicast != null)
                {
                    foreach (Delegate del in multicast.GetInvocationList())
                    {
                        // The call goes through reflection, so eventParameters must match each
                        // handler's parameter list. A handler's exception arrives wrapped in
                        // TargetInvocationException and ends in the catch below.
                        del.Method.Invoke(del.Target, eventParameters);
                    }
                }
                // Also true when the event has no subscribers and the field is null.
                return true;
            }
            catch { }

            return false;
        }

        /// <summary>
        /// Applies to events kept in a Component's EventHandlerList. eventName must be the name of
        /// the static key field, not the event's public name.
        /// </summary>
        public static bool HasEventHandler(this Component theObject, string eventName)
        {
            try
            {
                MulticastDelegate multicast = (MulticastDelegate)GetDelegate(theObject, eventName);
                if (multicast != null)
                    if (multicast.GetInvocationList().Length > 0)
                        return true;
            }
            catch { }

            return false;
        }

        /// <summary>
        /// Follows the way Component stores events. A static key object on the issuer's type
        /// indexes the private "events" list, and Find returns an entry whose "handler" field holds
        /// the combined delegate. Any missing member or reflection failure gives null.
        /// </summary>
        private static object GetDelegate(Component issuer, string keyName)
        {
            try
            {
                if (issuer != null && !String.IsNullOrEmpty(keyName))
                {
                    // The field is static, so GetValue ignores the issuer argument.
                    object key = issuer.GetType().GetField(keyName, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy).GetValue(issuer);
                    if (key != null)
                    {
                        // The list is a member of Component itself, so it is read through
                        // typeof(Component) whatever subclass the issuer is.
                        object list = typeof(Component).GetField("events", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(issuer);
                        if (list != null)
                        {
                            object entry = typeof(EventHandlerList).GetMethod("Find", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { key });
                            if (entry != null)
                                return entry.GetType().GetField("handler", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(entry);
                        }
                    }
                }
            }
            catch { }

            return null;
        }

        /// <summary>
        /// Similar means equal by object.Equals, or, when both are non-null, having the same
        /// ToString text ignoring case. So 5 and "5" are similar, as are "ABC" and "abc". Two nulls
        /// are similar; null and a value are not.
        /// </summary>
        public static bool IsSimilarTo(this object theObject, object Object)
        {
            bool bSimilar = object.Equals(theObject, Object);
            if (!bSimilar && theObject != null && Object != null)
                bSimilar = (theObject.ToString().Equals(Object.ToString(), StringComparison.OrdinalIgnoreCase));

            return bSimilar;
        }

        /// <summary>
        /// Only ICloneable objects are copied; any other object comes back as the same instance, so
        /// changes to it are shared.
        /// </summary>
        public static object ZendeLiaClone(this object theObject)
        {
            if (theObject is System.ICloneable)
                return ((System.ICloneable)theObject).Clone();

            return theObject;
        }

        /// <summary>
        /// Returns the SqlDbType mapped from the runtime type and sets Value to what belongs in the
        /// parameter. theObject must be non-null, because GetType is called on it.
        /// </summary>
        public static SqlDbType ConvertToSqlDbType(this object theObject, out object Value)
        {
            Value = theObject;

            System.Type type = theObject.GetType();
            SqlDbType dbType = ZendeLiaTypeMap.ToSqlDbType(type);

            // The date wrappers are tested before the general TypedData branch, so their date
            // conversion applies even if they are also TypedData.
            if (theObject is TypedDate)
            {
                if (((TypedDate)theObject).IsBlank())
                    Value = System.DBNull.Value;
                else Value = ((TypedDate)theObject).Value.ToDateTime();
            }
            else
            if (theObject is TypedDateTime)
            {
                // The single-argument DateTime constructor takes ticks, so the stored value is
                // treated as a tick count.
                if (((TypedDateTime)theObject).IsBlank())
                    Value = System.DBNull.Value;
                else Value = new DateTime(((TypedDateTime)theObject).Value);
            }
            else
            if (theObject is TypedData)
            {
                // A blank TypedData becomes TypedData.Blank.Value rather than DBNull.
                if (((TypedData)theObject).IsBlank())
                    Value = TypedData.Blank.Value;
                else Value = ((TypedData)theObject).Value;
            }
            else
            if ((dbType == SqlDbType.DateTime || dbType == SqlDbType.DateTime2) &&
                 ((DateTime)Value == default(DateTime)))
            {
                // Reached only for untyped values that map to DateTime or DateTime2. The cast
                // expects Value to be a real DateTime, and the default DateTime (MinValue) becomes
                // DBNull.
                Value = System.DBNull.Value;
            }

            return dbType;
        }

        /// <summary>
        /// Same steps as ConvertToSqlDbType, but the type code comes from ZendeLiaTypeMap.ToDbType
        /// for provider-neutral parameters.
        /// </summary>
        public static DbType ConvertToDbType(this object theObject, out object Value)
        {
            Value = theObject;

            System.Type type = theObject.GetType();
            DbType dbType = ZendeLiaTypeMap.ToDbType(type);

            if (theObject is TypedDate)
            {
                if (((TypedDate)theObject).IsBlank())
                    Value = System.DBNull.Value;
                else Value = ((TypedDate)theObject).Value.ToDateTime();
            }
            else
            if (theObject is TypedDateTime)
            {
                if (((TypedDateTime)theObject).IsBlank())
                    Value = System.DBNull.Value;
                else Value = new DateTime(((TypedDateTime)theObject).Value);
            }
            else
            if (theObject is TypedData)
            {
                if (((TypedData)theObject).IsBlank())
                    Value = TypedData.Blank.Value;
                else Value = ((TypedData)theObject).Value;
            }
            else
            if ((dbType == DbType.DateTime || dbType == DbType.DateTime2) &&
                 ((DateTime)Value == default(DateTime)))
            {
                Value = System.DBNull.Value;
            }

            return dbType;
        }
    }
}
