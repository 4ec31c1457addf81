/*
 * Acts both as provider and as binder: the provider hands out itself only for models typed
 * IRemoteStreamContent, and the binder then looks up the form file whose field name equals the
 * model name, such as FileStreamContent. A missing file is recorded as a model-state error rather
 * than an exception.
 */
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Volo.Abp.Content;

namespace Pelmenia.Dash.FileService.Files
{
    /// <summary>
    /// Binds an IRemoteStreamContent to the uploaded form file of the same name, which it requires.
    /// </summary>
    public class RemoteStreamContentModelBinder : IModelBinderProvider, IModelBinder
    {
        public IModelBinder GetBinder(ModelBinderProviderContext context)
        {
            return context.Metadata.ModelType == typeof(IRemoteStreamContent) ? this : null;
        }

        public Task BindModelAsync(ModelBindingContext bindingContext)
        {
            var file = bindingContext.HttpContext.Request.Form.Files.GetFile(bindingContext.ModelName);
            if (file == null)
            {
                // Leaving Result unset and adding the error makes model state invalid, so under
                // ApiController the request is refused with 400.
                bindingContext.ModelState.AddModelError(bindingContext.ModelName, "A file is required.");
            }
            else
            {
                bindingContext.Result = ModelBindingResult.Success(
                    new RemoteStreamContent(file.OpenReadStream(), file.FileName, file.ContentType, file.Length, true));
            }
            return Task.CompletedTask;
        }
    }
}
