/*
 * SectionData holds one section's settings as public fields. Callers fill it either field by field
 * after the empty constructor or all at once through the full constructor. The partial
 * frmProcessSetup class adds only a delegate type whose signature takes a section type number, for
 * use with BeginInvoke.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1TrueDBGrid;

namespace ZendeLia
{
    public partial class frmProcessSetup : ZendeLiaForm
    {
        /*
          * The BeginInvoke method needs to know about a method
          * that defines the signature of the method we want to
          * execute asynchronously.
          */
        private delegate void InvokeChangeSectionDetailControls(int SelectedSectionType);

    }

    public sealed class SectionData
    {
        /// <summary>
        /// With the empty constructor, SectionType starts at -1 and PercentFlow at double.MinValue
        /// rather than zero. Every other field keeps its default.
        /// </summary>
        public int SectionType = -1;
        public String Name;
        public String Description;
        public Boolean InService;
        public DateTime InServiceDate;
        public Boolean SummaryOnly;
        public double PercentFlow = double.MinValue;
        public String LocName1;
        public String LocName2;
        public String LocName3;
        public String LocName4;
        public String LocName5;
        public double Size1;
        public double Size2;
        public double Size3;
        public Boolean Size1Metric;
        public Boolean Size2Metric;
        public Boolean Size3Metric;
        public SectionData()
        { }

        /// <summary>
        /// Each argument is copied to its field with no checks. The parameter order (name,
        /// description, sectionType, percentFlow, inService...) differs from the field order, so
        /// positional callers must follow this list.
        /// </summary>
        public SectionData(string name, string description, int sectionType, double percentFlow,
            Boolean inService, DateTime inServiceDate, Boolean summaryOnly,
            String locName1, String locName2, String locName3, String locName4, String locName5,
            double size1, double size2, double size3, Boolean size1Metric, Boolean size2Metric, Boolean size3Metric)
        {
            Name = name;
            Description = description;
            SectionType = sectionType;
            PercentFlow = percentFlow;
            InService = inService;
            InServiceDate = inServiceDate;
            SummaryOnly = summaryOnly;
            LocName1 = locName1;
            LocName2 = locName2;
            LocName3 = locName3;
            LocName4 = locName4;
            LocName5 = locName5;
            Size1 = size1;
            Size2 = size2;
            Size3 = size3;
            Size1Metric = size1Metric;
            Size2Metric = size2Metric;
            Size3Metric = size3Metric;
        }
    }
}
