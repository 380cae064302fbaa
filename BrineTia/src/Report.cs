/*
 * Holds the Report class, which has only an empty constructor.
 */
namespace BrineTia
{
    public class Report
    {
        public Report()
        {
        }
    }
}
