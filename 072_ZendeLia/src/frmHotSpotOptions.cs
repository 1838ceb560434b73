/*
 * Edits one hotspot's settings (description, image, image size, link type and link target) and
 * exposes them through properties for the caller to read once the form closes with OK. Either
 * constructor seeds the controls and the private link ID, image name and image size. Load then
 * adds the OK and Paste toolbar buttons and selects the size list entry from _imageSize, so that
 * size must be set before the form loads. The link button fills _linkID and the link text from a
 * picker chosen by the checked radio button, and DoSave returns OK only when the description and
 * the link text are both non-empty.
 */
#region Using Directives
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZendeLia.QuareRen;
#endregion

namespace ZendeLia
{
	public partial class frmHotSpotOptions : ZendeLiaForm
	{
		#region Properties

		/// <summary>
		/// Radio buttons are tested in a fixed order, and External is the fallback. The
		/// parameterless constructor checks none of them, so until the user picks one this returns
		/// External.
		/// </summary>
		public HotSpotType HotSpotType
		{
			get
			{
				if( rdoDataView.Checked )
					return HotSpotType.DataView;
				if( rdoChart.Checked )
					return HotSpotType.Chart;
				if( rdoReportSet.Checked )
					return HotSpotType.ReportSet;

				return HotSpotType.External;
			}
		}

		public string HotSpotDesc
		{
			get{return txtDesc.Text;}
		}

		public bool HotSpotShowDesc
		{
			get{return chkbxShowDescription.Checked;}
		}

		/// <summary>
		/// Set by the constructors, by Paste, or by the DataView, Chart and Report Set pickers.
		/// Choosing an external file leaves it unchanged, so it keeps whatever value it had before.
		/// </summary>
		public int HotSpotLinkID
		{
			get{return _linkID;}
		}

		public string HotSpotLinkText
		{
			get{return atbLinkLocation.Text;}
		}

		public string HotSpotImageName
		{
			get{return _imageName;}
			set{_imageName = value;}
		}

		public ImageSize HotSpotImageSize
		{
			get{return _imageSize;}
			set{_imageSize = value;}
		}

		public bool HotSpotShowImage
		{
			get{return chkbxShowImage.Checked;}
		}
		#endregion


		#region Private Variables
		private int 		_linkID;
		private string		_imageName;
		private ImageSize	_imageSize;
		#endregion


		#region Constructor & Destructor

		public frmHotSpotOptions()
		{
			InitializeComponent();
			// Stays None unless DoSave passes validation, so closing with Escape or the window
			// frame never reports OK.
			DialogResult = DialogResult.None;
			if(Parent !=null || Owner!= null)
				StartPosition= FormStartPosition.CenterParent;
			else
				StartPosition =FormStartPosition.CenterScreen;

			// New hotspots show both the description and the image by default.
			chkbxShowDescription.Checked = true;
			chkbxShowImage.Checked		 = true;
		}

		public frmHotSpotOptions(
			string	Description,
			string	HotSpotImageName,
			ImageSize	HotSpotImageSize,
			HotSpotType	Type,
			int		LinkID,
			string	LinkText,
			bool	ShowDesc,
			bool	ShowImage)
		{
			InitializeComponent();
			DialogResult = DialogResult.None;
			txtDesc.Text = Description;
			chkbxShowDescription.Checked=ShowDesc;
			_imageName = HotSpotImageName;
			_imageSize = HotSpotImageSize;
			// The preview is always loaded at 32x32, whatever the chosen image size is.
			pbImage.Image = QuareRen.QuareRen.GetImage(_imageName,new System.Drawing.Size(32,32));
			chkbxShowImage.Checked=ShowImage;
			rdoDataView.Checked 		= (Type== HotSpotType.DataView);
			rdoChart.Checked			= (Type==HotSpotType.Chart);
			rdoReportSet.Checked		= (Type==HotSpotType.ReportSet);
			// External is also checked when Type matches none of the other three, so exactly one
			// radio button ends up checked.
			rdoExternalLocation.Checked = (Type==HotSpotType.External||(!rdoDataView.Checked&&!rdoChart.Checked&&!rdoReportSet.Checked));
			_linkID						= LinkID;
			// Setting a radio button's Checked raises radioButton_CheckedChanged, which clears the
			// link text. The text must therefore be assigned after the radio buttons.
			atbLinkLocation.Text		= LinkText;
		}
		#endregion


