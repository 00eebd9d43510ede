/*
 * URL shortening settings, a token and base URL, bound from the UrlShorten section.
 */
namespace Melteria.Shared.UrlShorten
{
    public class UrlShortenConfiguration
    {
        public string? Token { get; set; }
        public string? BaseUrl { get; set; }
    }
}
