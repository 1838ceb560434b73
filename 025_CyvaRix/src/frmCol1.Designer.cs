namespace CyvaRix
{
    public partial class frmCol1 : ZendeLia.baseReportDialog
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblColumn;
        private ZendeLia.ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.Label lblLocationParameter;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Label lblDecimal;
        private System.Windows.Forms.Label lblUnits;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtHeader;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.TextBox txtParamCode;
        private System.Windows.Forms.Label lblParamCode;
        private System.Windows.Forms.Label lblColumnDescription;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtUnits;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
    }
}
