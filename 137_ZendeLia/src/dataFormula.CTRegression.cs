using System;

namespace ZendeLia
{
    public partial class dataFormula : dataBaseClass
    {
        public static partial class CT
        {
            /// <summary>
            /// CT of free chlorine for Giardia by the EPA regression (the CTR function and mode 2
            /// of CT): below 12.5 C, 0.353*LI*(12.006 + e^(2.46 - 0.073T + 0.125Cl + 0.389pH)),
            /// from 12.5 C, 0.361*LI*(-2.261 + e^(2.69 - 0.065T + 0.111Cl + 0.361pH)). The other
            /// disinfectant types of getCT have no regression and give Blank, as do inputs outside
            /// getCT's ranges.
            /// </summary>
            public static double fromRegression(double LowTemp, double HighpH, double LowDis, double LI, int iType)
            {
                if ((iType >= 1 && iType <= 3) || (iType >= 8 && iType <= 11) ||
                    LowTemp < 0 || LowTemp > 100 || HighpH < 0 || HighpH > 14 || LowDis < 0 || LowDis > 40 || LI < 0 || LI > 10)
                    return TypedData.Blank.Value;

                if (LowTemp < 12.5)
                    return 0.353 * LI * (12.006 + Math.Exp(2.46 - 0.073 * LowTemp + 0.125 * LowDis + 0.389 * HighpH));
                return 0.361 * LI * (-2.261 + Math.Exp(2.69 - 0.065 * LowTemp + 0.111 * LowDis + 0.361 * HighpH));
            }
        }
    }
}
