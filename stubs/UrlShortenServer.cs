// Stand-in for the link-shortening service: answers {"link": ...} to the right bearer token, else 401.
using System;
using System.Net;
using System.Text.Json;
using System.Threading.Tasks;

public class UrlShortenServer : IDisposable
{
    private readonly HttpListener _listener = new HttpListener();
    private readonly string _prefix;
    private readonly string _token;
    private int _count;

    public UrlShortenServer(string prefix, string token)
    {
        _prefix = prefix;
        _token = token;
        _listener.Prefixes.Add(prefix);
        _listener.Start();
        Task.Run(Serve);
    }

    private void Serve()
    {
        while (true)
        {
            var context = _listener.GetContext();
            if (context.Request.Headers["Authorization"] != "Bearer " + _token)
            {
                context.Response.StatusCode = 401;
            }
            else
            {
                // The posted long_url is never read: each accepted request gets the prefix plus a
                // running count, unlike a real shortener.
                context.Response.OutputStream.Write(JsonSerializer.SerializeToUtf8Bytes(new { link = _prefix + ++_count }));
            }
            context.Response.Close();
        }
    }

    public void Dispose()
    {
        _listener.Close();
    }
}
