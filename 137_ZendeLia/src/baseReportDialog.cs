using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Reflection;

namespace ZendeLia
{
	/// <summary>
	/// Summary description for baseReportDialog.
	/// </summary>
	public class baseReportDialog : System.Windows.Forms.Form
	{
		#region Private/Internal Properties
		// Was the report that's being set up done so from one location's information
		// as with a list (e.g. facility's information list)?
		virtual public bool IsListAnchor{get{ return false; }}

		// FYI: Xml Reports use the page base MasterLocationID Property (set in the MasterLocation console)
		// to indicate this detail  (NOT the report query).
		// This is equivalent to the non-Xml IsListAnchor property above.

		// Are we loading a set of default Report parameters into the controls,
		// (Subsequently prohibiting the trigger of events on those controls)?
		private bool _isLoadingData = false;

		// The name of the facility being reported on.
		private string _facName;

		// Has this instance altered the setup from what it was loaded at startup? 
		private bool _isDirty=false;

		public bool IsLoadingData
		{
			get{ return _isLoadingData; }
			set{ _isLoadingData = value; }
		}

		// Property to increase the code readability of the class
		public string FacName
		{
			get{ return _facName; }
			set{ _facName = value; }
		}

		// Gets or sets whether the class has been edited since loading.
		public bool IsDirty
		{
			get{ return _isDirty; }
			set{ _isDirty = value; }
		}

		private bool _readOnly = false;

		/// <summary>
		/// A way to make a report dialog readonly
		/// </summary>
		public bool ReadOnly
		{
			get
			{
				return _readOnly;
			}

			set
			{
				ReadOnlyChange(value);
			}
		}

		#endregion

		#region Event Declarations
		public event EventHandler<LPListItemTextChangedEventArgs> LPListItemTextChanged;
		#endregion

		public baseReportDialog() : this(null) {}
		public List<Control> ReadOnlyControls = new List<Control>();

		public baseReportDialog(string strFacName)
		{
			InitializeComponent();
            _facName = strFacName;
		}

		/// <summary>
		/// ReadOnlyControls is filled here, after the controls exist; setting ReadOnly before this
		/// runs finds the list empty and changes every control it handles.
		/// </summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			//Adding read only controls using reflection.
			foreach (Control control in Controls)
			{
				CheckControlForReadOnly(control);
			}
		}

		/// <summary>
		/// Loop through given control to see if it is read only. If it is add it to read only controls.
		/// </summary>
		/// <param name="cntrl"></param>
		private void CheckControlForReadOnly(Control cntrl)
		{
			PropertyInfo property = cntrl.GetType().GetProperty("ReadOnly");
			if(property != null)
			{
				object value = property.GetValue(cntrl, null);

				// Only a bool ReadOnly that is true at creation time counts; a control with a
				// ReadOnly property is not searched further for children.
				if(value != null && value is bool && (bool)value)
				{
					ReadOnlyControls.Add(cntrl);
				}
			}
			else
			{
				// Containers without a ReadOnly property are searched recursively, so nested
				// read-only controls are found too.
				foreach (Control innerCntrl in cntrl.Controls)
				{
					CheckControlForReadOnly(innerCntrl);
				}
			}
		}

		public virtual void Clear()
		{
		}

		public virtual void LoadData(XmlDocument ReportSource, int ItemID)
		{
		}

