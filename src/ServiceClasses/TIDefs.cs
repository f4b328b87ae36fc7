/*
 * Declares class TIDefs with only an empty parameterless constructor.
 */
namespace RALNOTOR.ServiceClasses
{
    public class TIDefs
    {
        public TIDefs()
        {
        }
    }
}
