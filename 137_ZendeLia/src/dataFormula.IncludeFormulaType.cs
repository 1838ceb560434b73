namespace ZendeLia
{
    public partial class dataFormula
    {
        /// <summary>
        /// Which formulas the list holds besides the facility's own: none, the internal (~)
        /// formulas, the StockFormula table, or the chart stock formulas (GlobalVars).
        /// </summary>
        public enum IncludeFormulaType
        {
            None,
            InternalFormulas,
            StockFormulas,
            GraphStockFormulas
        }
    }
}
