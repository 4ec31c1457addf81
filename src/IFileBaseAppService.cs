/*
 * Application-service contract for file records. It takes the request DTOs above and returns
 * FileBaseDto. Calls on a single record take the long file id.
 */
using System.Threading.Tasks;
using Pelmenia.Dash.FileService.Dtos;
using Volo.Abp.Application.Services;

namespace Pelmenia.Dash.FileService
{
    public interface IFileBaseAppService : IApplicationService
    {
        public Task<System.Collections.Generic.List<FileBaseDto>> GetByFileIdsAsync(FileInputDto fileInput);
        public Task<FileBaseDto> SaveAsync(CreateUpdateFileBaseDto input);
        public Task DeleteAsync(long id);
        public Task<bool> DownloadAsync(long id);
        public Task<string> GetAccessUrlAsync(long id);
    }
}
