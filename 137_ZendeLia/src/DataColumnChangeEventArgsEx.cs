/*
 * Normalises the proposed value inside a DataTable column-changing event. Dates, times, durations
 * and typed data entered as text or numbers are converted to the column's storage form. A display
 * string is written to a companion column named "~" followed by the column name, which must exist
 * in the row's table. Blank input goes through AsNull and AsPossibleNull, which pick DBNull or a
 * blank the column can hold. RejectChanging and IsRejectChanging mark a row through its RowError
 * and later revert it. The ToSqlString overloads turn the proposed value into SQL literal text.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZendeLia
{
	public static class DataColumnChangeEventArgsEx
	{
		#region DataColumnChangeEventArgs extentions

		/// <summary>
		/// For int columns the date is stored as its ToJulian number. For string columns it is
		/// stored as ToYYYYMMDDHHMM text. Other column types, and proposed values of any other
		/// runtime type, are left untouched.
		/// </summary>
		public static void AsDate(this DataColumnChangeEventArgs e)
		{
			if (e.Column.DataType.UnderlyingSystemType == typeof(int))
			{
				// Blank values cannot be <0 in an int field

				if (e.ProposedValue is DBNull || (e.ProposedValue is string && string.IsNullOrEmpty((string)e.ProposedValue)))
				{
					// Blank input is stored as 0 here rather than passed to AsNull, and the
					// display column is cleared.
					e.ProposedValue = 0;
					e.Row["~" + e.Column.ColumnName] = string.Empty;
					return;
				}
				if (e.ProposedValue is string)
				{
					// Only the ToDateTime(false) parse is tried for text bound for an int column,
					// and its result is stored as it is.
					DateTime dt = ((string)e.ProposedValue).ToDateTime(false);
					e.ProposedValue = dt.ToJulian();
					e.Row["~" + e.Column.ColumnName] = dt.ToStringHourly();
					return;
				}
				if (e.ProposedValue is int)
				{
					// An int is first converted directly. If that gives a date whose ToJulian is
					// 0, its decimal digits are parsed again as text with ToDateTime(false).
					DateTime dt = ((int)e.ProposedValue).ToDateTime();
					if (dt.ToJulian() == 0)
						dt = ((int)e.ProposedValue).ToString().ToDateTime(false);
					e.ProposedValue = dt.ToJulian();
					e.Row["~" + e.Column.ColumnName] = dt.ToStringHourly();
					return;
				}
			}
			else if (e.Column.DataType.UnderlyingSystemType == typeof(string))
			{
				// Unlike the int branch, blank input here goes through AsNull, so the result
				// depends on the column's AllowDBNull.
				if (e.ProposedValue is DBNull || (e.ProposedValue is string && string.IsNullOrEmpty((string)e.ProposedValue)))
				{
					e.AsNull();
					e.Row["~" + e.Column.ColumnName] = string.Empty;
					return;
				}
				if (e.ProposedValue is string)
				{
					// Text is parsed first with the default ToDateTime overload and, if that
					// yields Julian 0, again with ToDateTime(false). A 0 from both attempts nulls
					// the value.
					DateTime dt = ((string)e.ProposedValue).ToDateTime();
					if (dt.ToJulian() == 0)
						dt = ((string)e.ProposedValue).ToDateTime(false);
					if (dt.ToJulian() == 0)
					{
						e.AsNull();
						e.Row["~" + e.Column.ColumnName] = string.Empty;
						return;
					}
					else
					{
						// A column whose Format extended property equals "YYYYMMDD" keeps only the
						// first eight characters of ToYYYYMMDDHHMM. Any other or absent Format
						// stores the full string.
						if (e.Column.ExtendedProperties.ContainsKey("Format") && e.Column.ExtendedProperties["Format"].Equals("YYYYMMDD"))
							e.ProposedValue = dt.ToYYYYMMDDHHMM().Substring(0, 8);
						else
							e.ProposedValue = dt.ToYYYYMMDDHHMM();
						e.Row["~" + e.Column.ColumnName] = dt.ToStringHourly();
					}
					return;
				}
				if (e.ProposedValue is int)
				{
					DateTime dt = ((int)e.ProposedValue).ToDateTime();
					if (dt.ToJulian() == 0)
						dt = ((int)e.ProposedValue).ToString().ToDateTime(false);
					if (dt.ToJulian() == 0)
					{
						e.AsNull();
						e.Row["~" + e.Column.ColumnName] = string.Empty;
						return;
					}
					else
					{
						if (e.Column.ExtendedProperties.ContainsKey("Format") && e.Column.ExtendedProperties["Format"].Equals("YYYYMMDD"))
							e.ProposedValue = dt.ToYYYYMMDDHHMM().Substring(0, 8);
						else
							e.ProposedValue = dt.ToYYYYMMDDHHMM();
						e.Row["~" + e.Column.ColumnName] = dt.ToStringHourly();
					}
					return;
				}
			}
		}

		/// <summary>
		/// Works like AsDate but moves each parsed date to day 1 of its month. Building the date
		/// with new DateTime(year, month, 1) also drops any time of day.
		/// </summary>
		public static void AsDateFirst(this DataColumnChangeEventArgs e)
		{
			if (e.Column.DataType.UnderlyingSystemType == typeof(int))
			{
				// Blank values cannot be <0 in an int field

				if (e.ProposedValue is DBNull || (e.ProposedValue is string && string.IsNullOrEmpty((string)e.ProposedValue)))
				{
					e.ProposedValue = 0;
					e.Row["~" + e.Column.ColumnName] = string.Empty;
					return;
				}
				if (e.ProposedValue is string)
				{
					DateTime dt = ((string)e.ProposedValue).ToDateTime(false);
					dt = new DateTime(dt.Year, dt.Month, 1);
					e.ProposedValue = dt.ToJulian();
					e.Row["~" + e.Column.ColumnName] = dt.ToStringHourly();
					return;
				}
				if (e.ProposedValue is int)
				{
					DateTime dt = ((int)e.ProposedValue).ToDateTime();
					if (dt.ToJulian() == 0)
						dt = ((int)e.ProposedValue).ToString().ToDateTime(false);
					dt = new DateTime(dt.Year, dt.Month, 1);
					e.ProposedValue = dt.ToJulian();
					e.Row["~" + e.Column.ColumnName] = dt.ToStringHourly();
					return;
				}
			}
			else if (e.Column.DataType.UnderlyingSystemType == typeof(string))
			{
				if (e.ProposedValue is DBNull || (e.ProposedValue is string && string.IsNullOrEmpty((string)e.ProposedValue)))
				{
					e.AsNull();
					e.Row["~" + e.Column.ColumnName] = string.Empty;
					return;
				}
				if (e.ProposedValue is string)
				{
					// Only ToDateTime(false) is tried here and there is no Julian 0 check, so
					// whatever that parse returns is moved to day 1 and stored.
					DateTime dt = ((string)e.ProposedValue).ToDateTime(false);
					dt = new DateTime(dt.Year, dt.Month, 1);
					if (e.Column.ExtendedProperties.ContainsKey("Format") && e.Column.ExtendedProperties["Format"].Equals("YYYYMMDD"))
						e.ProposedValue = dt.ToYYYYMMDDHHMM().Substring(0, 8);
					else
						e.ProposedValue = dt.ToYYYYMMDDHHMM();
					e.Row["~" + e.Column.ColumnName] = dt.ToStringHourly();
					return;
				}
				if (e.ProposedValue is int)
				{
					DateTime dt = ((int)e.ProposedValue).ToDateTime();
					if (dt.ToJulian() == 0)
						dt = ((int)e.ProposedValue).ToString().ToDateTime(false);
					dt = new DateTime(dt.Year, dt.Month, 1);
					if (e.Column.ExtendedProperties.ContainsKey("Format") && e.Column.ExtendedProperties["Format"].Equals("YYYYMMDD"))
						e.ProposedValue = dt.ToYYYYMMDDHHMM().Substring(0, 8);
					else
						e.ProposedValue = dt.ToYYYYMMDDHHMM();
					e.Row["~" + e.Column.ColumnName] = dt.ToStringHourly();
					return;
				}
			}
		}

		/// <summary>
		/// The stored value is the ToYYYYMMDDHHMM string, whatever the column's type. There is no
		/// Format truncation and no Julian 0 null fallback.
		/// </summary>
		public static void AsDateTime(this DataColumnChangeEventArgs e)
		{
			if (e.ProposedValue is DBNull || (e.ProposedValue is string && string.IsNullOrEmpty((string)e.ProposedValue)))
			{
				e.AsNull();
				e.Row["~" + e.Column.ColumnName] = string.Empty;
				return;
			}
			if (e.ProposedValue is string)
			{
				DateTime dt = ((string)e.ProposedValue).ToDateTime(false);
				e.ProposedValue = dt.ToYYYYMMDDHHMM();
				e.Row["~" + e.Column.ColumnName] = dt.ToStringHourly();
				return;
			}
			if (e.ProposedValue is int)
			{
				DateTime dt = ((int)e.ProposedValue).ToDateTime();
				if (dt.ToJulian() == 0)
					dt = ((int)e.ProposedValue).ToString().ToDateTime(false);
				e.ProposedValue = dt.ToYYYYMMDDHHMM();
				e.Row["~" + e.Column.ColumnName] = dt.ToStringHourly();
				return;
			}
		}

		/// <summary>
		/// A time entered as text or int is parsed with ToTimeSpan(true) and stored as
		/// TotalMinutes, a double. An int 0 counts as blank here, so it is nulled rather than
		/// parsed.
		/// </summary>
		public static void AsTime(this DataColumnChangeEventArgs e)
		{
			if (e.ProposedValue is DBNull || (e.ProposedValue is string && string.IsNullOrEmpty((string)e.ProposedValue)) || (e.ProposedValue is int && (int)e.ProposedValue == 0))
			{
				e.AsNull();
				e.Row["~" + e.Column.ColumnName] = string.Empty;
				return;
			}
			if (e.ProposedValue is string)
			{
				TimeSpan ts = ((string)e.ProposedValue).ToTimeSpan(true);
				e.ProposedValue = ts.TotalMinutes;
				e.Row["~" + e.Column.ColumnName] = ts.ToString(null, true);
				return;
			}
			if (e.ProposedValue is int)
			{
				TimeSpan ts = ((int)e.ProposedValue).ToString().ToTimeSpan(true);
				e.ProposedValue = ts.TotalMinutes;
				e.Row["~" + e.Column.ColumnName] = ts.ToString(null, true);
				return;
			}
		}

		/// <summary>
		/// Same as AsTime but with ToTimeSpan(false) and ToString(null, false). An int 0 is parsed
		/// here rather than treated as blank.
		/// </summary>
		public static void AsDuration(this DataColumnChangeEventArgs e)
		{
			if (e.ProposedValue is DBNull || (e.ProposedValue is string && string.IsNullOrEmpty((string)e.ProposedValue)))
			{
				e.AsNull();
				e.Row["~" + e.Column.ColumnName] = string.Empty;
				return;
			}
			if (e.ProposedValue is string)
			{
				TimeSpan ts = ((string)e.ProposedValue).ToTimeSpan(false);
				e.ProposedValue = ts.TotalMinutes;
				e.Row["~" + e.Column.ColumnName] = ts.ToString(null, false);
				return;
			}
			if (e.ProposedValue is int)
			{
				TimeSpan ts = ((int)e.ProposedValue).ToString().ToTimeSpan(false);
				e.ProposedValue = ts.TotalMinutes;
				e.Row["~" + e.Column.ColumnName] = ts.ToString(null, false);
				return;
			}
		}
		
		/// <summary>
		/// Stores the numeric Value of a TypedData built from the input and writes its text to the
		/// display column. When DataTypeColumnName is given, the row's column of that name receives
		/// the TypedData's Type.
		/// </summary>
		public static void AsTypedData(this DataColumnChangeEventArgs e, string DataTypeColumnName)
		{
			if (e.ProposedValue is DBNull || (e.ProposedValue is string && string.IsNullOrEmpty((string)e.ProposedValue)))
			{
				TypedData t = TypedData.Blank;
				e.ProposedValue = t.Value;
				e.Row["~" + e.Column.ColumnName] = t.ToString();
				if (!string.IsNullOrEmpty(DataTypeColumnName))
					e.Row[DataTypeColumnName] = t.Type;
			}
			else if (e.ProposedValue is string)
			{
				TypedData t = new TypedData((string)e.ProposedValue);
				e.ProposedValue = t.Value;
				// For AlphaCode the stored number is Value multiplied by 2e18 instead of Value
				// itself.
				if (t.Type == TypedData.DataType.AlphaCode)
					e.ProposedValue = (double)t.Value * 2e18;
				e.Row["~" + e.Column.ColumnName] = t.ToString();
				if (!string.IsNullOrEmpty(DataTypeColumnName))
					e.Row[DataTypeColumnName] = (int)t.Type;
			}
			else if (e.ProposedValue is double)
			{
				// A double is kept as proposed; only the display text and the type column are
				// refreshed from it.
				TypedData t = new TypedData((double)e.ProposedValue);
				e.Row["~" + e.Column.ColumnName] = t.ToString();
				if (!string.IsNullOrEmpty(DataTypeColumnName))
					e.Row[DataTypeColumnName] = t.Type;
			}
		}

		/// <summary>
		/// Sets DBNull first, then lets AsPossibleNull swap it for a blank the column can hold.
		/// </summary>
		public static void AsNull(this DataColumnChangeEventArgs e)
		{
			e.ProposedValue = DBNull.Value;
			e.AsPossibleNull();
		}
		
		/// <summary>
		/// Checks run in order. A TypedData column gets TypedData.Blank before AllowDBNull is
		/// considered. Otherwise a nullable column gets DBNull and a non-nullable one gets a
		/// per-type blank, so a non-nullable bool column gets false. Non-empty values are left
		/// alone.
		/// </summary>
		public static void AsPossibleNull(this DataColumnChangeEventArgs e)
		{
			if (e.IsNullOrEmpty())
			{
				if (e.Column.DataType.UnderlyingSystemType == typeof(TypedData))
				{
					e.ProposedValue = TypedData.Blank;
					// The blank takes the decimal places of the value the row currently holds.
					if (e.Row[e.Column] is TypedData)
						((TypedData)e.ProposedValue).DecimalPlaces = ((TypedData)e.Row[e.Column]).DecimalPlaces;
				}
				else if (e.Column.AllowDBNull)
					e.ProposedValue = DBNull.Value;
				else if (e.Column.DataType.UnderlyingSystemType == typeof(string))
					e.ProposedValue = string.Empty;
				else if (e.Column.DataType.UnderlyingSystemType == typeof(double))
					e.ProposedValue = TypedData.Blank.Value;
				else if (e.Column.DataType.UnderlyingSystemType == typeof(bool))
					e.ProposedValue = false;
				else if (e.Column.DataType.UnderlyingSystemType == typeof(int))
					e.ProposedValue = 0;
				else if (e.Column.DataType.UnderlyingSystemType == typeof(Int16))
					e.ProposedValue = 0;
				else if (e.Column.DataType.UnderlyingSystemType == typeof(DateTime))
					e.ProposedValue = default(DateTime);
				else
					e.ProposedValue = DBNull.Value;
			}
		}

		/// <summary>
		/// Puts the row's current value back as the proposed one and tags the row with the RowError
		/// text "RejectChanging" for a later IsRejectChanging call to find.
		/// </summary>
		public static void RejectChanging(this DataColumnChangeEventArgs e)
		{
			e.ProposedValue = e.Row[e.Column.ColumnName];
			e.Row.RowError = "RejectChanging";
		}

		public static bool IsRejectChanging(this DataColumnChangeEventArgs e)
		{
			// Only a row tagged by RejectChanging matches. Its errors are cleared and
			// RejectChanges reverts every column of the row to its original value, not just the
			// rejected one.
			if (e.Row.HasErrors && "RejectChanging".Equals(e.Row.RowError))
			{
				e.Row.ClearErrors();
				e.Row.RejectChanges();
				return true;
			}
			return false;
		}

		public static bool IsNullOrEmpty(this DataColumnChangeEventArgs e)
		{
			// A null args object also counts as empty, as does any value whose ToString returns an
			// empty string.
			return e == null || e.ProposedValue == null || e.ProposedValue is DBNull || string.IsNullOrEmpty(e.ProposedValue.ToString());
		}

		/// <summary>
		/// Prefixes the value literal with the trimmed operator, so "&gt;" and the value 5 on an
		/// int column give "&gt; 5". A blank or whitespace operator returns the bare literal. For
		/// empty values "=" becomes "IS NULL" and "&lt;&gt;" becomes "IS NOT NULL"; other operators
		/// are joined to the empty-value literal as usual.
		/// </summary>
		public static string ToSqlString(this DataColumnChangeEventArgs e, string ComparisonOperator)
		{
			if (!string.IsNullOrEmpty(ComparisonOperator))
				ComparisonOperator = ComparisonOperator.Trim();
			if (string.IsNullOrEmpty(ComparisonOperator))
				return e.ToSqlString();
			if (e.IsNullOrEmpty())
			{
				if (ComparisonOperator.Equals("="))
					return "IS NULL";
				if (ComparisonOperator.Equals("<>"))
					return "IS NOT NULL";
			}
			return ComparisonOperator + " " + e.ToSqlString();
		}

		/// <summary>
		/// Convert a DataColumnChangeEventArgs to a SQL usable, parameter free string
		/// caters for proposed value type and column type
		/// uses blank values for null double and typed columns, NULL for all other null columns and ? for byte arrays
		/// </summary>
		/// <param name="e"></param>
		/// <returns></returns>
		public static string ToSqlString(this DataColumnChangeEventArgs e)
		{
			// The byte array check runs before the empty check, so any byte array becomes a "?"
			// placeholder.
			if (e.ProposedValue is byte[])
				return "?";
			else if (e.IsNullOrEmpty())
			{
				if (e.Column.DataType.UnderlyingSystemType == typeof(double))
					return TypedData.Blank.Value.ToStringFull();
				else if (e.Column.DataType.UnderlyingSystemType == typeof(TypedDate))
					return TypedDate.Blank.Value.ToString();
				else if (e.Column.DataType.UnderlyingSystemType == typeof(TypedTimeOfDay))
					return TypedTimeOfDay.Blank.Value.ToString();
				else if (e.Column.DataType.UnderlyingSystemType == typeof(TypedDuration))
					return TypedDuration.Blank.Value.ToString();
				else if (e.Column.DataType.UnderlyingSystemType == typeof(TypedDateTime))
					return TypedDateTime.Blank.Value.ToString();
				else if (e.Column.DataType.UnderlyingSystemType == typeof(TypedDouble))
					return TypedDouble.Blank.Value.ToStringFull();
				else
					return "NULL";
			}
			else if (e.Column.DataType.UnderlyingSystemType == typeof(string))
				return "'" + StringEx.SqlSafe(e.ProposedValue.ToString()) + "'";
			else if (e.Column.DataType.UnderlyingSystemType == typeof(DateTime))
				return "'" + Convert.ToDateTime(e.ProposedValue).ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "'";
			else if (e.Column.DataType.UnderlyingSystemType == typeof(bool))
				return (bool)e.ProposedValue ? "1" : "0";
			else if (e.Column.DataType.UnderlyingSystemType == typeof(double))
				return ((double)e.ProposedValue).ToStringFull();
			else if (e.Column.DataType.UnderlyingSystemType == typeof(int))
				return ((int)e.ProposedValue).ToString();
			else if (e.Column.DataType.UnderlyingSystemType == typeof(TypedDate))
				return ((TypedDate)e.ProposedValue).Value.ToString();
			else if (e.Column.DataType.UnderlyingSystemType == typeof(TypedTimeOfDay))
				return ((TypedTimeOfDay)e.ProposedValue).Value.ToString();
			else if (e.Column.DataType.UnderlyingSystemType == typeof(TypedDuration))
				return ((TypedDuration)e.ProposedValue).Value.ToString();
			else if (e.Column.DataType.UnderlyingSystemType == typeof(TypedDateTime))
				return "'" + new DateTime(((TypedDateTime)e.ProposedValue).Value).ToYYYYMMDDHHMM() + "'";
			else if (e.Column.DataType.UnderlyingSystemType == typeof(TypedDouble))
				return ((TypedDouble)e.ProposedValue).Value.ToString();
			else if (e.Column.DataType.UnderlyingSystemType == typeof(TypedTag))
				return "'" + StringEx.SqlSafe(Convert.ToString(((TypedTag)e.ProposedValue).Value)) + "'";
			else
				return e.ProposedValue.ToString();
		}

		#endregion DataColumnChangeEventArgs extentions
	}
}
