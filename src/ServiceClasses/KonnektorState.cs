/*
 * Seven connector states, numbered 0 to 6 in declared order by default.
 */
namespace RALNOTOR.ServiceClasses
{
    public enum KonnektorState
    {
        NoConnection,
        Error,
        Offline,
        OnlinePinBlocked,
        OnlinePinInvalid,
        OnlinePinVerifiable,
        OnlinePinVerified,
    }
}
