using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace BelneTia.Stubs
{
    /// <summary>
    /// Stand-in for the vendor's services, on 127.0.0.1 only: the licensing web service answers
    /// every LicenseValid call (any POST) with false; any GET serves the file of that path under
    /// the folder (update descriptions and their files).
    /// </summary>
    public class StandInServices : IDisposable
    {
        private const string NotValid = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><LicenseValidResponse xmlns=\"http://mirevio.com/opal/security/\"><LicenseValidResult>false</LicenseValidResult></LicenseValidResponse></soap:Body></soap:Envelope>";

        private readonly HttpListener _listener = new HttpListener();
        private readonly string _folder;

        public StandInServices(int port, string folder)
        {
            _folder = folder;
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _listener.Start();
            _listener.BeginGetContext(Answer, null);
        }

        private void Answer(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = _listener.EndGetContext(result);
                _listener.BeginGetContext(Answer, null);
            }
            catch
            {
                return;
            }

            HttpListenerResponse response = context.Response;
            string file = Path.Combine(_folder, context.Request.Url.AbsolutePath.TrimStart('/'));
            byte[] body = new byte[0];
            if (context.Request.HttpMethod == "POST")
            {
                response.ContentType = "text/xml; charset=utf-8";
                body = Encoding.UTF8.GetBytes(NotValid);
            }
            else if (File.Exists(file))
                body = File.ReadAllBytes(file);
            else
                response.StatusCode = 404;
            Console.WriteLine(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " " + response.StatusCode);

            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
            response.Close();
        }

        public void Dispose()
        {
            _listener.Close();
        }

        /// <summary>
        /// StandInServices.exe [port, default 8731] [folder, default www beside the program]
        /// </summary>
        private static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8731;
            string folder = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "www");
            using (new StandInServices(port, folder))
            {
                Console.WriteLine("Serving http://127.0.0.1:" + port + "/ from " + folder);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
