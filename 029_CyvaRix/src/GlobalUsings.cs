// frmVerifyComments names the report's nested Months enum unqualified (its first line was
// "using rptGeorgia_GroundWater;", a class used as a namespace). A global using static keeps that
// page free of the report's name, so 045 builds the same page beside its own report's Months.
global using static CyvaRix.rptGeorgia_GroundWater;
