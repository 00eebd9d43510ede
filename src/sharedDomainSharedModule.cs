/*
 * An ABP module that overrides nothing, so it only inherits AbpModule's defaults.
 */
using Volo.Abp.Modularity;

namespace Melteria.Shared;

public class sharedDomainSharedModule : AbpModule
{

}
