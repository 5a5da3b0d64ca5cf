// Stand-in for the users' web proxy: a plain HTTP proxy on this machine that forwards each request to its server
// and the answer back. Host names under .localhost name this machine (RFC 6761); there is no other network here.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ProxyStandIn
{
    /// <summary>
    /// Usage: Proxy.exe [port], port by default 3128, on localhost. A request "METHOD http://host:port/path HTTP/1.x"
    /// goes to host:port as "METHOD /path HTTP/1.x" (Host "localhost:port" for names under .localhost,
    /// "Connection: close"); what the server answers goes back. A request that names no server gets 400, a server
    /// that can't be reached 502. Runs until the process is ended.
    /// </summary>
    public static class ProxyServer
    {
        public static void Main(string[] args)
        {
            TcpListener listener = Start(args.Length > 0 ? int.Parse(args[0]) : 3128);
            Console.WriteLine("Proxy: " + listener.LocalEndpoint);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Starts listening on localhost:nPort (0: a free port) and serves each connection on its own thread.
        /// </summary>
        public static TcpListener Start(int nPort)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, nPort);
            listener.Start();
            Thread thread = new Thread(() =>
            {
                while (true)
                {
                    TcpClient client;
                    try
                    {
                        client = listener.AcceptTcpClient();
                    }
                    catch (SocketException)
                    {
                        return;
                    }
                    catch (ObjectDisposedException)
                    {
                        return;
                    }
                    new Thread(() => Forward(client)) { IsBackground = true }.Start();
                }
            });
            thread.IsBackground = true;
            thread.Start();
            return listener;
        }

        private static void Forward(TcpClient client)
        {
            using (client)
            {
                NetworkStream clientStream = client.GetStream();
                string[] saHead = ReadHead(clientStream).Split(new[] { "\r\n" }, StringSplitOptions.None);
                string[] saRequest = saHead[0].Split(' ');
                Uri target;
                if (saRequest.Length != 3 || !Uri.TryCreate(saRequest[1], UriKind.Absolute, out target) || target.Scheme != Uri.UriSchemeHttp)
                {
                    Answer(clientStream, "400 Bad Request", "Keine Anfrage an einen Server: " + saHead[0]);
                    return;
                }

                string sHost = target.Host.EndsWith(".localhost", StringComparison.OrdinalIgnoreCase) ? "localhost" : target.Host;
                StringBuilder request = new StringBuilder(saRequest[0] + " " + target.PathAndQuery + " " + saRequest[2] + "\r\n");
                request.Append("Host: " + sHost + ":" + target.Port + "\r\n");
                foreach (string sHeader in saHead.Skip(1).Where(h => h.Length > 0))
                {
                    string sName = sHeader.Split(':')[0].Trim().ToLowerInvariant();
                    if (sName != "host" && sName != "connection" && sName != "proxy-connection" && sName != "proxy-authorization")
                    {
                        request.Append(sHeader + "\r\n");
                    }
                }
                request.Append("Connection: close\r\n\r\n");

                try
                {
                    using (TcpClient server = new TcpClient(sHost, target.Port))
                    {
                        NetworkStream serverStream = server.GetStream();
                        byte[] head = Encoding.ASCII.GetBytes(request.ToString());
                        serverStream.Write(head, 0, head.Length);
                        int nLength = 0;
                        string sLength = saHead.FirstOrDefault(h => h.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase));
                        if (sLength != null && int.TryParse(sLength.Substring(15).Trim(), out nLength))
                        {
                            Copy(clientStream, serverStream, nLength);
                        }
                        Copy(serverStream, clientStream, int.MaxValue);
                    }
                }
                catch (SocketException ex)
                {
                    Answer(clientStream, "502 Bad Gateway", target.Host + ":" + target.Port + ": " + ex.Message);
                }
            }
        }

        // the request line and headers, up to the empty line
        private static string ReadHead(Stream stream)
        {
            StringBuilder head = new StringBuilder();
            int nByte;
            while ((nByte = stream.ReadByte()) >= 0)
            {
                head.Append((char)nByte);
                if (head.Length >= 4 && head.ToString(head.Length - 4, 4) == "\r\n\r\n")
                {
                    break;
                }
            }
            return head.ToString();
        }

        private static void Copy(Stream from, Stream to, int nBytes)
        {
            byte[] buffer = new byte[8192];
            int nRead;
            while (nBytes > 0 && (nRead = from.Read(buffer, 0, Math.Min(buffer.Length, nBytes))) > 0)
            {
                to.Write(buffer, 0, nRead);
                nBytes -= nRead;
            }
        }

        private static void Answer(Stream stream, string sStatus, string sText)
        {
            byte[] body = Encoding.UTF8.GetBytes(sText);
            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + sStatus + "\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
            stream.Write(head, 0, head.Length);
            stream.Write(body, 0, body.Length);
        }
    }
}
