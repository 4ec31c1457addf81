/*
 * A file attached to an object named by ObjectType and ObjectId, with its uploaded versions in
 * FileVersions, linked by FileVersion.FileId. IsPrivate and Locked are short flags that SaveAsync
 * sets to 0 when not given, and IsDeleted hides the row from every query.
 */
namespace Pelmenia.Dash.FileService.Files
{
    public class FileBase
    {
        public long Id { get; set; }

        public long? ObjectId { get; set; }

        public string ObjectType { get; set; }

        public long? FileCategoryId { get; set; }

        public short IsPrivate { get; set; }

        /// <summary>
        /// Kept equal to the highest VersionNo in FileVersions; SaveAsync sets it to the newest
        /// version number plus 1 before adding that version.
        /// </summary>
        public long? LatestFileVersionNo { get; set; }

        public string Description { get; set; }

        public long? LockdownId { get; set; }

        public short Locked { get; set; }

        public DateTime? LockedDatetime { get; set; }

        public long? LockedbyUserId { get; set; }

        public DateTime CreationTime { get; set; }

        public DateTime? LastModificationTime { get; set; }

        public bool IsDeleted { get; set; }

        public DateTime? DeletionTime { get; set; }

        /// <summary>
        /// Starts empty so that a new file can take its first version before it has ever been
        /// saved.
        /// </summary>
        public List<FileVersion> FileVersions { get; set; } = new();
    }
}
