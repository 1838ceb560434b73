/*
 * Print command kinds numbered 0 to 10, where None (0) means no command.
 */
namespace ZendeLia
{
    public enum LLPrintCommandType
    {
        None = 0,
        DefineVariables = 1,
        FillToFooter = 2,
        PageBreak = 3,
        PrintVariables = 4,
        PrintFields = 5,
        PrintFieldsEnd = 6,
        PrintChartFields = 7,
        PrintEnd = 8,
        SetVariable = 9,
        StartJob = 10
    }
}
