/*
 * Returns a file record to clients. Its id and audit fields come from the ABP full-audited DTO
 * base, and FileVersions carries its versions. Unlike the create/update input, IsPrivate and
 * Locked are non-nullable here, while ObjectId is nullable.
 */
using System;
using System.Collections.Generic;
using Volo.Abp.Application.Dtos;

namespace Pelmenia.Dash.FileService.Dtos
{
    [Serializable]
    public class FileBaseDto : FullAuditedEntityDto<long>
    {
        public long? ObjectId { get; set; }

        public string ObjectType { get; set; }

        public long? FileCategoryId { get; set; }

        public short IsPrivate { get; set; }

        public long? LatestFileVersionNo { get; set; }

        public string Description { get; set; }

        public long? LockdownId { get; set; }

        public short Locked { get; set; }

        public DateTime? LockedDatetime { get; set; }

        public long? LockedbyUserId { get; set; }
        public List<FileVersionDto> FileVersions { get; set; }
    }
}
