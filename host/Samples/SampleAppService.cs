using Volo.Abp.DependencyInjection;

namespace Pelmenia.Dash.FileService.Samples
{
    public class SampleAppService : ISampleAppService, ITransientDependency
    {
        public Task<SampleDto> GetAsync()
        {
            return Task.FromResult(new SampleDto { Value = 42 });
        }

        /// <summary>
        /// The same sample; SampleController lets only a signed-in user reach it.
        /// </summary>
        public Task<SampleDto> GetAuthorizedAsync()
        {
            return GetAsync();
        }
    }
}
