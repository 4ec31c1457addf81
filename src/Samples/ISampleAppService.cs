/*
 * Sample application-service contract whose two reads both return a SampleDto.
 */
using System.Threading.Tasks;
using Volo.Abp.Application.Services;

namespace Pelmenia.Dash.FileService.Samples
{
    public interface ISampleAppService : IApplicationService
    {
        Task<SampleDto> GetAsync();

        Task<SampleDto> GetAuthorizedAsync();
    }
}
