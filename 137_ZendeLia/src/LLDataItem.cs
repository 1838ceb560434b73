/*
 * A name, value and field type triple for List & Label data. The name can only be set by a
 * constructor. The getters return "" in place of null strings and LlFieldType.Text in place of a
 * null type.
 */
using combit.ListLabel20;

namespace ZendeLia
{
	public class LLDataItem
	{
		#region Properties
		public string Name
		{
			get { return _name == null ? "" : _name; }
		}

		public string Value
		{
			get { return _value == null ? "" : _value; }
			set { _value = value; }
		}

		object _fieldType = null;

		public object FieldType
		{
			get { return _fieldType == null ? LlFieldType.Text : _fieldType; }
		}

		#endregion
		#region Local Variables
		private string _name = "";
		private string _value = "";
		#endregion
		#region Constructors
		/// <summary>
		/// This leaves the type null, so FieldType reports Text.
		/// </summary>
		public LLDataItem()
		{ }

		/// <summary>
		/// Copies through the getters, so a null in the source becomes "" or Text in the copy.
		/// </summary>
		public LLDataItem(LLDataItem item)
		{
			_name = item.Name;
			_value = item.Value;
			_fieldType = item.FieldType;
		}

		public LLDataItem(string strName, string strValue)
		{
			_name = strName;
			_value = strValue;
			_fieldType = LlFieldType.Text;
		}

		public LLDataItem(string strName, string strValue, object objType)
		{
			_name = strName;
			_value = strValue;
			_fieldType = objType;
		}
		#endregion
	}
}