		#region EventHandlers
		private void frmHotSpotOptions_Load(object sender, System.EventArgs e)
		{
			//Setup the help file and keyword
			help.SetHelpKeyword(this, "HotSpotOptions.htm");

			System.Windows.Forms.ToolStripButton btn = new ToolStripButton();
			btn.Name = "btnOK";
			btn.Image = ZendeLiaImaging.GetOffice2013Image16("CheckBox");
			btn.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			btn.Alignment = ToolStripItemAlignment.Right;
			btn.Text = "OK";			
			btn.Click += new EventHandler(btnOK_Click);
			statusBar_Main.Items.Add(btn);

			btn = new ToolStripButton();
			btn.Name = "btnPaste";
			btn.Image = ZendeLiaImaging.GetOffice2013Image16("Paste");
			btn.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			btn.Alignment = ToolStripItemAlignment.Right;
			btn.Padding = new Padding(0, 0, 10, 0);
			btn.Text = "Paste";						
			btn.Click += new EventHandler(btnPaste_Click);
			statusBar_Main.Items.Add(btn);
			statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;

			cmbImageSize.Items.AddRange(Enum.GetNames(typeof(ImageSize)));
			// Relies on the enum values running 0..n-1 in the same order as GetNames. Setting the
			// index raises cmbImageSize_SelectedIndexChanged, which writes the same value back.
			cmbImageSize.SelectedIndex = (int) _imageSize;

			// With the parameterless constructor no radio button is checked, so the link box stays
			// disabled until a type is chosen.
			atbLinkLocation.Enabled = (rdoDataView.Checked||rdoChart.Checked||rdoReportSet.Checked||rdoExternalLocation.Checked);
		}

		private void frmHotSpotOptions_Shown(object sender, EventArgs e)
		{
			LoadLayout(this.Name);
		}

		private void frmHotSpotOptions_FormClosing(object sender, FormClosingEventArgs e)
		{
			SaveLayout(this.Name);
		}

		/// <summary>
		/// Escape closes the form and Enter runs DoSave. Handled keys return true so they never
		/// reach the focused control, and any exception is swallowed, which also returns true.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			try
			{
				if(keyData == Keys.Escape)
					this.Close();
				else if(keyData == Keys.Enter || keyData == Keys.Return)
					DoSave();
				else
					return base.ProcessCmdKey (ref msg, keyData);
			}
			catch{}
			return true;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			DoSave();
		}

		private void btnPaste_Click(object sender, System.EventArgs e)
		{
			IDataObject data			            = Clipboard.GetDataObject();
			// The clipboard format is the full type name of DashboardHotSpot. If that format is
			// absent or the data does not cast, nothing changes.
			string	dataFormat					= typeof(DashboardHotSpot).FullName;
			if(data.GetDataPresent(dataFormat))
			{
				DashboardHotSpot	hotspot			= data.GetData(dataFormat) as DashboardHotSpot;
				if(hotspot != null)
				{
					txtDesc.Text							= hotspot.Desc;
					chkbxShowDescription.Checked			= hotspot.ShowDesc;
					_imageName = hotspot.ImageName;
					pbImage.Image = QuareRen.QuareRen.GetImage(hotspot.ImageName,new Size(32,32));
					cmbImageSize.SelectedIndex				= (int) hotspot.ImageSize;
					chkbxShowImage.Checked					= hotspot.ShowImage;
					rdoDataView.Checked 					= (hotspot.Type== HotSpotType.DataView);
					rdoChart.Checked						= (hotspot.Type==HotSpotType.Chart);
					rdoReportSet.Checked					= (hotspot.Type==HotSpotType.ReportSet);
					rdoExternalLocation.Checked 			= (hotspot.Type==HotSpotType.External);
					// Assigned after the radio buttons for the same reason as in the constructor,
					// because their change handler clears this text.
					atbLinkLocation.Text					= hotspot.LinkText;
					_linkID									= hotspot.LinkID;
				}
			}
		}

		private void btnImage_Click(object sender, System.EventArgs e)
		{
			// Maps the size index to the browser's image size: 1 gives 64, 2 gives 128, 3 gives
			// 256, and 0 or anything else gives 32. For example, index 2 opens the browser at
			// 128x128.
			Size		size	= new Size(32,32);
			switch(cmbImageSize.SelectedIndex)
			{
				case 1:
					size = new Size(64,64);
				break;
				case 2:
					size = new Size(128,128);
				break;
				case 3:
					size = new Size(256,256);
				break;
			}

			using(frmImageBrowser dlg = new frmImageBrowser(size))
				if(FormEx.ShowDialog(dlg, this, null) == DialogResult.OK && dlg.SelectedImage != null && dlg.SelectedImage != string.Empty)
			{
				_imageName = dlg.SelectedImage;
				pbImage.Image = QuareRen.QuareRen.GetImage(dlg.SelectedImage,new Size(32,32));
			}  
		}

