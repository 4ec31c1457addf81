/*
 * Drives the file endpoints through real HTTP calls against a TestHost. xUnit makes a new instance
 * for each test, so every test gets its own empty database and storage folder, and Dispose removes
 * them afterwards. SaveAsync posts a multipart form the way a client would, and GetIdsAsync lists
 * files by id in ascending order.
 */
using System.Net;
using System.Net.Http.Json;
using System.Security.Cryptography;
using Pelmenia.Dash.FileService.Dtos;
using Xunit;

namespace Pelmenia.Dash.FileService
{
    public class FileBaseTests : IDisposable
    {
        private const string Api = "/api/fileService/file-base/";
        /// <summary>
        /// A fresh host per test means ids start again at 1 in an empty table, which the
        /// refused-save and the 404 checks depend on.
        /// </summary>
        private readonly TestHost _host = new();
        private readonly HttpClient _client;

        public FileBaseTests()
        {
            _client = _host.CreateClient();
        }

        public void Dispose()
        {
            // Disposing the factory runs TestHost.DisposeAsync, which deletes the temporary
            // database and folder.
            _host.Dispose();
        }

        private async Task<FileBaseDto> SaveAsync(string fileName, string text, long objectId = 1)
        {
            // The field names match the DTO properties; the file part is named FileStreamContent
            // so that the binder finds it by model name. No FileCategoryId is sent, so it stays
            // null.
            var form = new MultipartFormDataContent
            {
                { new StringContent(objectId.ToString()), "ObjectId" },
                { new StringContent("Task"), "ObjectType" },
                { new StringContent(text), "FileStreamContent", fileName }
            };
            var response = await _client.PostAsync(Api + "save", form);
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadFromJsonAsync<FileBaseDto>();
        }

        private async Task<long[]> GetIdsAsync(string query)
        {
            var files = await _client.GetFromJsonAsync<List<FileBaseDto>>(Api + "by-file-ids" + query);
            // Sorted so that the checks don't depend on the order in which the database returns
            // rows.
            return files.Select(file => file.Id).Order().ToArray();
        }

        [Fact]
        public async Task Save_creates_a_file_with_its_first_version()
        {
            var file = await SaveAsync("note.txt", "hello");

            var version = Assert.Single(file.FileVersions);
            // IsPrivate and Locked come back as 0 because the form doesn't send them.
            Assert.Equal((1L, (short)0, (short)0), (file.LatestFileVersionNo, file.IsPrivate, file.Locked));
            // FileSize 5 is the byte count of "hello" in UTF-8, the default encoding of
            // StringContent.
            Assert.Equal((file.Id, 1L, "note.txt", 5L), (version.FileId, version.VersionNo, version.FileName, version.FileSize));
            Assert.Equal(Convert.ToHexStringLower(SHA256.HashData("hello"u8)), version.Hash);
            // The storage name is a GUID, so no part of the uploaded file name appears in it.
            Assert.DoesNotContain("note", version.ObjectStoragePath);
        }

        [Fact]
        public async Task Save_adds_a_version_only_for_the_same_object_and_file_name()
        {
            var first = await SaveAsync("a.txt", "one");
            var second = await SaveAsync("a.txt", "two");

            Assert.Equal(first.Id, second.Id);
            Assert.Equal(new long[] { 1, 2 }, second.FileVersions.Select(version => version.VersionNo));
            Assert.Equal(2, second.LatestFileVersionNo);
            Assert.NotEqual(first.Id, (await SaveAsync("b.txt", "three")).Id);
            // A different file name or a different ObjectId each start a new file instead of
            // adding version 3.
            Assert.NotEqual(first.Id, (await SaveAsync("a.txt", "four", objectId: 2)).Id);
        }

        [Fact]
        public async Task Save_without_a_file_is_refused_and_stores_nothing()
        {
            // The form has no file part, so the binder rejects it before SaveAsync can store
            // anything.
            var response = await _client.PostAsync(Api + "save", new MultipartFormDataContent { { new StringContent("1"), "ObjectId" } });

            Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
            // Id 1 would be the first row of the empty table, so an empty result shows that no
            // file was stored.
            Assert.Empty(await GetIdsAsync("?FileIds=1"));
        }

        [Fact]
        public async Task GetByFileIds_gives_the_files_asked_for_narrowed_to_the_object()
        {
            var a = await SaveAsync("a.txt", "a");
            var b = await SaveAsync("b.txt", "b", objectId: 2);
            await SaveAsync("c.txt", "c");
            // The ids ask for a (object 1) and b (object 2) but not c, so c must not appear even
            // though it shares a's object.
            var ids = $"?FileIds={a.Id}&FileIds={b.Id}";

            Assert.Equal(new[] { a.Id, b.Id }, await GetIdsAsync(ids));
            Assert.Equal(new[] { b.Id }, await GetIdsAsync(ids + "&ObjectId=2"));
            // Files were saved with ObjectType "Task", so asking for "Note" matches nothing.
            Assert.Empty(await GetIdsAsync(ids + "&ObjectType=Note"));
            // Without FileIds, the query returns no files rather than all of them.
            Assert.Empty(await GetIdsAsync(""));
        }

        [Fact]
        public async Task Download_writes_the_latest_version_as_an_attachment()
        {
            var file = await SaveAsync("a.txt", "one");
            await SaveAsync("a.txt", "two");

            var response = await _client.GetAsync($"{Api}{file.Id}/download");
            Assert.Equal("two", await response.Content.ReadAsStringAsync());
            var headers = response.Content.Headers;
            // StringContent sends "text/plain; charset=utf-8", which is stored with the version
            // and sent back unchanged.
            Assert.Equal(("text/plain; charset=utf-8", "attachment", "a.txt"), (headers.ContentType.ToString(), headers.ContentDisposition.DispositionType, headers.ContentDisposition.FileName));
            // No file with id 99 exists in the fresh database, so the download answers 404.
            Assert.Equal(HttpStatusCode.NotFound, (await _client.GetAsync(Api + "99/download")).StatusCode);
        }

        [Fact]
        public async Task Access_url_links_to_the_download_on_the_requested_host()
        {
            var file = await SaveAsync("a.txt", "one");

            var url = await _client.GetStringAsync($"{Api}{file.Id}/access-url");
            Assert.Equal($"http://localhost{Api}{file.Id}/download", url);
            Assert.Equal("one", await _client.GetStringAsync(url));
        }

        [Fact]
        public async Task Deleted_file_is_neither_listed_nor_downloadable_nor_linked()
        {
            var file = await SaveAsync("a.txt", "one");

            (await _client.DeleteAsync(Api + file.Id)).EnsureSuccessStatusCode();
            Assert.Empty(await GetIdsAsync($"?FileIds={file.Id}"));
            Assert.Equal(HttpStatusCode.NotFound, (await _client.GetAsync($"{Api}{file.Id}/download")).StatusCode);
            // The null that GetAccessUrlAsync returns is answered by ASP.NET Core as 204 No
            // Content, which the client reads as an empty string.
            Assert.Equal("", await _client.GetStringAsync($"{Api}{file.Id}/access-url"));
        }
    }
}
