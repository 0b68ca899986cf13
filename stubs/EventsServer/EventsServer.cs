// Stand-in for the online events server: GET /online_events/dailychallenge.json and weeklychallenge.json on loopback, built from the date.
using System;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace EventsServer
{
    /// <summary>
    /// A new daily event each UTC day and a weekly each ISO week (from Monday). "seed" is the event's
    /// start and "expiry" its end, in unix seconds; the board is named from the date.
    /// </summary>
    public class EventsServer : IDisposable
    {
        public Func<DateTime> Clock = () => DateTime.UtcNow;
        readonly HttpListener listener = new HttpListener();

        public EventsServer(int port)
        {
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Task.Run(Serve);
        }

        public string Daily()
        {
            DateTime day = Clock().Date;
            return Json(day, day.AddDays(1), "Daily_" + day.ToString("yyyy_MM_dd", CultureInfo.InvariantCulture));
        }

        public string Weekly()
        {
            DateTime day = Clock().Date;
            DateTime monday = day.AddDays(-(((int)day.DayOfWeek + 6) % 7));
            return Json(monday, monday.AddDays(7), "Weekly_" + ISOWeek.GetYear(day) + "_" + ISOWeek.GetWeekOfYear(day).ToString("00"));
        }

        static string Json(DateTime start, DateTime end, string board)
        {
            return string.Format("{{\"seed\":{0},\"expiry\":{1},\"leaderboard\":\"{2}\"}}",
                new DateTimeOffset(start, TimeSpan.Zero).ToUnixTimeSeconds(), new DateTimeOffset(end, TimeSpan.Zero).ToUnixTimeSeconds(), board);
        }

        async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                string path = context.Request.Url.AbsolutePath;
                string body = context.Request.HttpMethod != "GET" ? null
                    : path == "/online_events/dailychallenge.json" ? Daily()
                    : path == "/online_events/weeklychallenge.json" ? Weekly() : null;
                context.Response.StatusCode = body == null ? 404 : 200;
                context.Response.ContentType = "application/json";
                byte[] bytes = Encoding.UTF8.GetBytes(body ?? "{}");
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }

    public static class Program
    {
        /// <summary>
        /// dotnet run --project stubs/EventsServer [-- port]; serves until Ctrl+C.
        /// </summary>
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8090;
            using (EventsServer server = new EventsServer(port))
            {
                Console.WriteLine("Events server on http://127.0.0.1:" + port + "/online_events/ (Ctrl+C to stop)");
                Console.WriteLine(server.Daily());
                Console.WriteLine(server.Weekly());
                System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            }
        }
    }
}
