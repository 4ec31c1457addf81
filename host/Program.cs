/*
 * Builds the web host, registers the module tree of FileServiceHttpApiHostModule, and initializes
 * it on the built provider, which also creates the database. It then adds authentication before
 * authorization, so the user is known when policies are checked, and maps the controllers and the
 * token endpoint.
 */
using Pelmenia.Dash.FileService;
using Volo.Abp;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddApplication<FileServiceHttpApiHostModule>();

var app = builder.Build();
app.Services.GetRequiredService<IAbpApplicationWithExternalServiceProvider>().Initialize(app.Services);
app.UseAuthentication();
app.UseAuthorization();
app.MapControllers();
app.MapConnectToken();
app.Run();
