/*
 * Edits four operator entries (title, class, certificate number and name) held as child elements
 * of CyvaRix/Data/GeneralInformation in a report XML document. LoadData copies element text into
 * the controls, UpdateData writes the control text back into the same elements, and Clear empties
 * the controls. Every input control shares one change handler that marks the dialog dirty. The
 * handler skips this while IsLoadingData is set during LoadData, so filling the fields from a
 * document is not counted as an edit.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;

namespace CyvaRix
{
	public partial class frmPlantStaffing : ZendeLia.baseReportDialog
	{

		/// <summary>
		/// The handlers are attached only after InitializeComponent, because the controls do not
		/// exist before it runs. Each combo subscribes to both TextChanged and
		/// SelectedIndexChanged, so typing a title and picking a list entry both set the dirty
		/// flag. One selection may raise both events, which only sets the flag twice.
		/// </summary>
		public frmPlantStaffing()
		{
			InitializeComponent();

			// Initialize event handlers.
			this.cmbTitle1.TextChanged += new EventHandler( this.OnUpdate );
			this.cmbTitle1.SelectedIndexChanged += new EventHandler( this.OnUpdate );
			this.txtClass1.TextChanged += new EventHandler( this.OnUpdate );
			this.txtCertNum1.TextChanged += new EventHandler( this.OnUpdate );
			this.txtName1.TextChanged += new EventHandler( this.OnUpdate );

			this.cmbTitle2.TextChanged += new EventHandler( this.OnUpdate );
			this.cmbTitle2.SelectedIndexChanged += new EventHandler( this.OnUpdate );
			this.txtClass2.TextChanged += new EventHandler( this.OnUpdate );
			this.txtCertNum2.TextChanged += new EventHandler( this.OnUpdate );
			this.txtName2.TextChanged += new EventHandler( this.OnUpdate );

			this.cmbTitle3.TextChanged += new EventHandler( this.OnUpdate );
			this.cmbTitle3.SelectedIndexChanged += new EventHandler( this.OnUpdate );
			this.txtClass3.TextChanged += new EventHandler( this.OnUpdate );
			this.txtCertNum3.TextChanged += new EventHandler( this.OnUpdate );
			this.txtName3.TextChanged += new EventHandler( this.OnUpdate );

			this.cmbTitle4.TextChanged += new EventHandler( this.OnUpdate );
			this.cmbTitle4.SelectedIndexChanged += new EventHandler( this.OnUpdate );
			this.txtClass4.TextChanged += new EventHandler( this.OnUpdate );
			this.txtCertNum4.TextChanged += new EventHandler( this.OnUpdate );
			this.txtName4.TextChanged += new EventHandler( this.OnUpdate );

			// Items are appended rather than replaced, so this must run only once per dialog, as
			// it does here.
			this.LoadTitleCombos();
		}

		#region Public Methods

		/// <summary>
		/// A null document or a missing GeneralInformation node leaves every control as it was.
		/// ItemID plays no part in the lookup.
		/// </summary>
		public override void LoadData( XmlDocument ReportSource, int ItemID )
		{
			if ( ReportSource != null )
			{
				// Temporarily override the IsDirty flag to prevent the dialog from being considered dirty after loading it.
				this.IsLoadingData = true;

				XmlNode GeneralInformationNode = ReportSource.SelectSingleNode( "CyvaRix/Data/GeneralInformation" );

				if ( GeneralInformationNode != null )
				{
					// A title that is not one of the four list entries still shows, because the
					// combos keep the default editable style.
					this.cmbTitle1.Text = GeneralInformationNode.SelectNodeTextOrReportError( "Title1" );
					this.txtClass1.Text = GeneralInformationNode.SelectNodeTextOrReportError( "Class1" );
					this.txtCertNum1.Text = GeneralInformationNode.SelectNodeTextOrReportError( "CertNum1" );
					this.txtName1.Text = GeneralInformationNode.SelectNodeTextOrReportError( "Name1" );

					this.cmbTitle2.Text = GeneralInformationNode.SelectNodeTextOrReportError( "Title2" );
					this.txtClass2.Text = GeneralInformationNode.SelectNodeTextOrReportError( "Class2" );
					this.txtCertNum2.Text = GeneralInformationNode.SelectNodeTextOrReportError( "CertNum2" );
					this.txtName2.Text = GeneralInformationNode.SelectNodeTextOrReportError( "Name2" );

					this.cmbTitle3.Text = GeneralInformationNode.SelectNodeTextOrReportError( "Title3" );
					this.txtClass3.Text = GeneralInformationNode.SelectNodeTextOrReportError( "Class3" );
					this.txtCertNum3.Text = GeneralInformationNode.SelectNodeTextOrReportError( "CertNum3" );
					this.txtName3.Text = GeneralInformationNode.SelectNodeTextOrReportError( "Name3" );

					this.cmbTitle4.Text = GeneralInformationNode.SelectNodeTextOrReportError( "Title4" );
					this.txtClass4.Text = GeneralInformationNode.SelectNodeTextOrReportError( "Class4" );
					this.txtCertNum4.Text = GeneralInformationNode.SelectNodeTextOrReportError( "CertNum4" );
					this.txtName4.Text = GeneralInformationNode.SelectNodeTextOrReportError( "Name4" );
				}
				
				// Resume normal dirty tracking.
				this.IsLoadingData = false;
			}
		}

		/// <summary>
		/// Only elements that already exist are updated; a missing one, such as Title3, is skipped
		/// and not created. The document is changed in place and the same object is returned, or
		/// null when null was passed in. The dirty flag is left untouched.
		/// </summary>
		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if ( ReportSource != null )
			{
				XmlNode GeneralInformationNode = ReportSource.SelectSingleNode( "CyvaRix/Data/GeneralInformation" );

				if ( GeneralInformationNode != null )
				{
					// NewNode is reused for each field, and each null check guards only its own
					// element.
					XmlNode NewNode = GeneralInformationNode.SelectSingleNode( "Title1" );

					if ( NewNode != null )
					{
						NewNode.InnerText = this.cmbTitle1.Text;
					}

					NewNode = GeneralInformationNode.SelectSingleNode( "Class1" );

					if ( NewNode != null )
					{
						NewNode.InnerText = this.txtClass1.Text;
					}

					NewNode = GeneralInformationNode.SelectSingleNode( "CertNum1" );

					if ( NewNode != null )
					{
						NewNode.InnerText = this.txtCertNum1.Text;
					}

					NewNode = GeneralInformationNode.SelectSingleNode( "Name1" );

					if ( NewNode != null )
					{
						NewNode.InnerText = this.txtName1.Text;
					}

					NewNode = GeneralInformationNode.SelectSingleNode( "Title2" );

					if ( NewNode != null )
					{
						NewNode.InnerText = this.cmbTitle2.Text;
					}

					NewNode = GeneralInformationNode.SelectSingleNode( "Class2" );

					if ( NewNode != null )
					{
						NewNode.InnerText = this.txtClass2.Text;
					}

					NewNode = GeneralInformationNode.SelectSingleNode( "CertNum2" );

					if ( NewNode != null )
					{
						NewNode.InnerText = this.txtCertNum2.Text;
					}

					NewNode = GeneralInformationNode.SelectSingleNode( "Name2" );

					if ( NewNode != null )
					{
						NewNode.InnerText = this.txtName2.Text;
					}

					NewNode = GeneralInformationNode.SelectSingleNode( "Title3" );

					if ( NewNode != null )
					{
						NewNode.InnerText = this.cmbTitle3.Text;
					}

					NewNode = GeneralInformationNode.SelectSingleNode( "Class3" );

					if ( NewNode != null )
					{
						NewNode.InnerText = this.txtClass3.Text;
					}

					NewNode = GeneralInformationNode.SelectSingleNode( "CertNum3" );

					if ( NewNode != null )
					{
						NewNode.InnerText = this.txtCertNum3.Text;
					}

					NewNode = GeneralInformationNode.SelectSingleNode( "Name3" );

					if ( NewNode != null )
					{
						NewNode.InnerText = this.txtName3.Text;
					}

					NewNode = GeneralInformationNode.SelectSingleNode( "Title4" );

					if ( NewNode != null )
					{
						NewNode.InnerText = this.cmbTitle4.Text;
					}

					NewNode = GeneralInformationNode.SelectSingleNode( "Class4" );

					if ( NewNode != null )
					{
						NewNode.InnerText = this.txtClass4.Text;
					}

					NewNode = GeneralInformationNode.SelectSingleNode( "CertNum4" );

					if ( NewNode != null )
					{
						NewNode.InnerText = this.txtCertNum4.Text;
					}

					NewNode = GeneralInformationNode.SelectSingleNode( "Name4" );

					if ( NewNode != null )
					{
						NewNode.InnerText = this.txtName4.Text;
					}
				}
			}

			return ReportSource;
		}

		/// <summary>
		/// IsLoadingData is not set here, so clearing a non-empty field raises its change event and
		/// marks the dialog dirty.
		/// </summary>
		public override void Clear()
		{
			this.cmbTitle1.SelectedIndex = -1;
			this.txtClass1.Text = "";
			this.txtCertNum1.Text = "";
			this.txtName1.Text = "";

			this.cmbTitle2.SelectedIndex = -1;
			this.txtClass2.Text = "";
			this.txtCertNum2.Text = "";
			this.txtName2.Text = "";

			this.cmbTitle3.SelectedIndex = -1;
			this.txtClass3.Text = "";
			this.txtCertNum3.Text = "";
			this.txtName3.Text = "";

			this.cmbTitle4.SelectedIndex = -1;
			this.txtClass4.Text = "";
			this.txtCertNum4.Text = "";
			this.txtName4.Text = "";
		}

		#endregion

		#region Private Methods

		private void LoadTitleCombos()
		{
			// The order here is the order shown in each combo's list. All four combos receive the
			// same entries.
			String[] titles = new string[] { "Day Shift Operator", "Evening Shift Operator", "Night Shift Operator", "Lead Shift Operator" };

			this.cmbTitle1.Items.AddRange( titles );
			this.cmbTitle2.Items.AddRange( titles );
			this.cmbTitle3.Items.AddRange( titles );
			this.cmbTitle4.Items.AddRange( titles );
		}

		#endregion

		#region Event Callbacks

		/// <summary>
		/// Only ever sets IsDirty to true and never clears it. The sender is ignored, so every
		/// wired control has the same effect.
		/// </summary>
		private void OnUpdate( object sender, EventArgs e )
		{
			if ( !this.IsLoadingData )
			{
				this.IsDirty = true;
			}
		}

		#endregion

		#region Overridden Methods

			/// <summary>
			/// Clean up any resources being used.
			/// </summary>
			/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			// components is null unless the designer created a container, so it is disposed only
			// when it exists and managed disposal is requested. base.Dispose runs in every case.
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

	}
}
