// Stands in for the spaces and picture storage servers, which are gone: an HTTP proxy on
// 127.0.0.1 that answers each request with the file <folder>/<host>/<path>, or 404.
// Arguments: the folder and the port.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SpacesServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[1]));
            listener.Start();
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                ThreadPool.QueueUserWorkItem(delegate { Answer(client, args[0]); });
            }
        }

        private static void Answer(TcpClient client, string folder)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                // The request line holds the whole URL, as a client sends it to a proxy.
                Uri url = new Uri(reader.ReadLine().Split(' ')[1]);
                while (!String.IsNullOrEmpty(reader.ReadLine()))
                {
                }

                string path = Path.Combine(folder, url.Host + Uri.UnescapeDataString(url.AbsolutePath));
                byte[] body = new byte[0];
                string status = "404 Not Found";
                if (File.Exists(path))
                {
                    body = File.ReadAllBytes(path);
                    status = "200 OK";
                }
                byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
                stream.Write(head, 0, head.Length);
                stream.Write(body, 0, body.Length);
            }
        }
    }
}
