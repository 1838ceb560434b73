/*
 * Holds usage details for one facility, location and parameter combination: descriptive text
 * fields plus collections of data views, formulas and OPC/DDE links. Both constructors create
 * empty collections, so callers can add to them without null checks.
 */
#region Using Directives
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.IO.Compression;
using combit.ListLabel20;
#endregion

// ReSharper disable once CheckNamespace
namespace ZendeLia
{
	public class LPUsageInfo
	{
		public string Facility;
		public string Location;
		public string Parameter;
		public string LPDescription;
		public string LocationDescription;
		public dataLocation.LocType LocationType;
		public string LocationGroup;
		public string DataRange;
		public string LPSecurity;
		public string SamplingPointLimits;
		public string SamplingPointSurcharges;
		public string SamplingEvents;
		public Dictionary<string,List<string>> DataViews;
		public List<string> Formulas;
		public List<string> OpcDdeLinks;

		public LPUsageInfo()
		{
			DataViews = new Dictionary<string, List<string>>();
			Formulas = new List<string>();
			OpcDdeLinks = new List<string>();
		}

		public LPUsageInfo(string FacNameOrDir, string LocName, string ParName)
		{
			// The facility value is resolved through dataFacility.FacilityName, so either a
			// facility name or a directory can be passed in.
			Facility = dataFacility.FacilityName(FacNameOrDir);
			Location = LocName;
			Parameter = ParName;
			DataViews = new Dictionary<string, List<string>>();
			Formulas = new List<string>();
			OpcDdeLinks = new List<string>();
		}
	}
}