		private void radioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			// Switching type discards the old target text, but _linkID keeps its old value until a
			// new pick replaces it.
			atbLinkLocation.Text = null;
			if(rdoDataView.Checked || rdoChart.Checked || rdoReportSet.Checked || rdoExternalLocation.Checked)
			{
				atbLinkLocation.Enabled = true;
			}
			else
			{
				atbLinkLocation.Enabled = false;
			}
		}

		private void atbLinkLocation_OnButtonClick(object sender, System.EventArgs e)
		{
			// Each picker returns a DataRow or null on cancel. Its ID column becomes _linkID, and
			// its name becomes the link text and also the description when the description is
			// empty.
			if(rdoDataView.Checked)
			{
				DataRow row = new dataDataView().GetSelectedItem(this, null);
				if(row != null)
				{
					_linkID                 = (int) row["DataViewID"];
					atbLinkLocation.Text    =       row["DVName"] as string;
					if(string.IsNullOrEmpty(txtDesc.Text))
						txtDesc.Text        =       row["DVName"] as string;
				}
			}
			else if(rdoChart.Checked)
			{
				DataRow row = new dataCharts().GetSelectedItem(this, null);
				if(row != null)
				{
					_linkID					= (int) row["ChartID"];
					atbLinkLocation.Text	=		row["ChartName"] as string;
					if(string.IsNullOrEmpty(txtDesc.Text))
						txtDesc.Text		=		row["ChartName"] as string;
				}
			}
			else if(rdoReportSet.Checked)
			{
				dataReportGroup dl	= new dataReportGroup();
				// Limits the group picker to report sets.
				dl.ReportSetsOnly	= true;
				DataRow row			= dl.GetSelectedItem(this, null);
				if(row != null)
				{
					_linkID				= (int) row["GroupID"];
					atbLinkLocation.Text=       row["GroupName"] as string;
					if(string.IsNullOrEmpty(txtDesc.Text))
						txtDesc.Text	=       row["GroupName"] as string;
				}
			}
			else if(rdoExternalLocation.Checked)
			{
				using(new CenterWinDialog(this))
				using(OpenFileDialog dlg=new OpenFileDialog())
				{		
					dlg.CheckFileExists = true;
					dlg.CheckPathExists=true;
					dlg.Filter      = "All Files (*.*)|*.*";
					dlg.InitialDirectory=System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
					dlg.Multiselect=false;
					dlg.ShowHelp=false;
					dlg.Title="Select the file to which this HotSpot should link.";
					// Only the file path is stored; _linkID is not touched for external links.
					if(dlg.ShowDialog(this)==DialogResult.OK)
						atbLinkLocation.Text=dlg.FileName;
				}
			}
			else
				ZendeLiaMessageBox.Show(this,"Please select the type of hotspot link to create.","Missing Link Type",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
		}

		private void cmbImageSize_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// SelectedIndex is -1 when nothing is selected; the guard keeps the previous size.
			if(cmbImageSize.SelectedIndex >= 0) 
				_imageSize = (ImageSize)cmbImageSize.SelectedIndex;
		}
		#endregion


		#region Utility Methods
		private void DoSave()
		{
			//Setting focus on the status control to force any LostFocus events.  This is done for the
			//status control instead of just the control with the focus because of special case
			//controls that require a second Lostfocus event to properly save their value.  This
			//only needs to be done for ZendeLia controls.
			statusBar_Main.ZendeLia_StatusTextControl.Focus();

			// Checks the description first, so only one message shows at a time and focus moves to
			// the first empty field.
			if(string.IsNullOrEmpty(txtDesc.Text))
			{
				ZendeLiaMessageBox.Show(this,"Description cannot be empty","Incomplete",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				txtDesc.Focus();
				txtDesc.SelectAll();
			}
			else if(string.IsNullOrEmpty(atbLinkLocation.Text))
			{
				ZendeLiaMessageBox.Show(this,"Link target cannot be empty","Incomplete",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				atbLinkLocation.Focus();
				atbLinkLocation.SelectAll();
			}
			else
			{
				DialogResult=DialogResult.OK;
				this.Close();
			}
		}
		#endregion

	}
}
