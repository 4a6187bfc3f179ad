// Stand-in for the maker's TextBookService server, which cannot be had here: a small HTTP server on
// localhost that answers the SOAP 1.1 operations the viewer and the updater call (TextBookService.cs)
// and serves the update files. Usage: mono TextBookService.exe <port> <dataFolder>
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace TextBookService
{
    public class Server
    {
        const string DownloadPath = "/development/download/heraclass/updatefiles/";

        readonly TcpListener listener;
        readonly TextBookService service;

        public Server(int port, string dataFolder)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            service = new TextBookService(dataFolder);
        }

        static void Main(string[] args)
        {
            new Server(int.Parse(args[0]), args[1]).Start();
            Console.WriteLine("TextBookService stand-in on http://localhost:" + args[0] + "/ (data: " + Path.GetFullPath(args[1]) + ")");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Handle(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
                // Stop() ends the loop.
            }
        }

        // One request a connection, so that no connection outlives Stop().
        void Handle(TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    string line = ReadLine(stream);
                    if (line != null)
                        Answer(stream, line.Split(' '));
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                }
            }
        }

        // The request line may carry an absolute URI: a client that uses this server as its proxy
        // (http_proxy) asks it for http://cl.bratarex.example/... that way.
        void Answer(Stream stream, string[] request)
        {
            int length = 0;
            string line;
            while ((line = ReadLine(stream)) != "")
            {
                // "Expect: 100-continue" gets no interim answer: the clients send the body anyway.
                int colon = line.IndexOf(':');
                if (colon > 0 && line.Substring(0, colon).Trim().ToLowerInvariant() == "content-length")
                    length = int.Parse(line.Substring(colon + 1).Trim());
            }
            byte[] body = new byte[length];
            for (int read = 0; read < length; )
            {
                int n = stream.Read(body, read, length - read);
                if (n == 0)
                    throw new IOException("The request body ended early.");
                read += n;
            }

            string target = request[1];
            string path = target.StartsWith("/") ? target.Split('?')[0] : new Uri(target).AbsolutePath;

            if (request[0] == "POST")
            {
                int status;
                byte[] answer = service.Call(body, out status);
                Respond(stream, status, "text/xml; charset=utf-8", answer);
            }
            else if (path.StartsWith(DownloadPath, StringComparison.OrdinalIgnoreCase))
            {
                string file = service.FindUpdateFile(Uri.UnescapeDataString(path.Substring(DownloadPath.Length)));
                if (file == null)
                    Respond(stream, 404, "text/plain", Encoding.UTF8.GetBytes("Not found"));
                else
                    Respond(stream, 200, "application/octet-stream", File.ReadAllBytes(file));
            }
            else
            {
                string page = "<html><body><p>TextBookService stand-in: this page stands for " + WebUtility.HtmlEncode(target) + "</p></body></html>";
                Respond(stream, 200, "text/html; charset=utf-8", Encoding.UTF8.GetBytes(page));
            }
        }

        // A line of the request, or null where the connection closed before one began.
        static string ReadLine(Stream stream)
        {
            var line = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) >= 0 && b != '\n')
            {
                if (b != '\r')
                    line.Append((char)b);
            }
            if (b < 0 && line.Length == 0)
                return null;
            return line.ToString();
        }

        static void Respond(Stream stream, int status, string contentType, byte[] body)
        {
            string head = "HTTP/1.1 " + status + (status == 200 ? " OK" : status == 404 ? " Not Found" : " Internal Server Error") +
                "\r\nContent-Type: " + contentType + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n";
            Write(stream, Encoding.ASCII.GetBytes(head));
            Write(stream, body);
        }

        static void Write(Stream stream, byte[] bytes)
        {
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }
    }
}
