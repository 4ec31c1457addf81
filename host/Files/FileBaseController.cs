/*
 * Maps each route under api/{module}/file-base straight onto IFileBaseAppService. The save form
 * binds its FileStreamContent field through RemoteStreamContentModelBinder. Because of
 * ApiController, a request that fails model binding is answered with 400 before the action runs.
 */
using Microsoft.AspNetCore.Mvc;
using Pelmenia.Dash.FileService.Dtos;

namespace Pelmenia.Dash.FileService.Files
{
    [ApiController]
    [Route("api/" + FileServiceRemoteServiceConsts.ModuleName + "/file-base")]
    public class FileBaseController : ControllerBase
    {
        private readonly IFileBaseAppService _fileBaseAppService;

        public FileBaseController(IFileBaseAppService fileBaseAppService)
        {
            _fileBaseAppService = fileBaseAppService;
        }

        /// <summary>
        /// A form without the file leaves a model-state error, so this action is never reached and
        /// the client gets 400.
        /// </summary>
        [HttpPost("save")]
        public Task<FileBaseDto> SaveAsync([FromForm] CreateUpdateFileBaseDto input)
        {
            return _fileBaseAppService.SaveAsync(input);
        }

        [HttpGet("by-file-ids")]
        public Task<List<FileBaseDto>> GetByFileIdsAsync([FromQuery] FileInputDto fileInput)
        {
            return _fileBaseAppService.GetByFileIdsAsync(fileInput);
        }

        [HttpDelete("{id}")]
        public Task DeleteAsync(long id)
        {
            return _fileBaseAppService.DeleteAsync(id);
        }

        [HttpGet("{id}/download")]
        public async Task<IActionResult> DownloadAsync(long id)
        {
            // DownloadAsync has already written the headers and the body when it returns true;
            // EmptyResult adds nothing to them, and false becomes 404.
            return await _fileBaseAppService.DownloadAsync(id) ? new EmptyResult() : NotFound();
        }

        [HttpGet("{id}/access-url")]
        public Task<string> GetAccessUrlAsync(long id)
        {
            return _fileBaseAppService.GetAccessUrlAsync(id);
        }
    }
}
