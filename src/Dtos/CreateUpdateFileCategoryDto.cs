/*
 * Writable fields of a file category for create and update calls; any of them may be left null.
 */
using System;

namespace Pelmenia.Dash.FileService.Dtos
{
    [Serializable]
    public class CreateUpdateFileCategoryDto
    {
        public long? CategoryParentId { get; set; }

        public long? ObjectId { get; set; }

        public string ObjectType { get; set; }

        public string CategoryColor { get; set; }
    }
}
