/*
 * Builds an ABP application from the contracts module and checks the permission tree that its
 * initialization puts into PermissionDefinitionManager: one group, three permissions, and Create,
 * Update and Delete under each, all with display names localized through IStringLocalizerFactory.
 * A second test checks the flat name list from FileServicePermissions.GetAll.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Pelmenia.Dash.FileService.Permissions;
using Volo.Abp;
using Volo.Abp.Authorization.Permissions;
using Xunit;

namespace Pelmenia.Dash.FileService
{
    public class PermissionTests
    {
        [Fact]
        public void Contracts_module_defines_the_permissions_with_localized_names()
        {
            using var application = AbpApplicationFactory.Create<FileServiceApplicationContractsModule>();
            // Initialize must run first, since the permission providers are run into the manager
            // only at initialization.
            application.Initialize();
            var localizerFactory = application.ServiceProvider.GetRequiredService<IStringLocalizerFactory>();
            string Text(PermissionDefinition permission) => permission.DisplayName.Localize(localizerFactory).Value;

            var group = Assert.Single(application.ServiceProvider.GetRequiredService<PermissionDefinitionManager>().Groups);
            Assert.Equal(("FileService", "File service"), (group.Name, Text(group)));
            Assert.Equal(new[] { "FileService.FileCategory", "FileService.FileBase", "FileService.FileVersion" }, group.Permissions.Select(p => p.Name));
            Assert.Equal(new[] { "File categories", "Files", "File versions" }, group.Permissions.Select(Text));
            foreach (var permission in group.Permissions)
            {
                // For "FileService.FileBase" the children must be "FileService.FileBase.Create",
                // ".Update" and ".Delete", in that order.
                Assert.Equal(new[] { ".Create", ".Update", ".Delete" }.Select(action => permission.Name + action), permission.Children.Select(c => c.Name));
                Assert.Equal(new[] { "Create", "Update", "Delete" }, permission.Children.Select(Text));
            }
        }

        [Fact]
        public void GetAll_gives_every_permission_name_and_the_group_name()
        {
            var names = FileServicePermissions.GetAll();

            // One group, three permissions and three children for each: 1 + 3 + 3 × 3 gives 13
            // distinct names.
            Assert.Equal(13, names.Distinct().Count());
            Assert.Contains("FileService", names);
        }
    }
}
