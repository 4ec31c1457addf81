/*
 * Mapperly generates the bodies of these partial methods at build time;
 * RequiredMappingStrategy.None stops it from reporting members that have no counterpart.
 */
using Pelmenia.Dash.FileService.Dtos;
using Riok.Mapperly.Abstractions;

namespace Pelmenia.Dash.FileService.Files
{
    [Mapper(RequiredMappingStrategy = RequiredMappingStrategy.None)]
    public partial class FileServiceMapper
    {
        public partial FileBaseDto Map(FileBase file);

        public partial void Update(CreateUpdateFileBaseDto input, FileBase file);
    }
}
