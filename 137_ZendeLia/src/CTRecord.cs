namespace ZendeLia
{
    /// <summary>
    /// One key of the CT (disinfection contact time) table and the CT found for it: temperature,
    /// pH, log-inactivation and chlorine residual, each as the table's whole-number step.
    /// </summary>
    public struct CTRecord
    {
        public int Temp;
        public int pH;
        public int LI;
        public int Cl;
        public int CT;
    }
}
