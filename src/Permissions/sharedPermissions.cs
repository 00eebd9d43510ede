/*
 * Permission name constants for the shared module; GetAll reflects every public constant,
 * including nested types.
 */
using Volo.Abp.Reflection;

namespace Melteria.Shared.Permissions;

public class sharedPermissions
{
    public const string GroupName = "shared";

    public static string[] GetAll()
    {
        return ReflectionHelper.GetPublicConstantsRecursively(typeof(sharedPermissions));
    }
}
