/*
 * Carries one stored version of a file for create and update calls. It holds the owning file id
 * and version number, names, size, storage and thumbnail states, a hash and flags for external
 * editing. It mirrors FileVersionDto without the id and audit fields.
 */
using System;

namespace Pelmenia.Dash.FileService.Dtos
{
    [Serializable]
    public class CreateUpdateFileVersionDto
    {
        /// <summary>
        /// FileId and VersionNo are non-nullable, so a value omitted by the client arrives as 0.
        /// </summary>
        public long FileId { get; set; }

        public long VersionNo { get; set; }

        public string FileName { get; set; }

        public string OriginalFile { get; set; }

        public string DisplayName { get; set; }

        public long FileSize { get; set; }

        public string Status { get; set; }

        public DateTime? ObjectStorageDateUploaded { get; set; }

        public string ObjectStoragePath { get; set; }

        public string ObjectStorageStatus { get; set; }

        public string UploadedToServer { get; set; }

        public string FileType { get; set; }

        public string ExternalFileData { get; set; }

        public string ThumbnailStatus { get; set; }

        public string Hash { get; set; }

        /// <summary>
        /// Flags in this DTO are short numbers rather than bool.
        /// </summary>
        public short OneDriveCanEdit { get; set; }

        public string OriginalServer { get; set; }

        public short ExternalLoginRequired { get; set; }

        public string DisplayDescription { get; set; }

        public long? ObjectId { get; set; }

        public string ObjectType { get; set; }

    }
}
