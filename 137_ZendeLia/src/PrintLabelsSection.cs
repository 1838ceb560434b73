/*
 * Sections of printed labels: facility, location, parameter and LP.
 */
namespace ZendeLia
{
    public enum PrintLabelsSection
    {
        Facility = 0, Location = 1, Parameter = 2, LP = 3
    }
}
