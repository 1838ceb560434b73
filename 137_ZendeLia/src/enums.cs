using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZendeLia
{
	/// <summary>
	/// Members without an explicit value are numbered from 0 in declaration order, here and in the
	/// enums below. Inserting or reordering a member shifts every later value.
	/// </summary>
	public enum ZendeLiaTextBoxMode
	{
		Normal,
		Modal,
		Calendar,
		CalendarAndTime,
		DropDownList,
		ButtonClickDropDown,
		Password,
		Button
	}

	public enum BorderQuadrant
	{
		None,
		North,
		South,
		East,
		West,
		NorthEast,
		NorthWest,
		SouthEast,
		SouthWest,
		All
	}

	public enum CalendarMonth
	{
		/// <summary>
		/// Numbering starts at 1, so each value equals DateTime.Month; for example,
		/// (int)CalendarMonth.March is 3.
		/// </summary>
		January = 1,
		February,
		March,
		April,
		May,
		June,
		July,
		August,
		September,
		October,
		November,
		December
	}

	public enum CalendarToolWindowType
	{
		DailyList,
		ItemDetail,
		Summary
	}

	public enum CalendarViewType
	{
		Monthly,
		Weekly,
		Daily
	}

	public enum ChartContainerChartType
	{
		Line,
		HorizColumn,
		VertColumn,
		Scatter
	}

	public enum ChartContainerDailyRange
	{
		Previous7Days,
		Previous30Days,
		Previous60Days,
		Previous90Days,
		CurrentMonth,
		PreviousMonth,
		Custom
	}

	public enum ChartContainerDataType
	{
		Hourly,
		Daily,
		MonthSum,
		MonthAvg,
		MonthMin,
		MonthMax,
		MonthCount,
		YearSum,
		YearAvg,
		YearMin,
		YearMax,
		YearCount
	}

	public enum ChartContainerHourlyRange
	{
		CurrentDay,
		PreviousDay,
		PreviousWeek,
		PreviousMonth,
		Custom
	}

	public enum ChartContainerMonthlyRange
	{
		CurrentYear,
		Previous12Months,
		PreviousYear,
		Previous2Years,
		Custom
	}

	public enum ChartContainerYearlyRange
	{
		Previous3Years,
		Previous5Years,
		Custom
	}

	public enum ChartDailyRange
	{
		/// <summary>
		/// Description attributes hold label text for members. Custom has none, so label lookup has
		/// to cope with a missing attribute.
		/// </summary>
		[Description("Single Day")]OneDay,
		[Description("7 Days")]OneWeek,
		[Description("Full Month")]OneMonth,
		[Description("12 Months")]TwelveMonth,
		[Description("Calendar Year")]CalendarYear,
		Custom
	}

	public enum ChartDataType
	{
		Hourly,
		Daily,
		[Description("Monthly Summary")]Monthly,
		[Description("Yearly Summary")]Yearly,
		[Description("X-Y Scatter")]XYScatter
	}

	public enum ChartHourlyInterval
	{
		Hourly,
		ThirtyMinute,
		FifteenMinute,
		TenMinute,
		FiveMinute,
		OneMinute
	}

	public enum ChartHourlyRange
	{
		[Description("Single Day")]OneDay,
		[Description("7 Days")]OneWeek,
		Custom
	}

	public enum ChartMonthlyRange
	{
		[Description("Single Month")]OneMonth,
		[Description("3 Months")]ThreeMonth,
		[Description("6 Months")]SixMonth,
		[Description("12 Months")]TwelveMonth,
		Custom
	}

	public enum ChartStartupOffset
	{
		Prompt,
		[Description("Current Period")]CurrentPeriod,
		[Description("Previous Period")]PreviousPeriod,
		/// <summary>
		/// None is fixed at 256, apart from the run 0 to 2, so members added after PreviousPeriod
		/// do not take its value.
		/// </summary>
		None = 256
	}

	public enum ChartYearlyRange
	{
		[Description("One Year")]OneYear,
		[Description("3 Years")]ThreeYears,
		[Description("5 Years")]FiveYears,
		[Description("Decade")]Decade,
		Custom
	}

	/// <summary>
	/// Each member is a distinct bit, so values combine; Primary | Editable is 0x14 (20). None is 0
	/// and sets no bit.
	/// </summary>
	[Flags]
	public enum ColumnPropertiesListType
	{
		None = 0,
		Default = 1,
		Current = 2,
		Primary = 4,
		Hidden = 8,
		Editable = 0x10,
		MultiEdit = 0x20
	}

	public enum ConstantLineCalcType
	{
		Average,
		Maximum,
		Minimum,
		[Description("QC Upper Action Limit")]QCUpperActionLimit,
		[Description("QC Upper Warning Limit")]QCUpperWarningLimit,
		[Description("QC Lower Warning Limit")]QCLowerWarningLimit,
		[Description("QC Lower Action Limit")]QCLowerActionLimit,
		[Description("QC Dup Upper Action Limit")]QCDupUpperActionLimit,
		[Description("QC Dup Upper Warning Limit")]QCDupUpperWarningLimit,
		[Description("QC Dup Lower Warning Limit")]QCDupLowerWarningLimit,
		[Description("QC Dup Lower Action Limit")]QCDupLowerActionLimit
	}

	public enum ContainerType
	{
		Chart,
		InternalChart,
		Gauge,
		Navigator,
		Data
	}

	public enum DBAdminType
	{
		NoAccess,
		/// <summary>
		/// Only 0 and 7 are named. Access keeps the number 7 rather than following on as 1.
		/// </summary>
		Access = 7
	}

	public enum DBBackupType
	{
		[Description("Unknown")]Unknown,
		[Description("Database Recovery")]Recovery,
		[Description("Data Transfer")]Transfer
	}

	public enum DBProviderType
	{
		[Description("Pervasive PSQL")]Pervasive,
		[Description("Microsoft Sql Server")]SqlServer,
		[Description("MySQL")]MySql,
		[Description("Sqlite")]SQLite,
		[Description("Not Set")]NotSet
	}

	public enum DBSecuritySection
	{
		DBAdmin,
		UserSecurity,
		AuditTrail,
		FileUtilities,
		Dashboard,
		Backup,
		None
	}

	public enum DVColumnSummaryOptions
	{
		/// <summary>
		/// Numbering starts at 1, so 0, the default value of the type, names no summary option.
		/// </summary>
		[Description("Sum")]Sum = 1,
		[Description("Average")]Avg,
		[Description("Maximum")]Max,
		[Description("Minimum")]Min,
		[Description("Count")]Count,
		[Description("Custom Formula")]Formula,
		[Description("Geometric Mean")]GMean,
		[Description("Standard Deviation")]StdDev,
		[Description("Maximum 7-Day Continuous")]Max7DayCont,
		[Description("Minimum 7-Day Continuous")]Min7DayCont,
		[Description("Maximum 7-Day First of Month")]Max7Day1st,
		[Description("Minimum 7-Day First of Month")]Min7Day1st
	}

	public enum DVDailyRange
	{
		[Description("Single Day")]OneDay,
		[Description("7 Days")]OneWeek,
		[Description("Full Month")]OneMonth,
		[Description("12 Months")]TwelveMonth,
		[Description("Calendar Year")]CalendarYear,
		Custom
	}

	public enum DVExportType
	{
		eDVText,
		eDVXML,
		eDVXMLTemplate,
		CSV,
		Excel,
		PDF,
		XMLText,
		XMLDB
	}

	/// <summary>
	/// Same members in the same order as ChartHourlyInterval, so the numeric values of the two
	/// enums match.
	/// </summary>
	public enum DVHourlyInterval
	{
		Hourly,
		ThirtyMinute,
		FifteenMinute,
		TenMinute,
		FiveMinute,
		OneMinute
	}

	public enum DVHourlyRange
	{
		[Description("Single Day")]OneDay,
		[Description("7 Days")]OneWeek,
		Custom
	}

	public enum DVNumberFormat
	{
		[Description("For internal use only")]None,
		[Description("No Digit Grouping")]NoGrouping,
		[Description("Currency")]Currency,
		[Description("Percent")]Percent
	}

	public enum DVStartupOffset
	{
		Prompt,
		[Description("Current Period")]CurrentPeriod,
		[Description("Previous Period")]PreviousPeriod,
		/// <summary>
		/// Mirrors ChartStartupOffset, including None at 256.
		/// </summary>
		None = 256
	}

	public enum DVSummaryRange
	{
		[Description("3 Months")]ThreeMonth,
		[Description("6 Months")]SixMonth,
		[Description("12 Months")]TwelveMonth,
		[Description("Calendar Year")]CalendarYear,
		Custom
	}

	public enum DataContainerDateRange
	{
		Previous7Days,
		CurrentMonth,
		PreviousMonth,
		Previous30Days,
		Previous60Days,
		Previous90Days,
		CurrentYear,
		Custom
	}

	public enum DataViewType
	{
		Hourly,
		Daily,
		[Description("Monthly Summary")]Summary
	}

	/// <summary>
	/// Not marked Flags, yet License, Data and Sample are single bits, and AnyData is Data | Sample
	/// (2 | 4 = 6).
	/// </summary>
	public enum DatabaseType
	{
		Any,
		License,
		Data,
		Sample = 4,
		AnyData = 6
	}

	internal delegate bool DrawFocusedDelegate();

	/// <summary>
	/// A single zero makes a plain geometric mean zero, which is why zero handling is a separate
	/// choice.
	/// </summary>
	public enum GMeanType
	{
		[Description("Use Zero")]UseZero,
		[Description("Zero As One")]ZeroAsOne,
		[Description("Ignore Zero")]IgnoreZero
	}

	public enum GaugeContainerDailyRange
	{
		CurrentMonth,
		PreviousMonth,
		Previous7Days,
		Previous30Days,
		Previous60Days,
		Previous90Days,
		Custom
	}

	public enum GaugeContainerDataType
	{
		Hourly,
		Daily
	}

	public enum GaugeContainerGaugeType
	{
		Dial,
		Speedometer,
		Linear
	}

	public enum GaugeContainerHourlyRange
	{
		Today,
		Yesterday,
		Previous7Days,
		Custom
	}

	public enum GraphAxisGroup
	{
		[Description("Group One")]Group1,
		[Description("Group Two")]Group2
	}

	public enum GraphDimensionType
	{
		Graph2D,
		Graph3D
	}

	public enum HistorianInterface
	{
		[Description("OSI PI")]OSIPI,
		[Description("Wonderware")]Wonderware,
		[Description("GE Proficy")]GEProficy,
		[Description("FactoryTalk")]FactoryTalk,
		[Description("Aspen Tech")]AspenTech
	}

	public enum HotSpotType
	{
		DataView,
		Chart,
		ReportSet,
		External
	}
}
