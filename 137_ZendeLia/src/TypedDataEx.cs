/*
 * Extension methods that translate between the TypedData flag enums. ToDataType collapses a
 * ResultType, which may carry several flags, into one DataType. A GenericMethod decides for each
 * qualifier group whether its kind is kept or reduced to Data, and ToLT, ToGT and ToND cut that
 * method down to one group's bits for the test. ToResultType maps a DataType back to a single
 * ResultType bit, and Coalesce chains the two so any ResultType becomes a one-bit value. Invert
 * swaps the less-than and greater-than kinds.
 */
using System;

namespace ZendeLia {
    static public class TypedDataEx {
        #region Generic
        /// <summary>
        /// A bitwise AND with the constant mask drops every bit of Method outside the mask, so the
        /// LTMethod result holds only the bits that mask selects. The other To* methods do the same
        /// with their own masks.
        /// </summary>
        static public TypedData.LTMethod ToLT(this TypedData.GenericMethod Method) {
            return (TypedData.LTMethod)((int)Method & 515);
        }

        static public TypedData.GTMethod ToGT(this TypedData.GenericMethod Method) {
            return (TypedData.GTMethod)((int)Method & 1036);
        }

        static public TypedData.NDMethod ToND(this TypedData.GenericMethod Method) {
            return (TypedData.NDMethod)((int)Method & 2096);
        }

        static public TypedData.AAMethod ToAA(this TypedData.GenericMethod Method) {
            return (TypedData.AAMethod)((int)Method & 384);
        }

        static public TypedData.DTMethod ToDT(this TypedData.GenericMethod Method) {
            return (TypedData.DTMethod)((int)Method & 12288);
        }

        /// <summary>
        /// A value that is a defined ResultType member is mapped by name without consulting any
        /// method. A defined member missing from the switch gives Blank. Undefined values, such as
        /// flag combinations, fall through to ToDataType with the Preserve method.
        /// </summary>
        static public TypedData.DataType ToAnyDataType(this TypedData.ResultType ResultType) {
            if (Enum.IsDefined(typeof(TypedData.ResultType), ResultType))
                switch (ResultType) {
                    case TypedData.ResultType.Data: return TypedData.DataType.Data;
                    case TypedData.ResultType.LessThan: return TypedData.DataType.LessThan;
                    case TypedData.ResultType.AlphaCode: return TypedData.DataType.AlphaCode;
                    case TypedData.ResultType.GreaterThan: return TypedData.DataType.GreaterThan;
                    case TypedData.ResultType.NonDetect: return TypedData.DataType.NonDetect;
                    case TypedData.ResultType.Time: return TypedData.DataType.Time;
                    case TypedData.ResultType.Date: return TypedData.DataType.Date;
                    default: return TypedData.DataType.Blank;
                }
            return ToDataType(ResultType);
        }

        static public TypedData.DataType ToDataType(this TypedData.ResultType ResultType) {
            return ToDataType(ResultType, TypedData.GenericMethod.Preserve);
        }

        /// <summary>
        /// The checks run in a fixed order, and the first match wins. Zero gives Data. Any value
        /// with the Time bit gives Time, even if Date or other bits are also set, so Time outranks
        /// Date. Only an exact AlphaCode gives AlphaCode.
        /// </summary>
        static public TypedData.DataType ToDataType(this TypedData.ResultType ResultType, TypedData.GenericMethod Method) {
            if ((int)ResultType == 0)
                return TypedData.DataType.Data;

            if ((ResultType & TypedData.ResultType.Time) == TypedData.ResultType.Time)
                return TypedData.DataType.Time;

            if ((ResultType & TypedData.ResultType.Date) == TypedData.ResultType.Date)
                return TypedData.DataType.Date;

            if (ResultType == TypedData.ResultType.AlphaCode)
                return TypedData.DataType.AlphaCode;

            // Clears every bit set in the constant 139 before the switch. Whatever remains must
            // match one of the listed cases exactly, or the result is Data.
            ResultType = ResultType & (TypedData.ResultType)(~139);

            switch (ResultType) {
                case TypedData.ResultType.LessThan:
                case TypedData.ResultType.LessThan | TypedData.ResultType.NonDetect:
                    // LessThan, alone or combined with NonDetect, keeps its kind only when
                    // Method's less-than group has the Preserve bit. Otherwise it is reported as
                    // plain Data. The next two cases apply the same rule with their own groups.
                    if ((ToLT(Method) & TypedData.LTMethod.Preserve) == TypedData.LTMethod.Preserve)
                        return TypedData.DataType.LessThan;
                    else
                        return TypedData.DataType.Data;
                case TypedData.ResultType.GreaterThan:
                    if ((ToGT(Method) & TypedData.GTMethod.Preserve) == TypedData.GTMethod.Preserve)
                        return TypedData.DataType.GreaterThan;
                    else
                        return TypedData.DataType.Data;
                case TypedData.ResultType.NonDetect:
                    if ((ToND(Method) & TypedData.NDMethod.Preserve) == TypedData.NDMethod.Preserve)
                        return TypedData.DataType.NonDetect;
                    else
                        return TypedData.DataType.Data;
                default:
                    return TypedData.DataType.Data;
            }
        }

        /// <summary>
        /// Uses the DataType's numeric value as a bit position. For example, a DataType whose value
        /// is 3 yields ResultType 8 (1 &lt;&lt; 3).
        /// </summary>
        static public TypedData.ResultType ToResultType(this TypedData.DataType DataType) {
            return (TypedData.ResultType)((int)1 << (int)DataType);
        }

        static public TypedData.ResultType Coalesce(this TypedData.ResultType ResultType) {
            return Coalesce(ResultType, TypedData.GenericMethod.Preserve);
        }

        /// <summary>
        /// Round-trips through ToDataType, so a multi-flag ResultType comes back as the single bit
        /// of the kind that won.
        /// </summary>
        static public TypedData.ResultType Coalesce(this TypedData.ResultType ResultType, TypedData.GenericMethod Method) {
            return ToResultType(ToDataType(ResultType, Method));
        }

        /// <summary>
        /// Both LessThan and NonDetect become GreaterThan. Because of this, inverting NonDetect
        /// twice yields LessThan, not NonDetect.
        /// </summary>
        static public TypedData.DataType Invert(this TypedData.DataType DataType) {
            if (DataType == TypedData.DataType.LessThan || DataType == TypedData.DataType.NonDetect)
                return TypedData.DataType.GreaterThan;
            else if (DataType == TypedData.DataType.GreaterThan)
                return TypedData.DataType.LessThan;
            else
                return DataType;
        }
        #endregion
    }
}
