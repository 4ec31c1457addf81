/*
 * Calls the sample endpoints over HTTP on one TestHost that IClassFixture shares across the class,
 * while each test builds its own client. The second test signs in through /connect/token and sends
 * the returned token as a bearer header.
 */
using System.Net;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json;
using Xunit;

namespace Pelmenia.Dash.FileService
{
    public class SampleTests : IClassFixture<TestHost>
    {
        private readonly HttpClient _client;

        public SampleTests(TestHost host)
        {
            _client = host.CreateClient();
        }

        [Fact]
        public async Task Sample_answers_42()
        {
            // ASP.NET Core writes JSON in camelCase by default, so the Value property appears as
            // "value".
            Assert.Equal("{\"value\":42}", await _client.GetStringAsync("/api/fileService/sample"));
        }

        [Fact]
        public async Task Authorized_sample_answers_only_a_signed_in_user()
        {
            Assert.Equal(HttpStatusCode.Unauthorized, (await _client.GetAsync("/api/fileService/sample/authorized")).StatusCode);

            // The token endpoint accepts any non-blank userName; its JSON answer carries the token
            // in accessToken.
            var signIn = await _client.PostAsync("/connect/token", new FormUrlEncodedContent(new Dictionary<string, string> { ["userName"] = "alice" }));
            var token = (await signIn.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("accessToken").GetString();
            // Only this test's client carries the header, since each test instance creates its own
            // client.
            _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
            Assert.Equal("{\"value\":42}", await _client.GetStringAsync("/api/fileService/sample/authorized"));
        }
    }
}
