/*
 * Request for GetByFileIdsAsync: a list of file ids plus an optional owning object id and type.
 */
using System;
using System.Collections.Generic;

namespace Pelmenia.Dash.FileService.Dtos
{
    [Serializable]
    public class FileInputDto
    {
        public List<long> FileIds { get; set; }
        public long? ObjectId { get; set; }
        public string ObjectType { get; set; }
    }
}
