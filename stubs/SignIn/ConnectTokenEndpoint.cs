// Stand-in for the separate sign-in service, which can't be had here: POST /connect/token with a
// userName form field signs that user in and answers a bearer token through ASP.NET Core's own
// bearer-token handler, which the host also uses to accept it. It checks no password.
using System.Security.Claims;
using Microsoft.AspNetCore.Authentication.BearerToken;
using Microsoft.AspNetCore.Mvc;

namespace Microsoft.AspNetCore.Builder
{
    public static class ConnectTokenEndpoint
    {
        public static void MapConnectToken(this IEndpointRouteBuilder endpoints)
        {
            endpoints.MapPost("/connect/token", ([FromForm] string userName) => string.IsNullOrWhiteSpace(userName)
                ? Results.BadRequest()
                : Results.SignIn(
                    new ClaimsPrincipal(new ClaimsIdentity([new Claim(ClaimTypes.Name, userName)], "password")),
                    authenticationScheme: BearerTokenDefaults.AuthenticationScheme))
                .DisableAntiforgery();
        }
    }
}
