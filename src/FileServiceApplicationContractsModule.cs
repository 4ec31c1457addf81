/*
 * Declares the ABP module for these application contracts. DependsOn makes ABP load the shared
 * domain, DDD application-contracts and authorization modules before this one.
 */
using Pelmenia.Dash.FileService.Permissions;
using Volo.Abp.Application;
using Volo.Abp.Authorization;
using Volo.Abp.Modularity;

namespace Pelmenia.Dash.FileService
{
    [DependsOn(
        typeof(FileServiceDomainSharedModule),
        typeof(AbpDddApplicationContractsModule),
        typeof(AbpAuthorizationModule)
        )]
    public class FileServiceApplicationContractsModule : AbpModule
    {

    }
}
