// The verify page linked from 029 names the report's nested Months enum unqualified.
global using static CyvaRix.rptGeorgia_PurchasedWater;
