/*
 * Implements the file operations behind FileBaseController: saving an upload as a new file or as a
 * new version of an existing one, listing, soft-deleting, downloading the newest version and
 * building a download link. Metadata goes through FileServiceDbContext, and the bytes of each
 * version go to a file named by a random GUID in the configured storage folder. Reads go through
 * the Files query, whose versions come ordered by VersionNo, so the last version in the list is
 * always the newest. DownloadAsync and GetAccessUrlAsync use the current HTTP request, so they
 * need a request in progress.
 */
using System.Security.Cryptography;
using Microsoft.EntityFrameworkCore;
using Microsoft.Net.Http.Headers;
using Pelmenia.Dash.FileService.Dtos;
using Volo.Abp.DependencyInjection;

namespace Pelmenia.Dash.FileService.Files
{
    /// <summary>
    /// Keeps files and their versions in FileServiceDbContext, and the bytes of each version in the
    /// folder that FileStorage:Path names.
    /// </summary>
    public class FileBaseAppService : IFileBaseAppService, ITransientDependency
    {
        private static readonly FileServiceMapper Mapper = new();
        private readonly FileServiceDbContext _dbContext;
        private readonly IHttpContextAccessor _httpContextAccessor;
        private readonly string _storagePath;

        public FileBaseAppService(FileServiceDbContext dbContext, IHttpContextAccessor httpContextAccessor, IConfiguration configuration)
        {
            _dbContext = dbContext;
            _httpContextAccessor = httpContextAccessor;
            _storagePath = configuration["FileStorage:Path"];
        }

        /// <summary>
        /// Versions are loaded sorted ascending by VersionNo, which lets SaveAsync and
        /// DownloadAsync take LastOrDefault as the newest. The soft-delete filter of the context
        /// also applies here.
        /// </summary>
        private IQueryable<FileBase> Files => _dbContext.FileBases.Include(file => file.FileVersions.OrderBy(version => version.VersionNo));

        public async Task<List<FileBaseDto>> GetByFileIdsAsync(FileInputDto fileInput)
        {
            // A null FileIds list becomes empty, so Contains matches nothing and the result is
            // empty, not all files. A null ObjectId or ObjectType adds no narrowing; for example,
            // FileIds {3, 5} with ObjectId 2 gives only those of the two whose ObjectId is 2.
            var fileIds = fileInput.FileIds ?? new List<long>();
            var files = await Files
                .Where(file => fileIds.Contains(file.Id))
                .Where(file => fileInput.ObjectId == null || file.ObjectId == fileInput.ObjectId)
                .Where(file => fileInput.ObjectType == null || file.ObjectType == fileInput.ObjectType)
                .ToListAsync();
            return files.Select(Mapper.Map).ToList();
        }

