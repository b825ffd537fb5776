// Stands in for the blog editor's plug-in API: an HTTP GET through System.Net, so the
// process's proxy setting applies. The body is read whole and the response closed, so the
// connection is free for the next request.
using System.IO;
using System.Net;

namespace WindowsLive.Writer.Api
{
    public class PluginHttpRequest
    {
        private string m_url;

        public PluginHttpRequest(string url)
        {
            m_url = url;
        }

        public Stream GetResponse()
        {
            using (WebResponse response = WebRequest.Create(m_url).GetResponse())
            {
                MemoryStream body = new MemoryStream();
                response.GetResponseStream().CopyTo(body);
                body.Position = 0;
                return body;
            }
        }
    }
}
