/*
 * Serves the sample under api/{module}/sample by forwarding to the injected ISampleAppService,
 * which the controller itself also implements. Only the authorized route requires a signed-in
 * user.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace Pelmenia.Dash.FileService.Samples
{
    [ApiController]
    [Route("api/" + FileServiceRemoteServiceConsts.ModuleName + "/sample")]
    public class SampleController : ControllerBase, ISampleAppService
    {
        private readonly ISampleAppService _sampleAppService;

        public SampleController(ISampleAppService sampleAppService)
        {
            _sampleAppService = sampleAppService;
        }

        [HttpGet]
        public Task<SampleDto> GetAsync()
        {
            return _sampleAppService.GetAsync();
        }

        [HttpGet("authorized")]
        [Authorize]
        public Task<SampleDto> GetAuthorizedAsync()
        {
            return _sampleAppService.GetAuthorizedAsync();
        }
    }
}
