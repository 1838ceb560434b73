/*
 * Uses reflection either to fire an event's handlers through its backing delegate field or to tell
 * whether a Component has handlers for an event kept in its EventHandlerList. Also offers a loose
 * equality test and a clone that falls back to the same reference. The reflection paths report
 * failure as false or null, not as exceptions.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace ZendeLia
{
    public static class ObjectEx
    {
        #region EventRaising...

        /// <summary>
        /// Reads the non-public instance field named delegateName as a MulticastDelegate. Each
        /// handler in its invocation list is then invoked through reflection with eventParameters.
        /// A null field still counts as success. A missing field, a wrong argument list or a
        /// throwing handler stops the loop and returns false.
        /// </summary>
        public static Boolean RaiseEvent(this Object theObject, String delegateName, Object[] eventParameters)
        {
            try
            {
                MulticastDelegate eventDelegate = (MulticastDelegate)theObject.GetType().
                    GetField(delegateName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(theObject);

                if (eventDelegate != null)
                {
                    foreach (Delegate e in eventDelegate.GetInvocationList())
                    {
                        e.Method.Invoke(e.Target, eventParameters);
                    }
                }
                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// eventName goes to GetDelegate as the name of a static non-public field holding the
        /// event's key. The result is true only if a delegate is found and it has at least one
        /// handler.
        /// </summary>
        public static Boolean HasEventHandler(this Component theObject, String eventName)
        {
            try
            {
                MulticastDelegate eventDelegate = (MulticastDelegate)GetDelegate(theObject, eventName);
                if (eventDelegate != null && eventDelegate.GetInvocationList().Length > 0)
                {
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        #region Get the "Events" attribute of a Component
        /// <summary>
        /// Reads the static key field's value, then looks it up in the Component's private "events"
        /// list through that list's non-public Find method. The matching entry's "handler" field is
        /// the combined delegate. Null or empty input, a missing field or list, or no entry gives
        /// null.
        /// </summary>
        private static Object GetDelegate(Component issuer, String keyName)
        {
            try
            {
                if (issuer != null && !String.IsNullOrEmpty(keyName))
                {
                    Object eventKey = issuer.GetType().
                        GetField(keyName, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy).
                        GetValue(issuer);

                    if (eventKey != null)
                    {
                        Object eventList = typeof(Component).
                            GetField("events", BindingFlags.Instance | BindingFlags.NonPublic).
                            GetValue(issuer);

                        if (eventList != null)
                        {
                            Object eventHandler = typeof(EventHandlerList).
                                GetMethod("Find", BindingFlags.Instance | BindingFlags.NonPublic).
                                Invoke(eventList, new object[] { eventKey });

                            if (eventHandler != null)
                            {
                                return eventHandler.GetType().
                                    GetField("handler", BindingFlags.Instance | BindingFlags.NonPublic).
                                    GetValue(eventHandler);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return null;
        }
        #endregion

        #endregion

        public static Boolean IsSimilarTo(this Object theObject, Object Object)
        {
            // Also true when both print the same text ignoring case, e.g. 5 and "5". Both null
            // gives true; exactly one null gives false.
            return Object.Equals(theObject, Object) || (theObject != null && Object != null && String.Equals(theObject.ToString(), Object.ToString(), StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// ICloneable objects return their Clone() result. Everything else, null included, comes
        /// back as the same reference.
        /// </summary>
        public static Object ZendeLiaClone(this Object theObject)
        {
            if (theObject is ICloneable) return ((ICloneable)theObject).Clone();
            return theObject;
        }
    }

}
