// Stand-in for the service contract and the module of Volo.Abp.Ddd.Application.Contracts, which is
// not served here.
using Volo.Abp.Modularity;

namespace Volo.Abp.Application.Services
{
    public interface IApplicationService
    {
    }
}

namespace Volo.Abp.Application
{
    public class AbpDddApplicationContractsModule : AbpModule
    {
    }
}
