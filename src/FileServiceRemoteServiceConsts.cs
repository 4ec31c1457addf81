/*
 * Constant names for this service's remote API; the two values differ only in first-letter case.
 */
namespace Pelmenia.Dash.FileService
{
    public class FileServiceRemoteServiceConsts
    {
        public const string RemoteServiceName = "FileService";

        public const string ModuleName = "fileService";
    }
}