        /// <summary>
        /// Updates the file of the same object and category whose latest version has the uploaded
        /// file name, adding a version to it; else creates a file with version 1.
        /// </summary>
        public async Task<FileBaseDto> SaveAsync(CreateUpdateFileBaseDto input)
        {
            var content = input.FileStreamContent;
            // EF Core compares nulls the way C# does by default, so a null ObjectId or
            // FileCategoryId in the input matches files whose value is also null.
            var candidates = await Files
                .Where(file => file.ObjectType == input.ObjectType && file.ObjectId == input.ObjectId && file.FileCategoryId == input.FileCategoryId)
                .ToListAsync();
            // Chosen in memory by the file name of each candidate's newest version only; a name
            // that only an older version carries starts a new file. If several candidates match,
            // the first one the query returned is taken.
            var fileBase = candidates.FirstOrDefault(file => file.FileVersions.LastOrDefault()?.FileName == content.FileName);
            if (fileBase == null)
            {
                // Add starts tracking the new file, so the version added below is inserted along
                // with it and gets its FileId when the changes are saved.
                fileBase = new FileBase { CreationTime = DateTime.Now };
                _dbContext.FileBases.Add(fileBase);
            }
            else
            {
                fileBase.LastModificationTime = DateTime.Now;
            }

            // The two lines after the mapping set IsPrivate and Locked themselves, turning a
            // missing value into 0.
            Mapper.Update(input, fileBase);
            fileBase.IsPrivate = input.IsPrivate ?? 0;
            fileBase.Locked = input.Locked ?? 0;
            // A file with versions 1 and 2 gets 3; a new file has no versions, so 0 + 1 gives 1.
            fileBase.LatestFileVersionNo = (fileBase.FileVersions.LastOrDefault()?.VersionNo ?? 0) + 1;

            // The whole upload is read into memory so that the size, the hash and the stored file
            // all come from the same bytes.
            using var stream = new MemoryStream();
            await content.GetStream().CopyToAsync(stream);
            var bytes = stream.ToArray();
            // The "N" format gives 32 hex digits without hyphens; because the name is random, the
            // uploaded file name never becomes part of a path, and two versions with the same name
            // don't overwrite each other.
            var storagePath = Guid.NewGuid().ToString("N");
            // Does nothing if the folder already exists.
            Directory.CreateDirectory(_storagePath);
            await File.WriteAllBytesAsync(Path.Combine(_storagePath, storagePath), bytes);

            // VersionNo is taken from LatestFileVersionNo so the two always agree; Hash is the
            // SHA-256 of the bytes as 64 lowercase hex characters.
            fileBase.FileVersions.Add(new FileVersion
            {
                VersionNo = fileBase.LatestFileVersionNo.Value,
                FileName = content.FileName,
                FileType = content.ContentType,
                FileSize = bytes.Length,
                Hash = Convert.ToHexStringLower(SHA256.HashData(bytes)),
                ObjectStoragePath = storagePath,
                ObjectStorageDateUploaded = DateTime.Now,
                ObjectId = input.ObjectId,
                ObjectType = input.ObjectType
            });
            // One SaveChangesAsync writes the file and its new version together and fills in the
            // generated ids, so the returned DTO carries them.
            await _dbContext.SaveChangesAsync();
            return Mapper.Map(fileBase);
        }

        public async Task DeleteAsync(long id)
        {
            // An id that isn't found is ignored, so deleting an unknown id still answers success.
            // Only the file row is marked; its version rows and stored bytes stay.
            var fileBase = await _dbContext.FileBases.FindAsync(id);
            if (fileBase != null)
            {
                fileBase.IsDeleted = true;
                fileBase.DeletionTime = DateTime.Now;
                await _dbContext.SaveChangesAsync();
            }
        }

        public async Task<bool> DownloadAsync(long id)
        {
            // False (which the controller turns into 404) when no visible file has this id,
            // soft-deleted ones included, or when the file has no versions.
            var version = (await Files.FirstOrDefaultAsync(file => file.Id == id))?.FileVersions.LastOrDefault();
            if (version == null)
            {
                return false;
            }

            // The method writes the response body itself, which is why the controller answers with
            // EmptyResult instead of writing anything more.
            var response = _httpContextAccessor.HttpContext.Response;
            var contentDisposition = new ContentDispositionHeaderValue("attachment");
            // SetHttpFileName sets both the plain filename parameter and an encoded filename*
            // parameter, so non-ASCII names survive the header.
            contentDisposition.SetHttpFileName(version.FileName);
            response.Headers.ContentDisposition = contentDisposition.ToString();
            response.ContentType = version.FileType;
            await response.SendFileAsync(Path.Combine(_storagePath, version.ObjectStoragePath));
            return true;
        }

        public async Task<string> GetAccessUrlAsync(long id)
        {
            if (!await _dbContext.FileBases.AnyAsync(file => file.Id == id))
            {
                return null;
            }

            var request = _httpContextAccessor.HttpContext.Request;
            return $"{request.Scheme}://{request.Host}{request.PathBase}/api/{FileServiceRemoteServiceConsts.ModuleName}/file-base/{id}/download";
        }
    }
}
