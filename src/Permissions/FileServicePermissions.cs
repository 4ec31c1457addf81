/*
 * Defines permission names as constants. Each name is the group prefix, then the entity, then the
 * action for child permissions, e.g. FileService.FileBase.Delete. GetAll collects them by
 * reflection.
 */
using Volo.Abp.Reflection;

namespace Pelmenia.Dash.FileService.Permissions
{
    public class FileServicePermissions
    {
        public const string GroupName = "FileService";

        /// <summary>
        /// Reads every public constant of this class and its nested classes, so GroupName comes
        /// back alongside the twelve permission names, thirteen strings in all.
        /// </summary>
        public static string[] GetAll()
        {
            return ReflectionHelper.GetPublicConstantsRecursively(typeof(FileServicePermissions));
        }

        public class FileCategory
        {
            public const string Default = GroupName + ".FileCategory";
            public const string Update = GroupName + ".FileCategory.Update";
            public const string Create = GroupName + ".FileCategory.Create";
            public const string Delete = GroupName + ".FileCategory.Delete";
        }
        public class FileBase
        {
            public const string Default = GroupName + ".FileBase";
            public const string Update = GroupName + ".FileBase.Update";
            public const string Create = GroupName + ".FileBase.Create";
            public const string Delete = GroupName + ".FileBase.Delete";
        }
        public class FileVersion
        {
            public const string Default = GroupName + ".FileVersion";
            public const string Update = GroupName + ".FileVersion.Update";
            public const string Create = GroupName + ".FileVersion.Create";
            public const string Delete = GroupName + ".FileVersion.Delete";
        }
    }
}
