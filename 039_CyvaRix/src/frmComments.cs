/*
 * Edits the free-text comment of a report held as XML under CyvaRix/Data/Comments/Comment.
 * LoadData copies the stored text into the box while IsLoadingData is raised, so the TextChanged
 * handler does not mark the dialog dirty for a programmatic fill. UpdateData writes the box back
 * into the same document and returns it, and Clear empties the box.
 */
using ZendeLia;
using System;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
	public partial class frmComments : baseReportDialog
	{
		public frmComments()
		{
			InitializeComponent();

			txtComments.TextChanged += OnUpdate;
		}

		public override void LoadData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				base.IsLoadingData = true;
				XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Comments");
				if (node != null)
				{
					txtComments.Text = node.SelectNodeTextOrReportError("Comment");
				}
				base.IsLoadingData = false;
			}
		}

		public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				XmlNode commentNode = ReportSource.SelectSingleNode("CyvaRix/Data/Comments/Comment");
				// A missing Comment node is created under Data, so the edit is kept.
				if (commentNode == null)
				{
					XmlNode dataNode = ReportSource.SelectSingleNode("CyvaRix/Data");
					if (dataNode != null)
					{
						// Reuses an existing Comments element or appends a new one; if Data itself
						// is absent, commentNode stays null and nothing is written.
						XmlNode commentsNode = dataNode.SelectSingleNode("Comments") ?? dataNode.AppendChild(ReportSource.CreateElement("Comments"));
						commentNode = commentsNode.AppendChild(ReportSource.CreateElement("Comment"));
					}
				}
				if (commentNode != null)
				{
					commentNode.InnerText = txtComments.Text;
				}
			}

			return ReportSource;
		}

		public override void Clear()
		{
			// IsLoadingData is not raised here, so a change of text reaches OnUpdate like a user
			// edit.
			txtComments.Text = null;
		}

		/// <summary>
		/// Shared TextChanged handler that marks the dialog dirty only for changes made outside
		/// LoadData.
		/// </summary>
		private void OnUpdate(object sender, EventArgs e)
		{
			if (!IsLoadingData)
			{
				IsDirty = true;
			}
		}
	}
}
