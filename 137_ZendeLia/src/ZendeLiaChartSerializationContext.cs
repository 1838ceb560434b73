/*
 * Adjusts how chart objects are restored from a saved layout. Each object in the list is matched
 * by name against the child entries of every stored property. In a matching entry, StartDate and
 * EndDate values that are present but print as empty text are turned into null. The object is then
 * filled from that entry's children through the helper.
 */
using ZendeLia;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraPrinting;
using DocumentFormat.OpenXml;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZendeLia
{
    public class ZendeLiaChartSerializationContext : ChartSerializationContext
    {
        protected override void DeserializeObjectsCore(DevExpress.Utils.Serializing.Helpers.DeserializeHelper helper, System.Collections.IList objects, DevExpress.Utils.Serializing.Helpers.IXtraPropertyCollection store, DevExpress.Utils.OptionsLayoutBase options)
        {
            foreach (DevExpress.Utils.Serializing.XtraObjectInfo objectInfo in objects)
            {
                foreach (DevExpress.Utils.Serializing.Helpers.XtraPropertyInfo propertyInfo in store)
                {
                    // An object is restored once for each child entry whose Name equals its own.
                    // If several store properties hold entries with that name, the object is
                    // deserialized repeatedly, in store order.
                    foreach (DevExpress.Utils.Serializing.Helpers.XtraPropertyInfo childPropertyInfo in propertyInfo.ChildProperties)
                    {
                        if (childPropertyInfo != null && objectInfo.Name == childPropertyInfo.Name)
                        {
                            DevExpress.Utils.Serializing.Helpers.XtraPropertyInfo startDateProperty =
                                childPropertyInfo.ChildProperties["StartDate"];
                            // Only non-null values whose text is empty are cleared. A missing
                            // entry, a value that is already null, and any non-empty date text are
                            // all left as they are.
                            if (startDateProperty != null && startDateProperty.Value != null && String.IsNullOrEmpty(startDateProperty.Value.ToString()))
                            {
                                startDateProperty.Value = null;
                            }
                            DevExpress.Utils.Serializing.Helpers.XtraPropertyInfo endDateProperty =
                            childPropertyInfo.ChildProperties["EndDate"];
                            if (endDateProperty != null && endDateProperty.Value != null && String.IsNullOrEmpty(endDateProperty.Value.ToString()))
                            {
                                endDateProperty.Value = null;
                            }
                            helper.DeserializeObject(objectInfo.Instance, childPropertyInfo.ChildProperties, options);
                        }
                    }
                }
            }
        }
    }
}
