// Stand-in for the game's time server: an HTTP server on 127.0.0.1 at a free port that answers
// every GET with this machine's clock in TimeCheck's format, yyyy/M/d/H/m/s.
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public class TimeServer
{
    readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);

    public TimeServer()
    {
        listener.Start();
        new Thread(Serve) { IsBackground = true }.Start();
    }

    /// <summary>The address to put into TimeCheck.TimeUrl.</summary>
    public string Url => "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/";

    public void Stop() => listener.Stop();

    void Serve()
    {
        while (true)
        {
            TcpClient client;
            try { client = listener.AcceptTcpClient(); }
            catch (SocketException) { return; }
            using (client)
            {
                var stream = client.GetStream();
                var reader = new StreamReader(stream);
                while (!string.IsNullOrEmpty(reader.ReadLine())) { }
                string time = DateTime.Now.ToString("yyyy/M/d/H/m/s", CultureInfo.InvariantCulture);
                stream.Write(Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/plain\r\nContent-Length: "
                    + time.Length + "\r\nConnection: close\r\n\r\n" + time));
            }
        }
    }
}
