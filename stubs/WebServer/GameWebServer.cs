// Stand-in of the game's web server: chat messages and player records, in memory, over HTTP on 127.0.0.1.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Text;
using System.Threading;

namespace WebServer
{
    public class GameWebServer
    {
        public const int ShownMessages = 17;
        public readonly List<string[]> Messages = new List<string[]>();
        public readonly Dictionary<string, NameValueCollection> Records = new Dictionary<string, NameValueCollection>();
        readonly HttpListener listener = new HttpListener();
        public int Port { get; private set; }

        public GameWebServer(int port)
        {
            Port = port;
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                string body;
                int status = 200;
                lock (Messages)
                {
                    body = Answer(context.Request.Url.AbsolutePath, Query(context.Request.Url.Query), ref status);
                }
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                context.Response.StatusCode = status;
                context.Response.ContentType = "text/plain; charset=utf-8";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        // The game wraps text values in double quotes ("name"), as the real pages expect.
        static NameValueCollection Query(string query)
        {
            NameValueCollection values = new NameValueCollection();
            foreach (string pair in query.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                string key = WebUtility.UrlDecode(eq < 0 ? pair : pair.Substring(0, eq));
                string value = eq < 0 ? "" : WebUtility.UrlDecode(pair.Substring(eq + 1));
                if (value.Length >= 2 && value.StartsWith("\"") && value.EndsWith("\""))
                {
                    value = value.Substring(1, value.Length - 2);
                }
                values[key] = value;
            }
            return values;
        }

        string Answer(string path, NameValueCollection query, ref int status)
        {
            switch (path)
            {
                case "/gamedata/Chat.php":
                    return ChatPage();
                case "/gamedata/sendmessege.php":
                    if (string.IsNullOrEmpty(query["name"]) || string.IsNullOrEmpty(query["messege"]))
                    {
                        status = 400;
                        return "missing name or messege";
                    }
                    Messages.Add(new[] { query["name"], query["messege"] });
                    return "ok";
                case "/gamedata/records.php":
                    if (string.IsNullOrEmpty(query["playerid"]))
                    {
                        status = 400;
                        return "missing playerid";
                    }
                    Records[query["playerid"]] = query;
                    return "ok";
            }
            status = 404;
            return "not found";
        }

        // Latest message first: two leading characters, then name✢text, each message ended by ❂.
        string ChatPage()
        {
            StringBuilder page = new StringBuilder("\r\n");
            for (int i = Messages.Count - 1; i >= 0 && i >= Messages.Count - ShownMessages; i--)
            {
                page.Append(Messages[i][0]).Append('✢').Append(Messages[i][1]).Append('❂');
            }
            return page.ToString();
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8085;
            GameWebServer server = new GameWebServer(port);
            server.Start();
            Console.WriteLine("web server on http://127.0.0.1:" + port + " (Ctrl+C to stop)");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
