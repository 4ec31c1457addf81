/*
 * Minimal DTO returned by the sample service, holding one integer.
 */
namespace Pelmenia.Dash.FileService.Samples
{
    public class SampleDto
    {
        public int Value { get; set; }
    }
}
