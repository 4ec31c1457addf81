/*
 * Paged and sorted list request for file versions, repeating every FileVersionDto field. FileId,
 * VersionNo, FileSize, OneDriveCanEdit and ExternalLoginRequired are non-nullable in the DTO but
 * nullable here. This lets a caller leave them out instead of sending 0.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Pelmenia.Dash.FileService.Dtos
{
    [Serializable]
    public class FileVersionGetListInput : PagedAndSortedResultRequestDto
    {
        /// <summary>
        /// An unset FileId stays null rather than becoming 0, which keeps "not given" apart from an
        /// id of 0.
        /// </summary>
        public long? FileId { get; set; }

        public long? VersionNo { get; set; }

        public string FileName { get; set; }

        public string OriginalFile { get; set; }

        public string DisplayName { get; set; }

        public long? FileSize { get; set; }

        public string Status { get; set; }

        public DateTime? ObjectStorageDateUploaded { get; set; }

        public string ObjectStoragePath { get; set; }

        public string ObjectStorageStatus { get; set; }

        public string UploadedToServer { get; set; }

        public string FileType { get; set; }

        public string ExternalFileData { get; set; }

        public string ThumbnailStatus { get; set; }

        public string Hash { get; set; }

        public short? OneDriveCanEdit { get; set; }

        public string OriginalServer { get; set; }

        public short? ExternalLoginRequired { get; set; }

        public string DisplayDescription { get; set; }

        public long? ObjectId { get; set; }

        public string ObjectType { get; set; }
    }
}
