/*
 * Four connection modes; members take implicit values 0 to 3 in order.
 */
namespace RALNOTOR.ServiceClasses
{
    public enum TIConnectionMode
    {
        TI_CONN_TLS_CERT,
        TI_CONN_TLS_CRED,
        TI_COMM_TLS_UNSEC,
        TI_CONN_UNSECURE
    }
}
