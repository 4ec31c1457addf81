/*
 * Returns a file category to clients, with a long id from the ABP entity DTO base and the same
 * fields as the create/update input.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Pelmenia.Dash.FileService.Dtos
{
    [Serializable]
    public class FileCategoryDto : EntityDto<long>
    {
        public long? CategoryParentId { get; set; }

        public long? ObjectId { get; set; }

        public string ObjectType { get; set; }

        public string CategoryColor { get; set; }
    }
}
