/*
 * Edits the CyvaRix/Data/C7 entry of a report XML document. LoadData reads FacName, LocName and
 * ParName into _flp and reads Decimal and ColType into the spinner and Feet/Psi buttons.
 * UpdateData writes those values back into existing child elements of the same node. Control
 * change events feed OnUpdate, which sets IsDirty unless IsLoadingData is raised by LoadData.
 */
using System;
using System.Windows.Forms;

using ZendeLia;

namespace CyvaRix
{
	/// <summary>
	/// Settings panel for the report's drawdown column, bound to the CyvaRix/Data/C7 node of the
	/// report XML.
	/// </summary>
	public class frmColumnGeneral7 : baseReportDialog
	{
        /// <summary>
        /// This is what UpdateData saves as FacName, LocName and ParName. The text box only shows
        /// its ToString, so keep both in step.
        /// </summary>
        private FLP _flp = new FLP();

		System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblColumn;
		private ZendeLia.ZendeLiaTextBox atbLocationParameter;
		private System.Windows.Forms.Label lblLocationParameter;
		private System.Windows.Forms.Button btnReset;
		private System.Windows.Forms.Label lblDecimal;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton rdoPsi;
		private System.Windows.Forms.RadioButton rdoFeet;
		private System.Windows.Forms.NumericUpDown nupdnDecimal;
	
		public frmColumnGeneral7()
		{
			InitializeComponent();
        
			// These handlers are attached only after the designer has set the controls, so initial
			// values do not mark the form dirty.
			atbLocationParameter.TextChanged  += OnUpdate;
			nupdnDecimal.ValueChanged         += OnUpdate;
			rdoFeet.CheckedChanged            += OnUpdate;
			rdoPsi.CheckedChanged             += OnUpdate;
		}
		
		//  
		//  LoadData
		//  
        public override void LoadData
			(System.Xml.XmlDocument ReportSource, int ItemID)
		{
			if ( ReportSource != null )
			{
				// This keeps the control changes below from setting IsDirty. It is reset
				// afterwards whether or not C7 exists.
				IsLoadingData = true;

				lblColumn.Text = "Draw Down";

                System.Xml.XmlNode node = null;
                node = ReportSource.SelectSingleNode("CyvaRix/Data/C7");

                if ( node != null )
                {
                    // This replaces the whole selection, so an earlier pick from the text box
                    // button is lost.
                    _flp = new FLP( node.SelectNodeTextOrReportError("FacName"),
                                    node.SelectNodeTextOrReportError("LocName"),
                                    node.SelectNodeTextOrReportError("ParName"));
                    atbLocationParameter.Text = _flp.ToString();
                    
					int i;
                    // Non-integer text gives 0. The spinner's designer range is 0 to 10.
                    if ( int.TryParse(node.SelectNodeTextOrReportError("Decimal"), out i) )
					{
						nupdnDecimal.Value = (decimal)i;
					}
					else
					{
						nupdnDecimal.Value = 0;
					}

                    // 0 checks Feet and 1 checks Psi. Any other number, such as 3, unchecks both,
                    // while text that is not a number checks Feet.
                    if ( int.TryParse(node.SelectNodeTextOrReportError("ColType"), out i) )
					{
						rdoFeet.Checked = (i == 0);
						rdoPsi.Checked  = (i == 1);
					}
					else
					{
						rdoFeet.Checked = true;
						rdoPsi.Checked  = false;
					}
				}

				IsLoadingData = false;
			}
		}
		
		//  
		//  UpdateData
		//  
        public override System.Xml.XmlDocument UpdateData
			(System.Xml.XmlDocument ReportSource, int ItemID)
		{
			if ( ReportSource != null )
			{
				// Values go only into child elements that already exist under C7; missing ones are
				// not created.
				System.Xml.XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/C7");
				
				if ( node != null )
				{
					System.Xml.XmlNode node2 = node.SelectSingleNode("FacName");
					
					if ( node2 != null )
					{
						node2.InnerText = _flp.FacName;
					}

					node2 = node.SelectSingleNode("LocName");
						
					if ( node2 != null )
					{
						node2.InnerText = _flp.LocName;
					}

					node2 = node.SelectSingleNode("ParName");
						
					if ( node2 != null )
					{
						node2.InnerText = _flp.ParName;
					}
					
					node2 = node.SelectSingleNode("Decimal");
					
					if ( node2 != null )
					{
						node2.InnerText = nupdnDecimal.Value.ToString();
					}
					
					node2 = node.SelectSingleNode("ColType");
					
					if ( node2 != null )
					{
						if ( rdoFeet.Checked )
						{
							node2.InnerText = "0";
						}
						else if ( rdoPsi.Checked )
						{
							node2.InnerText = "1";
						}
						else
						{
							// This branch runs when neither button is checked, for example after
							// ColType 3 was loaded, and stores 0.
							node2.InnerText = "0";
						}
					}
				}
			}

			// The same document object is updated in place and returned.
			return ReportSource;
		}
		
