// Stand-in for Unity's engine: WWW. The request starts at once: http(s) through HttpClient, file:// from disk. The
// setting WWW_MAP="from=to[;from=to]" rewrites a URL that starts with `from`: it points a server at this machine.
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>
    /// Starts the download in the constructor; unlike Unity, texture ignores the downloaded bytes
    /// and gives a new blank Texture2D, and Dispose does nothing, where Unity's aborts an
    /// unfinished request.
    /// </summary>
    public class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient client = new HttpClient();

        readonly Task<byte[]> download;

        public WWW(string url)
        {
            foreach (var pair in (Environment.GetEnvironmentVariable("WWW_MAP") ?? "").Split(';').Where(p => p.Contains('=')))
            {
                var (from, to) = (pair[..pair.IndexOf('=')], pair[(pair.IndexOf('=') + 1)..]);
                if (url.StartsWith(from))
                {
                    url = to + url[from.Length..];
                    break;
                }
            }
            var uri = new Uri(url);
            download = uri.IsFile ? Read(uri.LocalPath) : client.GetByteArrayAsync(uri);
        }

        static Task<byte[]> Read(string path)
        {
            try
            {
                return Task.FromResult(File.ReadAllBytes(path));
            }
            catch (Exception e)
            {
                return Task.FromException<byte[]>(e);
            }
        }

        public bool isDone => download.IsCompleted;

        public override bool keepWaiting => !isDone;

        public string error => download.IsCanceled ? "The request timed out" : download.Exception?.InnerException?.Message;

        public string text => download.IsCompletedSuccessfully ? Encoding.UTF8.GetString(download.Result) : "";

        public Texture2D texture => download.IsCompletedSuccessfully ? new Texture2D() : null;

        public void Dispose()
        {
        }
    }
}
