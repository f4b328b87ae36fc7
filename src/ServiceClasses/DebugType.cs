/*
 * Lists nine debug categories; their values run implicitly from 0 to 8, so reordering renumbers
 * them.
 */
using System;

namespace RALNOTOR.ServiceClasses
{
    public enum DebugType
    {
        CommonPipe,
        IncomingData,
        OutgoingData,
        IncommingCommand,
        OutgoingCommand,
        Exception,
        Subscription,
        Cards,
        CommonApp,
    }
}
