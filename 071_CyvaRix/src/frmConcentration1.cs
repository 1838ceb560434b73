/*
 * Edits the Concentration1 settings of one row of the report XML, where row ItemID maps to the
 * 1-based XPath Section[ItemID + 1]. The constructor fills the three combo lists from
 * ReportingFormula and hooks every input's change events to OnUpdate, which sets IsDirty only
 * while IsLoadingData is false. LoadData reads the row's facility, location and parameter names
 * into flp, fills the inputs, and disables the sample NODI combo when a parameter-level or
 * form-level NODI code is already set. UpdateData writes the inputs back, but only into elements
 * that already exist. btnFormula_Click uses the facility name in flp to offer formulas.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;

using Formula = ZendeLia.ReportingFormula;

namespace CyvaRix {
   public partial class frmConcentration1: baseReportDialog {

      public override bool IsListAnchor {
         get {
            return true;
         }
      }

      /// <summary>
      /// Holds the names read by the last LoadData; btnFormula_Click relies on its FacName, so
      /// before any row is loaded it is a default FLP.
      /// </summary>
      FLP flp = new FLP();

      public frmConcentration1() {
         InitializeComponent();
         LoadFormulaCombo();
         LoadPermitTextCombo();
         LoadSampleNODICombo();
         // Combos hook both events, so a pick from the list and typed text both mark the form
         // dirty.
         cmbFormula.SelectionChangeCommitted += new EventHandler( OnUpdate );
         cmbFormula.TextChanged += new EventHandler( OnUpdate );
         txtPermit.TextChanged += new EventHandler( OnUpdate );
         cmbPermitText.TextChanged += new EventHandler( OnUpdate );
         txtNoData.TextChanged += new EventHandler( OnUpdate );
         txtLessThan.TextChanged += new EventHandler( OnUpdate );
         txtLessThanText.TextChanged += new EventHandler( OnUpdate );
         cmbSampleNODI.SelectionChangeCommitted += new EventHandler( OnUpdate );
         cmbSampleNODI.TextChanged += new EventHandler( OnUpdate );
      }

      public override void LoadData(XmlDocument ReportSource, int ItemID) {

         // A negative ItemID disables every control and skips loading, so the fields keep whatever
         // text they had.
         foreach ( Control control in Controls ) {
            control.Enabled = ( ItemID >= 0 );
         }

         if ( ReportSource != null && ItemID >= 0 ) {

            IsLoadingData = true;
            // Shown row is 1-based: ItemID 0 gives "Concentration 1, Row 1".
            lblConcentration.Text = String.Format( "Concentration 1, Row {0}" ,
                                                   ItemID + 1 );

            bool reportingUsed = false;
            string reportingValue = null;

            XmlNode section = null;
            section = ReportSource.SelectSingleNode( "CyvaRix/Data/Sections/Section["
                      + ( ItemID + 1 ) + "]" );
            if ( section != null ) {
               // A non-empty parameter-level code sets reportingUsed, which later disables the
               // sample NODI combo.
               reportingValue = section.SelectNodeTextOrReportError( "ParameterNODICode" );
               if ( !string.IsNullOrEmpty( reportingValue ) ) {
                  reportingUsed = true;
               }
               flp = new FLP(section.SelectNodeTextOrReportError("FacName"),
                             section.SelectNodeTextOrReportError( "LocName" ),
                             section.SelectNodeTextOrReportError("ParName"));
               txtLocationParameter.Text = flp.ToString();

               // section is reused to point at this row's Concentration1 child.
               section = section.SelectSingleNode( "Concentration1" );
               if ( section != null ) {
                  cmbFormula.Text = section.SelectNodeTextOrReportError( "Formula" );
                  txtPermit.Text = section.SelectNodeTextOrReportError( "Permit" );
                  cmbPermitText.Text = section.SelectNodeTextOrReportError("PermitText" );
                  txtNoData.Text = section.SelectNodeTextOrReportError("NoDataText" );
                  txtLessThan.Text = section.SelectNodeTextOrReportError("LessThan" );
                  txtLessThanText.Text = section.SelectNodeTextOrReportError("LessThanText" );
                  reportingValue = section.SelectNodeTextOrReportError( "SampleNODICode" );
                  // Cleared first so a code that matches no item leaves no selection, not the
                  // previous row's item.
                  cmbSampleNODI.SelectedItem = null;
                  foreach ( string item in cmbSampleNODI.Items ) {
                     // Items start with their code; UpdateData stores only the first character of
                     // the chosen item, so a prefix match finds it again.
                     if ( item.StartsWith( reportingValue ) ) {
                        cmbSampleNODI.SelectedItem = item;
                        break;
                     }
                  }
               }
            }

            // reportingValue is overwritten here; only reportingUsed carries the earlier result,
            // so either code being non-empty disables the combo.
            section = ReportSource.SelectSingleNode( "CyvaRix/Data/Reporting" );
            if ( section != null ) {
               reportingValue = section.SelectNodeTextOrReportError( "FormNODICode" );
               if ( !string.IsNullOrEmpty( reportingValue ) ) {
                  reportingUsed = true;
               }
            }

            if ( reportingUsed ) {
               cmbSampleNODI.Enabled = false;
            } else {
               cmbSampleNODI.Enabled = true;
            }

            IsLoadingData = false;
         }

      }

      public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID) {
         if ( ReportSource != null && ItemID >= 0 ) {
            // Only the Concentration1 of the given row is touched; no elements are created.
            XmlNode c1 = ReportSource.SelectSingleNode( "CyvaRix/Data/Sections/Section["
                         + ( ItemID + 1 ) + "]/Concentration1" );
            if ( c1 != null ) {
               // Each field is written only if its element exists, so a missing element keeps the
               // edit out of the document.
               XmlNode node = c1.SelectSingleNode( "Formula" );
               if ( node != null ) {
                  node.InnerText = cmbFormula.Text;
               }
               node = c1.SelectSingleNode( "Permit" );
               if ( node != null ) {
                  node.InnerText = txtPermit.Text;
               }
               node = c1.SelectSingleNode( "PermitText" );
               if ( node != null ) {
                  node.InnerText = cmbPermitText.Text;
               }
               node = c1.SelectSingleNode( "NoDataText" );
               if ( node != null ) {
                  node.InnerText = txtNoData.Text;
               }
               node = c1.SelectSingleNode( "LessThan" );
               if ( node != null ) {
                  node.InnerText = txtLessThan.Text;
               }
               node = c1.SelectSingleNode( "LessThanText" );
               if ( node != null ) {
                  node.InnerText = txtLessThanText.Text;
               }
               node = c1.SelectSingleNode("SampleNODICode" );
               if ( node != null ) {
                  // Index 0 counts as no code and writes null; any other item stores just its
                  // first character.
                  node.InnerText = ( cmbSampleNODI.SelectedIndex > 0 ? cmbSampleNODI.Text.Substring( 0 , 1 ) : null );
               }
            }
         }

         return ReportSource;
      }

      public override void Clear() {
         cmbFormula.Text = null;
         txtPermit.Text = null;
         cmbPermitText.Text = null;
         txtNoData.Text = null;
         txtLessThan.Text = null;
         txtLessThanText.Text = null;
         // Index 0 is the entry UpdateData treats as no code.
         cmbSampleNODI.SelectedIndex = 0;
      }

      private void btnFormula_Click(object sender, EventArgs e) {
         // Formula choices are asked for by the loaded row's facility name; a null result leaves
         // the current text unchanged.
         DataRow formula = new dataFormula( flp.FacName ).GetSelectedItem(this);
         if ( formula != null ) {
            cmbFormula.Text = formula["FormulaName"] as string;
         }
      }

      private void LoadFormulaCombo() {
         cmbFormula.Items.Clear();
         cmbFormula.Items.AddRange( Formula.ReportFormulaNames );
      }

      private void LoadPermitTextCombo() {
         cmbPermitText.Items.Clear();
         cmbPermitText.Items.AddRange( Formula.ReportStandardDMRPermitText );
      }

      private void LoadSampleNODICombo() {
         cmbSampleNODI.Items.Clear();
         cmbSampleNODI.Items.AddRange( Formula.ReportNetDMRNODICodes );
      }

      private void OnUpdate( object sender , EventArgs e ) {
         // Skips changes made by LoadData filling the controls.
         if ( !IsLoadingData ) {
            IsDirty = true;
         }
      }

   }

}
