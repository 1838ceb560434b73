/*
 * Edits the report's free-text comment, which is stored at CyvaRix/Data/Comments/Comment. LoadData
 * fills the text box and reads the NotEdmr flag, which hides the box in electronic mode.
 * UpdateData writes the text back and creates any missing elements, and edits mark the dialog
 * dirty only outside loading.
 */
using System;
using System.Windows.Forms;
using ZendeLia;
using System.Xml;

namespace CyvaRix
{
	public partial class frmComments : baseReportDialog
	{
		#region Data Members
		private bool isEdmr = false;
		#endregion

		public frmComments()
		{
			InitializeComponent();
			txtComments.TextChanged += OnUpdate;
		}

		#region Load/Update/Clear Methods
		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				IsLoadingData = true;
				XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Comments");
				if (node != null)
				{
					txtComments.Text = node.SelectNodeTextOrReportError("Comment");
				}
				#region Is EDMR?
				node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties/NotEdmr");
				if (node != null)
				{
					// As in frmColumn1, only the text "0" selects electronic mode.
					isEdmr = string.Compare(node.InnerText, "0") == 0;
				}
				#endregion
				IsLoadingData = false;
			}
			// The box is hidden in electronic mode, but UpdateData still writes its text
			// regardless of isEdmr.
			txtComments.Visible = !isEdmr;
			if (isEdmr)
			{
				lblComments.Text = "(Not used for electronic reporting)";
			}
		}

		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Comments/Comment");
				// The Data node is looked up only when Comment is missing. For example, Data with
				// no Comments child gains a Comments element holding a new Comment. If Comments
				// exists without a Comment, only Comment is appended. If Data is missing, nothing
				// is written.
				XmlNode dataNode = node == null ? ReportSource.SelectSingleNode("CyvaRix/Data") : null;
				if (dataNode != null)
					node = (dataNode.SelectSingleNode("Comments") ?? dataNode.AppendChild(ReportSource.CreateElement("Comments"))).AppendChild(ReportSource.CreateElement("Comment"));
				if (node != null)
				{
					node.InnerText = txtComments.Text;
				}
			}
			return ReportSource;
		}
		public override void Clear()
		{
			txtComments.Text = null;
		}
		#endregion

		#region Event Handlers
		private void OnUpdate(object sender, EventArgs e)
		{
			if (!IsLoadingData)
			{
				IsDirty = true;
			}
		}
		#endregion
	}
}
