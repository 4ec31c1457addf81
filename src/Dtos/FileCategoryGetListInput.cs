/*
 * Paged and sorted list request for file categories, carrying the same optional fields as
 * FileCategoryDto.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Pelmenia.Dash.FileService.Dtos
{
    [Serializable]
    public class FileCategoryGetListInput : PagedAndSortedResultRequestDto
    {
        public long? CategoryParentId { get; set; }

        public long? ObjectId { get; set; }

        public string ObjectType { get; set; }

        public string CategoryColor { get; set; }
    }
}
