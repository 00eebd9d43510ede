/*
 * Permission setup for the shared module; Define registers no groups or permissions, and L builds
 * names localized through sharedResource.
 */
using Melteria.Shared.Localization;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Localization;

namespace Melteria.Shared.Permissions;

public class sharedPermissionDefinitionProvider : PermissionDefinitionProvider
{
    public override void Define(IPermissionDefinitionContext context)
    {
    }

    private static LocalizableString L(string name)
    {
        return LocalizableString.Create<sharedResource>(name);
    }
}
