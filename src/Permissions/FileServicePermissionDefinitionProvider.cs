/*
 * Registers the FileService permissions with ABP under a single group. The group holds one parent
 * permission each for file categories, files and file versions, and each parent gets create,
 * update and delete children. Names come from the FileServicePermissions constants, and display
 * text comes from the FileService localization resource through L.
 */
using Pelmenia.Dash.FileService.Localization;
using Volo.Abp.Authorization.Permissions;
using Volo.Abp.Localization;

namespace Pelmenia.Dash.FileService.Permissions
{
    public class FileServicePermissionDefinitionProvider : PermissionDefinitionProvider
    {
        public override void Define(IPermissionDefinitionContext context)
        {
            // The group name and every permission name below come from the same constants class,
            // so their prefixes stay in step.
            var fileServiceGroup = context.AddGroup(FileServicePermissions.GroupName, L("Permission:FileService"));

            var fileCategoryPermission = fileServiceGroup.AddPermission(FileServicePermissions.FileCategory.Default, L("Permission:FileCategory"));
            // Children of the three parents reuse the same localization keys, so every Create
            // child shows the same localized text.
            fileCategoryPermission.AddChild(FileServicePermissions.FileCategory.Create, L("Permission:Create"));
            fileCategoryPermission.AddChild(FileServicePermissions.FileCategory.Update, L("Permission:Update"));
            fileCategoryPermission.AddChild(FileServicePermissions.FileCategory.Delete, L("Permission:Delete"));

            var fileBasePermission = fileServiceGroup.AddPermission(FileServicePermissions.FileBase.Default, L("Permission:FileBase"));
            fileBasePermission.AddChild(FileServicePermissions.FileBase.Create, L("Permission:Create"));
            fileBasePermission.AddChild(FileServicePermissions.FileBase.Update, L("Permission:Update"));
            fileBasePermission.AddChild(FileServicePermissions.FileBase.Delete, L("Permission:Delete"));

            var fileVersionPermission = fileServiceGroup.AddPermission(FileServicePermissions.FileVersion.Default, L("Permission:FileVersion"));
            fileVersionPermission.AddChild(FileServicePermissions.FileVersion.Create, L("Permission:Create"));
            fileVersionPermission.AddChild(FileServicePermissions.FileVersion.Update, L("Permission:Update"));
            fileVersionPermission.AddChild(FileServicePermissions.FileVersion.Delete, L("Permission:Delete"));
        }

        /// <summary>
        /// Wraps a key as a localizable string, so the text is resolved per culture when it is
        /// shown, not when it is defined here.
        /// </summary>
        private static LocalizableString L(string name)
        {
            return LocalizableString.Create<FileServiceResource>(name);
        }
    }
}
