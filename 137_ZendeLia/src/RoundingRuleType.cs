/*
 * Rounding rules numbered 0 to 3; through its Description, Even_Biased displays as "Even Biased".
 */
using System.ComponentModel;

namespace ZendeLia
{
    public enum RoundingRuleType
    {
        Arithmetic = 0,
        [Description("Even Biased")]
        Even_Biased = 1,
        Truncated = 2,
        Precision = 3
    }
}
