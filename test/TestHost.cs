using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Data.Sqlite;

namespace Pelmenia.Dash.FileService
{
    /// <summary>
    /// The host's own HTTP pipeline, on a temporary database and file folder of its own.
    /// </summary>
    public class TestHost : WebApplicationFactory<Program>
    {
        private readonly string _folder = Directory.CreateTempSubdirectory().FullName;

        protected override void ConfigureWebHost(IWebHostBuilder builder)
        {
            builder.UseSetting("ConnectionStrings:Default", "Data Source=" + Path.Combine(_folder, "files.db"));
            builder.UseSetting("FileStorage:Path", Path.Combine(_folder, "files"));
        }

        public override async ValueTask DisposeAsync()
        {
            await base.DisposeAsync();
            SqliteConnection.ClearAllPools();
            Directory.Delete(_folder, true);
        }
    }
}
