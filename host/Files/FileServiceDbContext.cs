/*
 * The EF Core context for files and their versions. Every FileBase query skips rows with IsDeleted
 * set, and versions are reached through FileBase.FileVersions by their FileId.
 */
using Microsoft.EntityFrameworkCore;

namespace Pelmenia.Dash.FileService.Files
{
    /// <summary>
    /// A soft-deleted file is left out of every query.
    /// </summary>
    public class FileServiceDbContext : DbContext
    {
        public FileServiceDbContext(DbContextOptions<FileServiceDbContext> options) : base(options)
        {
        }

        public DbSet<FileBase> FileBases { get; set; }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            var fileBase = modelBuilder.Entity<FileBase>();
            fileBase.HasQueryFilter(file => !file.IsDeleted);
            // FileVersion has no navigation back to its file; since FileId is a non-nullable long,
            // the relationship is required.
            fileBase.HasMany(file => file.FileVersions).WithOne().HasForeignKey(version => version.FileId);
        }
    }
}
