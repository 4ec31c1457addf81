namespace Pelmenia.Dash.FileService.Localization
{
    /// <summary>
    /// The FileService localization resource; its texts are in FileServiceResource.resx beside it.
    /// </summary>
    public class FileServiceResource
    {
    }
}
