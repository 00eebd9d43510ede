/*
 * Identifiers for the shared module's remote service and module name.
 */
namespace Melteria.Shared;

public class sharedRemoteServiceConsts
{
    public const string RemoteServiceName = "shared";
    public const string ModuleName = "shared";
}