		public virtual XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			return ReportSource;
		}

		private void ReadOnlyChange(bool NewValue)
		{
			// The stored value changes even when no control is affected.
			_readOnly = NewValue;

			foreach (Control control in this.Controls)
			{
				// Controls that were read-only when the form was created are never touched, so
				// clearing ReadOnly does not make them editable.
				if (!ReadOnlyControls.Contains(control))
				{
					SetControlsReadOnly(control, NewValue);
				}
			}
		}

		private void SetControlsReadOnly(Control theControl, bool NewValue)
		{
			// Children are handled before the control itself, and any child listed in
			// ReadOnlyControls is skipped along with everything beneath it.
			foreach (Control control in theControl.Controls)
			{
				if (!ReadOnlyControls.Contains(control))
				{
					SetControlsReadOnly(control, NewValue);
				}
			}
			Type t = theControl.GetType();

			// Exact type matches only, so subclasses of TextBox other than the multi-line limit
			// box are left unchanged; the multi-line limit box is set through the TextBox cast.
			if (t.Equals(typeof(TextBox)) || t.Equals(typeof(ZendeLiaTextBoxMultiLineLimit)))
			{
				((TextBox)theControl).ReadOnly = NewValue;
			}
			else if (t.Equals(typeof(ZendeLiaTextBox)))
			{
				((ZendeLiaTextBox)theControl).ReadOnly = NewValue;
				((ZendeLiaTextBox)theControl).EnableButton = !NewValue;
			}
			else if (t.Equals(typeof(CheckBox)) || t.Equals(typeof(RadioButton)) || t.Equals(typeof(ComboBox)))
			{
				// These controls have no ReadOnly property, so they are disabled instead.
				theControl.Enabled = !NewValue;
			}
		}

		#region GetFLP overloads
		public FLP GetFLP()
		{
			// An empty Params array means no initial selection; the Facility argument is null
			// here.
			return GetFLP(null, default(dataLocation.LocType), new object[] {}, false, false);
		}

		public FLP GetFLP(object[] Params)
		{
			return GetFLP(null, default(dataLocation.LocType), Params, false, false);
		}

		public FLP GetFLP(FLP Params)
		{
			string facName = "";
			string locName = "";
			string parName = "";

			if (Params != null)
			{
				//GEt the facility directory for LocationForm as it needs that rather than facName
				facName = dataFacility.FacilityDir(Params.FacName, null, null);
				locName = Params.LocName;
				parName = Params.ParName;
			}

			return GetFLP(null, default(dataLocation.LocType), new object[] { facName, locName, parName }, false, false);
		}

		public FLP GetFLP(FLP Params, bool LocationOnly, bool AllowNone)
		{
			string facName = "";
			string locName = "";
			string parName = "";

			if (Params != null)
			{
				//GEt the facility directory for LocationForm as it needs that rather than facName
				facName = dataFacility.FacilityDir(Params.FacName, null, null);
				locName = Params.LocName;
				parName = Params.ParName;
			}

			return GetFLP(null, default(dataLocation.LocType), new object[] { facName, locName, parName }, LocationOnly, AllowNone);
		}

		public FLP GetFLP(bool AllowNone)
		{
			return GetFLP(null, default(dataLocation.LocType), new object[] { }, false, AllowNone);
		}

		public FLP GetFLP(dataLocation.LocType LocType)
		{
			return GetFLP(null, LocType, new object [] {}, false, false);
		}

		public FLP GetFLP(dataLocation.LocType LocType, bool LocationOnly)
		{
			return GetFLP(null, LocType, new object [] {}, LocationOnly, false);
		}

		public FLP GetFLP(string Facility)
		{
			return GetFLP(Facility, default(dataLocation.LocType), new object[] {}, false, false);
		}

		public FLP GetFLP(string Facility, bool LocationOnly)
		{
			return GetFLP(Facility, default(dataLocation.LocType), new object[] {}, LocationOnly, false);
		}

		/// <summary>
		/// Returns null when nothing is chosen; ParName, ParDesc, Decimal, Units and IsHourly are
		/// set only when LocationOnly is false.
		/// </summary>
		public FLP GetFLP(string Facility, dataLocation.LocType LocType, object[] Params, bool LocationOnly, bool AllowNone)
		{
			DataRow row;
			if(LocationOnly)
			{
				var dataLoc = new dataLocation(Facility, LocType);
				// The location selector is given this dialog as owner, while the parameter
				// selector below gets null.
				row = dataLoc.GetSelectedItem(this, Params);
			}
			else
			{
				dataLP dlp = new dataLP(Facility, LocType);
				// Locations with no parameters are hidden from the parameter selector.
				dlp.FilterEmptyLocs = true;
				dlp.AllowNone = AllowNone;
				row = dlp.GetSelectedItem(null, Params);
			}

			if(row != null)
			{
				FLP result = new FLP();

				result.FacName = row["FacName"] as string;
				result.LocName = row["LocName"] as string;
				// In location-only mode the selector row carries the location description under
				// "Description"; otherwise that column holds the parameter description and the
				// location's is "LocDesc".
				result.LocDesc = LocationOnly ? row["Description"] as string : row["LocDesc"] as string;

				if (!LocationOnly )
				{
					result.ParName = row["ParName"] as string;
					result.ParDesc = row["Description"] as string;
					// A null ParDecimal gives 0 decimals and a null Hourly gives false, so callers
					// never see DBNull.
					result.Decimal = row["ParDecimal"] is DBNull ? 0 : (int)row["ParDecimal"];
					result.Units = row["Units"] as string;
					result.IsHourly = row["Hourly"] is DBNull ? false : (bool)row["Hourly"];
				}

				return result;
			}
			else
				// No row was successfully chosen from the FLP Selector
				return null;
		}
		#endregion

		public void OnLPTextChanged(string newText)
		{
			// The handler is read twice, so it is raised only while at least one subscriber is
			// attached.
			if (LPListItemTextChanged != null)
				LPListItemTextChanged(this, new LPListItemTextChangedEventArgs(newText));
		}

		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.ErrorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// ErrorProvider
			// 
			this.ErrorProvider.ContainerControl = this;
			// 
			// baseReportDialog
			// 
			this.ClientSize = new System.Drawing.Size(284, 262);
			this.Name = "baseReportDialog";
			((System.ComponentModel.ISupportInitialize)(this.ErrorProvider)).EndInit();
			this.ResumeLayout(false);

		}

		protected System.Windows.Forms.ErrorProvider ErrorProvider;
		private System.ComponentModel.IContainer components;
	}
}
