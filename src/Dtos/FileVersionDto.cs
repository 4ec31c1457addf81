/*
 * Returns one version of a file to clients, and FileBaseDto.FileVersions holds a list of these.
 * The id and audit fields come from the ABP full-audited DTO base. The remaining fields mirror
 * CreateUpdateFileVersionDto field for field.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Pelmenia.Dash.FileService.Dtos
{
    [Serializable]
    public class FileVersionDto : FullAuditedEntityDto<long>
    {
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
        /// As in the create/update input, flags here are short numbers, and a value never set reads
        /// as 0.
        /// </summary>
        public short OneDriveCanEdit { get; set; }

        public string OriginalServer { get; set; }

        public short ExternalLoginRequired { get; set; }

        public string DisplayDescription { get; set; }

        public long? ObjectId { get; set; }

        public string ObjectType { get; set; }

    }
}
