/*
 * List request for file records. Paging and sorting come from the ABP request base, and it repeats
 * the FileBaseDto fields. Every field is nullable, so a caller can leave any of them out.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Pelmenia.Dash.FileService.Dtos
{
    [Serializable]
    public class FileBaseGetListInput : PagedAndSortedResultRequestDto
    {
        public long? ObjectId { get; set; }

        public string ObjectType { get; set; }

        public long? FileCategoryId { get; set; }

        public short? IsPrivate { get; set; }

        public long? LatestFileVersionNo { get; set; }

        public string Description { get; set; }

        public long? LockdownId { get; set; }

        public short? Locked { get; set; }

        public DateTime? LockedDatetime { get; set; }

        public long? LockedbyUserId { get; set; }
    }
}
