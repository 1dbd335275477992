// Stand-in for the vendor's web server (the update check, C_Files.Download_Open_Update_File):
// listens on 127.0.0.1, the program reaches it as its http_proxy. It answers the version list
// path with the file it was given and anything else with 404.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Stubs
{
    public class C_Web_Server
    {
        public const string Version_list_path = "/admin/files/Soubory/version-list-VZ.xml";

        private TcpListener listener;
        private string version_list_file;

        public C_Web_Server(int port, string version_list_file)
        {
            this.listener = new TcpListener(IPAddress.Loopback, port);
            this.version_list_file = version_list_file;
        }

        public void Start()
        {
            this.listener.Start();
            Thread thread = new Thread(this.Accept_Loop);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            this.listener.Stop();
        }

        private void Accept_Loop()
        {
            try
            {
                while (true)
                {
                    using (TcpClient client = this.listener.AcceptTcpClient())
                        this.Answer(client.GetStream());
                }
            }
            catch (SocketException)
            {
                // listener stopped
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void Answer(NetworkStream stream)
        {
            StreamReader reader = new StreamReader(stream, Encoding.ASCII);
            string request = reader.ReadLine() ?? "";
            string line;
            while (!string.IsNullOrEmpty(line = reader.ReadLine()))
            {
                // headers are not needed
            }

            // "GET http://host/path HTTP/1.1" through a proxy, "GET /path HTTP/1.1" directly
            string[] parts = request.Split(' ');
            string target = parts.Length > 1 ? parts[1] : "";
            if (target.StartsWith("http://"))
                target = new Uri(target).AbsolutePath;

            byte[] body;
            string status;
            if (parts[0] == "GET" && target == Version_list_path)
            {
                status = "200 OK";
                body = File.ReadAllBytes(this.version_list_file);
            }
            else
            {
                status = "404 Not Found";
                body = Encoding.ASCII.GetBytes("Not found");
            }
            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: text/xml\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
            stream.Write(head, 0, head.Length);
            stream.Write(body, 0, body.Length);
            stream.Flush();
        }
    }
}
