/*
 * Carries what a client sends to create or update a file record, with nullable fields it may leave
 * unset. ObjectId is the one required number, while FileBaseDto exposes it as nullable.
 */
using System;
using Volo.Abp.Content;

namespace Pelmenia.Dash.FileService.Dtos
{
    [Serializable]
    public class CreateUpdateFileBaseDto
    {
        public long ObjectId { get; set; }

        public string ObjectType { get; set; }

        public long? FileCategoryId { get; set; }

        public short? IsPrivate { get; set; }

        public long? LatestFileVersionNo { get; set; }

        public string Description { get; set; }

        public long? LockdownId { get; set; }

        public short? Locked { get; set; }

        public DateTime? LockedDatetime { get; set; }

        public long? LockedbyUserId { get; set; }
        /// <summary>
        /// The uploaded content travels as ABP remote stream content in the same request as the
        /// metadata.
        /// </summary>
        public IRemoteStreamContent FileStreamContent { get; set; }
    }
}
