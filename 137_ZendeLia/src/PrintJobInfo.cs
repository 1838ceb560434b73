using System;
using System.Collections.Generic;
using System.Drawing.Printing;

namespace ZendeLia
{
    /// <summary>
    /// What the print dialog (frmPrintDialog) was asked and answered for one print job. Options
    /// are the caller's own yes/no print settings, shown as check boxes by name. A page of -1
    /// means not chosen yet.
    /// </summary>
    public class PrintJobInfo
    {
        public string DocumentName = "";
        public string PrinterName = "";
        public bool Landscape;
        public int Copies = 1;
        public bool Collate;
        public PrintRange Range = PrintRange.AllPages;
        public int StartPage = -1;
        public int EndPage = -1;
        public bool SaveToPDF;
        public bool SaveToImage;
        public bool EmailPDF;
        public Dictionary<string, bool> Options = new Dictionary<string, bool>();
    }
}
