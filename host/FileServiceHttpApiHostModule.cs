/*
 * Sets up the FileService web host: MVC controllers, bearer-token sign-in, authorization and a
 * SQLite FileServiceDbContext whose connection string is the "Default" one. The custom
 * RemoteStreamContentModelBinder goes first among the binder providers, so an IRemoteStreamContent
 * parameter is bound from an uploaded form file. At initialization the module opens a service
 * scope to create the database schema, since AddDbContext registers the context per scope.
 */
using Microsoft.AspNetCore.Authentication.BearerToken;
using Microsoft.EntityFrameworkCore;
using Pelmenia.Dash.FileService.Files;
using Volo.Abp;
using Volo.Abp.Modularity;

namespace Pelmenia.Dash.FileService
{
    /// <summary>
    /// Serves the FileService application services over HTTP, keeping files in SQLite and a folder.
    /// </summary>
    [DependsOn(typeof(FileServiceApplicationContractsModule))]
    public class FileServiceHttpApiHostModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            // Providers are asked in list order and the first non-null binder wins, so inserting
            // at index 0 puts this binder ahead of the built-in ones.
            context.Services.AddControllers(options => options.ModelBinderProviders.Insert(0, new RemoteStreamContentModelBinder()));
            context.Services.AddAuthentication(BearerTokenDefaults.AuthenticationScheme).AddBearerToken();
            context.Services.AddAuthorization();
            context.Services.AddHttpContextAccessor();
            // The connection string is read from IConfiguration when the options are built, not at
            // registration, so a setting the host builder adds (as TestHost does) is the one used.
            context.Services.AddDbContext<FileServiceDbContext>((serviceProvider, options) =>
                options.UseSqlite(serviceProvider.GetRequiredService<IConfiguration>().GetConnectionString("Default")));
        }

        public override void OnApplicationInitialization(ApplicationInitializationContext context)
        {
            using var scope = context.ServiceProvider.CreateScope();
            // EnsureCreated builds the tables only when the database is missing; it does not alter
            // an existing database to match later model changes.
            scope.ServiceProvider.GetRequiredService<FileServiceDbContext>().Database.EnsureCreated();
        }
    }
}
