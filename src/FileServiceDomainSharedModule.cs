using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Modularity;

namespace Pelmenia.Dash.FileService
{
    /// <summary>
    /// The module that every layer shares; it makes the FileService localization resource available.
    /// </summary>
    public class FileServiceDomainSharedModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddLocalization();
        }
    }
}