		//  
		//  Clear
		//  
        public override void Clear()
		{
            // Clear runs without IsLoadingData, so changed values here mark the form dirty.
            _flp = new FLP();
			atbLocationParameter.Text = null;
            nupdnDecimal.Value = 0;
			   
			rdoFeet.Checked = true;
			rdoPsi.Checked  = false;
		}
        
		//  
		//  atbLocationParameter_OnButtonClick
		//  
        private void atbLocationParameter_OnButtonClick
			(object sender, EventArgs e)
		{
            // When GetFLP returns null nothing changes. Otherwise the result becomes _flp and
            // supplies the text and decimal count.
            var flp = GetFLP(_flp);

            if (flp != null )
			{
                _flp = flp;
                atbLocationParameter.Text =     flp.ToString();
				nupdnDecimal.Value =            flp.Decimal;
			}
		}
		
		//  
		//  btnReset_Click
		//  
        private void btnReset_Click
			(object sender, EventArgs e)
		{
			Clear();
		}
		
		//  
		//  OnUpdate
		//  
        private void OnUpdate
			(object sender, EventArgs e)
		{
			// Edits are counted only after LoadData has finished filling the controls.
			if ( ! IsLoadingData )
			{
				IsDirty = true;
			}
		}
		
		//  
		//  Dispose
		//  
        protected override void Dispose
			(bool disposing)
		{
			if ( disposing )
			{
				if ( components != null ) 
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}
		
		//  
		//  InitializeComponent
		//  
        private void InitializeComponent()
		{
            this.lblColumn = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoPsi = new System.Windows.Forms.RadioButton();
            this.rdoFeet = new System.Windows.Forms.RadioButton();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblColumn
            // 
            this.lblColumn.AutoSize = true;
            this.lblColumn.Location = new System.Drawing.Point(12, 9);
            this.lblColumn.Name = "lblColumn";
            this.lblColumn.Size = new System.Drawing.Size(55, 13);
            this.lblColumn.TabIndex = 0;
            this.lblColumn.Text = "Parameter";
            // 
            // atbLocationParameter
            // 
            this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter.Location = new System.Drawing.Point(20, 91);
            this.atbLocationParameter.Name = "atbLocationParameter";
            this.atbLocationParameter.ReadOnly = true;
            this.atbLocationParameter.Size = new System.Drawing.Size(340, 20);
            this.atbLocationParameter.TabIndex = 1;
            this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(12, 75);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameter.TabIndex = 1;
            this.lblLocationParameter.Text = "Facility:Location Parameter:";
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(305, 37);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(55, 23);
            this.btnReset.TabIndex = 4;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(12, 134);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 2;
            this.lblDecimal.Text = "Decimal:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdoPsi);
            this.groupBox1.Controls.Add(this.rdoFeet);
            this.groupBox1.Location = new System.Drawing.Point(15, 196);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(93, 78);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Units";
            // 
            // rdoPsi
            // 
            this.rdoPsi.AutoSize = true;
            this.rdoPsi.Location = new System.Drawing.Point(6, 42);
            this.rdoPsi.Name = "rdoPsi";
            this.rdoPsi.Size = new System.Drawing.Size(39, 17);
            this.rdoPsi.TabIndex = 4;
            this.rdoPsi.TabStop = true;
            this.rdoPsi.Text = "Psi";
            this.rdoPsi.UseVisualStyleBackColor = true;
            // 
            // rdoFeet
            // 
            this.rdoFeet.AutoSize = true;
            this.rdoFeet.Location = new System.Drawing.Point(6, 19);
            this.rdoFeet.Name = "rdoFeet";
            this.rdoFeet.Size = new System.Drawing.Size(46, 17);
            this.rdoFeet.TabIndex = 3;
            this.rdoFeet.TabStop = true;
            this.rdoFeet.Text = "Feet";
            this.rdoFeet.UseVisualStyleBackColor = true;
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(20, 150);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 2;
            // 
            // frmColumnGeneral7
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmColumnGeneral7";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral7";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	}
}
