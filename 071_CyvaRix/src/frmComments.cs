/*
 * Edits the single free-text comment stored at CyvaRix/Data/Comments/Comment in the report XML.
 * LoadData copies that text into the text box, UpdateData writes the box back into the document,
 * and Clear empties it. LoadData sets IsLoadingData around its write so that OnUpdate, fired by
 * TextChanged, does not mark the form dirty for text that came from the document rather than from
 * the user.
 */
using System;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;

using Formula=ZendeLia.ReportingFormula;

namespace CyvaRix {
   public partial class frmComments : baseReportDialog {

      public frmComments() {
         InitializeComponent();
         // Any user edit fires OnUpdate, which sets IsDirty unless a load is running.
         txtComments.TextChanged += new EventHandler( OnUpdate );
      }

      public override void LoadData( XmlDocument ReportSource , int ItemID ) {

         if ( ReportSource != null ) {
            IsLoadingData = true;
            XmlNode comments = ReportSource.SelectSingleNode( "CyvaRix/Data/Comments" );
            if ( comments != null ) {
               txtComments.Text = comments.SelectNodeTextOrReportError( "Comment" );
            }
            IsLoadingData = false;
         }
      }

      public override XmlDocument UpdateData( XmlDocument ReportSource ,
                                              int ItemID ) {
         if ( ReportSource != null ) {
            // A missing Comment element is created under Data, so the edit is kept.
            XmlNode comments = ReportSource.SelectSingleNode(
                     "CyvaRix/Data/Comments/Comment" );
            // Data is only looked up when Comment is missing; if Data is missing too, comments
            // stays null and nothing is written.
            XmlNode dataNode = comments == null ? ReportSource.SelectSingleNode("CyvaRix/Data") : null;
            if (dataNode != null)
               comments = (dataNode.SelectSingleNode("Comments") ?? dataNode.AppendChild(ReportSource.CreateElement("Comments"))).AppendChild(ReportSource.CreateElement("Comment"));
            if ( comments != null ) {
               comments.InnerText = txtComments.Text;
            }
         }
         return ReportSource;
      }

      public override void Clear() {
         txtComments.Text = null;
      }

      private void OnUpdate( object sender , EventArgs e ) {
         if ( !IsLoadingData ) {
            IsDirty = true;
         }
      }

   }

}
