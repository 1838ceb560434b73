/*
 * Event data that holds a wrapped EventArgs, two name strings and a printedToPaper flag, all
 * public fields that the caller sets after the empty constructor.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using Ionic.Zip;
using C1.C1Pdf;
using DevExpress.Images;

namespace ZendeLia
{
    public class PrintItemClickedArgs : EventArgs 
    {
        public EventArgs EvtArgs;

        public string menuName;
        public string reportName;
        public bool printedToPaper;

        public PrintItemClickedArgs()
        {
            
        }
    }
}
