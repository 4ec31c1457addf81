/*
 * One stored upload of a file: FileId links it to its FileBase, VersionNo counts up from 1,
 * ObjectStoragePath is the GUID name of its bytes in the storage folder, and Hash is their SHA-256
 * in lowercase hex.
 */
namespace Pelmenia.Dash.FileService.Files
{
    public class FileVersion
    {
        public long Id { get; set; }

        public long FileId { get; set; }

        public long VersionNo { get; set; }

        public string FileName { get; set; }

        public long FileSize { get; set; }

        public DateTime? ObjectStorageDateUploaded { get; set; }

        public string ObjectStoragePath { get; set; }

        public string FileType { get; set; }

        public string Hash { get; set; }

        public long? ObjectId { get; set; }

        public string ObjectType { get; set; }
    }
}
