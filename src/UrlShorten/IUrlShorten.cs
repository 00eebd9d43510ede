/*
 * Contract for asynchronously turning a URL into a shortened string.
 */
using System.Threading.Tasks;

namespace Melteria.Shared.UrlShorten
{
    public interface IUrlShorten
    {
        Task<string> Shorten(string url);
    }
}
