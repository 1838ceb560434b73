/*
 * Strip calculations: max minus min, or bands of 2 or 3 Std Dev.
 */
using System.ComponentModel;

namespace ZendeLia
{
    public enum StripCalcType
    {
        [Description("Max-Min")]
        MaxMin = 0,

        [Description("2 Std Dev")]
        TwoStdDev = 1,

        [Description("3 Std Dev")]
        ThreeStdDev = 2
    }
}
