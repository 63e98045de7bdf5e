/*
 * Two constants name this module's remote service and its module name.
 */
namespace Zalvotia.Ics.TunnelPositioning;

public class TunnelPositioningRemoteServiceConsts
{
    public const string RemoteServiceName = "TunnelPositioning";
    public const string ModuleName = "tunnelPositioning";
}
