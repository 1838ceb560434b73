//--------------------------Report Properties-----------------------------------
using System;
using System.Windows.Forms;
using System.Drawing.Printing;


//Collection of Classes used for Sample Tracking Report Templates.
namespace ZendeLia
{
    // Sample Tracking - Data Verification Report
    public class ReportVerifyData
    {
        /// <summary>
        /// Index is the only numeric field; every other value, including DataCount, is held as a
        /// string, so code that does arithmetic on a count must parse it first.
        /// </summary>
        public int Index;
        public string FacName;
        public string LocName;
        public string ParName;
        public string Exceptions;
        public string DataCount;
        public string Frequency;
        public string PermitFreq;
        public string SampleType;
        public string PermitType;

        /// <summary>
        /// The empty constructor leaves Index at 0 and every string field null, so callers must set
        /// the fields themselves before using them.
        /// </summary>
        public ReportVerifyData()
        { }

        /// <summary>
        /// The parameters map to fields in declaration order: strEx fills Exceptions and strType
        /// fills SampleType.
        /// </summary>
        public ReportVerifyData(int index, string strFacName, string strLocName, string strParName,
                                string strEx, string strDataCount, string strFreq, string strPermitFreq, string strType, string strPermitType)
        {
            Index = index;
            FacName = strFacName;
            LocName = strLocName;
            ParName = strParName;
            Exceptions = strEx;
            DataCount = strDataCount;
            Frequency = strFreq;
            PermitFreq = strPermitFreq;
            SampleType = strType;
            PermitType = strPermitType;
        }
    }
}//namespace ZendeLia
