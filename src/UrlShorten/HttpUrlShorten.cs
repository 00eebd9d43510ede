/*
 * Shortens a url by posting {"long_url": url} with a bearer token from UrlShortenConfiguration and
 * returning the "link" string from the JSON reply.
 */
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.Extensions.Options;
using Volo.Abp.DependencyInjection;

namespace Melteria.Shared.UrlShorten
{
    public class HttpUrlShorten : IUrlShorten, ITransientDependency
    {
        private readonly UrlShortenConfiguration _configuration;

        public HttpUrlShorten(IOptions<UrlShortenConfiguration> options)
        {
            _configuration = options.Value;
        }

        public async Task<string> Shorten(string url)
        {
            using var client = new HttpClient();
            client.DefaultRequestHeaders.Add("Authorization", "Bearer " + _configuration.Token);
            using var response = await client.PostAsJsonAsync(_configuration.BaseUrl + "shorten", new { long_url = url });
            // A failure status, such as 401 for a wrong token, throws here before any parsing.
            response.EnsureSuccessStatusCode();
            var answer = await response.Content.ReadFromJsonAsync<JsonElement>();
            return answer.GetProperty("link").GetString()!;
        }
    }
}
