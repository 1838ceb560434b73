using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ZendeLia
{
	public partial class frmTools : ZendeLiaForm
	{
		/// <summary>True while the OPC/DDE page reads its link once a second.</summary>
		private bool _opcddeExecuting;

		/// <summary>The status bar tells which calculator is shown.</summary>
		private void UpdateStatusText()
		{
			statusBar_Main.ZendeLia_StatusText = tabControl1.SelectedTab == null ? "Ready." :
				string.Format("{0}: enter the values; the results are calculated as you type.", tabControl1.SelectedTab.Text);
		}

		/// <summary>
		/// Fills a calculator box with the stored value of a location:parameter on a date, both
		/// picked by the user, as the other calculators' value buttons do.
		/// </summary>
		private void PickLPValue(ZendeLiaTextBox Box)
		{
			DataRow drLocation = ((dataBaseClass)new dataLP(null, dataLocation.LocType.All)).GetSelectedItem(this);
			if ((drLocation == null) ||
				(drLocation["FacName"] is System.DBNull) ||
				(drLocation["LocName"] is System.DBNull) ||
				(drLocation["ParName"] is System.DBNull))
				return;
			using (Calendar calendar = new Calendar())
			{
				if (FormEx.ShowDialog(calendar, this, null) == DialogResult.OK)
				{
					Box.Text = dataData.GetSingleValue((string)drLocation["FacName"], (string)drLocation["LocName"], (string)drLocation["ParName"], calendar.DateTime, null).ToStringFull();
					Recalc();
				}
			}
		}

		#region Percent Solutions
		/// <summary>Shows the inputs and results of the chosen calculation with their captions.</summary>
		void cmbPercentSolutions_Type_SelectedIndexChanged(object sender, EventArgs e)
		{
			string[][] captions = {
				new[] { "Solution Volume:", "Solution Strength (%):", "Water Volume:", null, "Total Volume:", "Final Strength (%):" },
				new[] { "Volume 1:", "Strength 1 (%):", "Volume 2:", "Strength 2 (%):", "Total Volume:", "Final Strength (%):" },
				new[] { "Strength 1 (%):", "Strength 2 (%):", "Total Volume:", "Target Strength (%):", "Volume of Solution 1:", "Volume of Solution 2:" } };
			Label[] labels = { lblPercentSolutions_Label1, lblPercentSolutions_Label2, lblPercentSolutions_Label3, lblPercentSolutions_Label4, lblPercentSolutions_Label5, lblPercentSolutions_Label6 };
			ZendeLiaTextBox[] boxes = { atbPercentSolutions_Box1, atbPercentSolutions_Box2, atbPercentSolutions_Box3, atbPercentSolutions_Box4, atbPercentSolutions_Box5, atbPercentSolutions_Box6 };
			for (int i = 0; i < labels.Length; i++)
			{
				string caption = cmbPercentSolutions_Type.SelectedIndex >= 0 ? captions[cmbPercentSolutions_Type.SelectedIndex][i] : null;
				labels[i].Text = caption;
				labels[i].Visible = boxes[i].Visible = caption != null;
			}
			Recalc();
		}

		void atbPercentSolutions_Box1_TextChanged(object sender, EventArgs e) { Recalc(); }
		void atbPercentSolutions_Box2_TextChanged(object sender, EventArgs e) { Recalc(); }
		void atbPercentSolutions_Box3_TextChanged(object sender, EventArgs e) { Recalc(); }
		void atbPercentSolutions_Box4_TextChanged(object sender, EventArgs e) { Recalc(); }
		void atbPercentSolutions_Box1_OnButtonClick(object sender, EventArgs e) { PickLPValue(atbPercentSolutions_Box1); }
		void atbPercentSolutions_Box2_OnButtonClick(object sender, EventArgs e) { PickLPValue(atbPercentSolutions_Box2); }
		void atbPercentSolutions_Box3_OnButtonClick(object sender, EventArgs e) { PickLPValue(atbPercentSolutions_Box3); }
		void atbPercentSolutions_Box4_OnButtonClick(object sender, EventArgs e) { PickLPValue(atbPercentSolutions_Box4); }
		#endregion

		#region Flow Estimate
		/// <summary>Shows the dimensions the chosen device needs, with their units, and its picture.</summary>
		void cmbFlowEstimate_Type_SelectedIndexChanged(object sender, EventArgs e)
		{
			string[] captions = flowEstimateControlsList[cmbFlowEstimate_Type.SelectedIndex];
			Label[] labels = { lblFlowEstimate_DimensionA, lblFlowEstimate_DimensionB, lblFlowEstimate_DimensionC, lblFlowEstimate_DimensionD };
			ZendeLiaTextBox[] boxes = { atbFlowEstimate_DimensionA, atbFlowEstimate_DimensionB, atbFlowEstimate_DimensionC, atbFlowEstimate_DimensionD };
			for (int i = 0; i < labels.Length; i++)
			{
				labels[i].Text = captions[i];
				labels[i].Visible = boxes[i].Visible = captions[i].Length > 0;
			}
			if (cmbFlowEstimate_Type.SelectedIndex < flowEstimateImageList.Images.Count)
				pbFlowEstimate.Image = flowEstimateImageList.Images[cmbFlowEstimate_Type.SelectedIndex];
			Recalc();
		}

		void atbFlowEstimate_DimensionA_TextChanged(object sender, EventArgs e) { Recalc(); }
		void atbFlowEstimate_DimensionB_TextChanged(object sender, EventArgs e) { Recalc(); }
		void atbFlowEstimate_DimensionC_TextChanged(object sender, EventArgs e) { Recalc(); }
		void atbFlowEstimate_DimensionD_TextChanged(object sender, EventArgs e) { Recalc(); }
		void atbFlowEstimate_DimensionA_OnButtonClick(object sender, EventArgs e) { PickLPValue(atbFlowEstimate_DimensionA); }
		void atbFlowEstimate_DimensionB_OnButtonClick(object sender, EventArgs e) { PickLPValue(atbFlowEstimate_DimensionB); }
		void atbFlowEstimate_DimensionC_OnButtonClick(object sender, EventArgs e) { PickLPValue(atbFlowEstimate_DimensionC); }
		void atbFlowEstimate_DimensionD_OnButtonClick(object sender, EventArgs e) { PickLPValue(atbFlowEstimate_DimensionD); }
		#endregion

		#region Loading
		void cmbLoading_ConcentrationUnits_SelectedIndexChanged(object sender, EventArgs e) { Recalc(); }
		void cmbLoading_FlowRateUnits_SelectedIndexChanged(object sender, EventArgs e) { Recalc(); }
		void cmbLoading_LoadingIn_SelectedIndexChanged(object sender, EventArgs e) { Recalc(); }
		void chkbx834LbGal_CheckedChanged(object sender, EventArgs e) { Recalc(); }
		void atbLoading_FlowRate_TextChanged(object sender, EventArgs e) { Recalc(); }
		void atbLoading_Concentration_TextChanged(object sender, EventArgs e) { Recalc(); }
		void atbLoading_FlowRate_OnButtonClick(object sender, EventArgs e) { PickLPValue(atbLoading_FlowRate); }
		void atbLoading_Concentration_OnButtonClick(object sender, EventArgs e) { PickLPValue(atbLoading_Concentration); }
		#endregion

		#region OPC/DDE
		/// <summary>An OPC link is node, server and item; a DDE link is service, topic and item.</summary>
		void rbOPCDDE_Click(object sender, EventArgs e)
		{
			bool opc = rbOPCDDE_OPC.Checked;
			lblOPCDDE_NodeService.Text = opc ? "Node:" : "Service:";
			lblOPCDDE_ServerTopic.Text = opc ? "Server:" : "Topic:";
			lblOPCDDE_Item.Text = "Item:";
			_opcddeExecuting = false;
			txtOPCDDE_Result.Text = "";
			atbOPCDDE_Error.Text = "";
		}

		/// <summary>Copies the link as the three values separated by '|'.</summary>
		void btnOPCDDE_Copy_Click(object sender, EventArgs e)
		{
			Clipboard.SetText(string.Join("|", atbOPCDDE_NodeService.Text, atbOPCDDE_ServerTopic.Text, atbOPCDDE_Item.Text));
		}

		/// <summary>Takes a link copied as values separated by '|' (or '!' between topic and item, as DDE links are written).</summary>
		void btnOPCDDE_Paste_Click(object sender, EventArgs e)
		{
			if (!Clipboard.ContainsText())
				return;
			string[] parts = Clipboard.GetText().Trim().Split('|', '!');
			ZendeLiaTextBox[] boxes = { atbOPCDDE_NodeService, atbOPCDDE_ServerTopic, atbOPCDDE_Item };
			for (int i = 0; i < boxes.Length; i++)
				boxes[i].Text = i < parts.Length ? parts[i] : "";
		}

		void atbOPCDDE_NodeService_OnButtonClick(object sender, EventArgs e)
		{
			ChooseText(atbOPCDDE_NodeService, rbOPCDDE_OPC.Checked ? new[] { Environment.MachineName, "localhost" } : new string[0]);
		}

		void atbOPCDDE_ServerTopic_OnButtonClick(object sender, EventArgs e)
		{
			ChooseText(atbOPCDDE_ServerTopic, new string[0]);
		}

		/// <summary>For OPC, offers the tags of the server named.</summary>
		void atbOPCDDE_Item_OnButtonClick(object sender, EventArgs e)
		{
			ChooseText(atbOPCDDE_Item, rbOPCDDE_OPC.Checked && atbOPCDDE_ServerTopic.Text.Length > 0
				? OPCServer.GetTagsList(atbOPCDDE_NodeService.Text, atbOPCDDE_ServerTopic.Text).Cast<object>().Select(o => o.ToString()).ToArray()
				: new string[0]);
		}

		/// <summary>Drops down the choices under a box; a choice replaces its text.</summary>
		private void ChooseText(ZendeLiaTextBox Box, string[] Choices)
		{
			ContextMenuStrip menu = new ContextMenuStrip();
			foreach (string choice in Choices)
				menu.Items.Add(choice, null, (s, ea) => Box.Text = ((ToolStripItem)s).Text);
			if (menu.Items.Count == 0)
				menu.Items.Add("(nothing to choose from)").Enabled = false;
			menu.Show(Box, 0, Box.Height);
		}

		/// <summary>Starts (or stops) reading the link once a second.</summary>
		void btnOPCDDE_Execute_Click(object sender, EventArgs e)
		{
			_opcddeExecuting = !_opcddeExecuting;
			if (_opcddeExecuting)
				timerOPCDDE_Tick(sender, e);
		}

		void timerOPCDDE_Tick(object sender, EventArgs e)
		{
			if (!_opcddeExecuting)
				return;
			if (rbOPCDDE_OPC.Checked)
			{
				object value;
				string error;
				OPCServer.GetValue(atbOPCDDE_NodeService.Text, atbOPCDDE_ServerTopic.Text, atbOPCDDE_Item.Text, out value, out error);
				txtOPCDDE_Result.Text = value == null ? "" : value.ToString();
				atbOPCDDE_Error.Text = error;
			}
			else
			{
				using (ZendeLiaDdeml dde = new ZendeLiaDdeml(false, 3000, ddeNA ?? "#N/A"))
				{
					string value = "";
					bool ok = dde.SendRequest(ref value, atbOPCDDE_NodeService.Text, atbOPCDDE_ServerTopic.Text, atbOPCDDE_Item.Text);
					txtOPCDDE_Result.Text = value;
					atbOPCDDE_Error.Text = ok ? "" : "The DDE link could not be read.";
				}
			}
		}
		#endregion
	}
}
