// Stand-in for the two web services the game calls: the dreamlo leaderboards (dreamlo.com) and the game's coupon server (coupon.example).
// It listens on 127.0.0.1 at the port given as first argument (0: any free port) as the HTTP proxy the game's requests go to (http_proxy),
// answers them by host, and keeps boards and used coupons in memory while it runs; boards.txt and coupons.txt lie beside it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace WebServices
{
    public static class Program
    {
        // Serves until the process ends.
        public static void Main(string[] args)
        {
            var services = new Services();
            var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                // A thread of its own, so that a slow client holds no pool thread; a client that hung up is let go.
                new Thread(() => { try { services.Serve(client); } catch (IOException) { } }) { IsBackground = true }.Start();
            }
        }

        class Entry { public string Name, Seconds, Text, Date = DateTime.Now.ToString("M/d/yyyy h:mm:ss tt", CultureInfo.InvariantCulture); public long Score; }

        class Services
        {
            readonly Dictionary<string, List<Entry>> byPrivate = new Dictionary<string, List<Entry>>();
            readonly Dictionary<string, List<Entry>> byPublic = new Dictionary<string, List<Entry>>();
            readonly Dictionary<string, string> coupons = new Dictionary<string, string>();
            readonly HashSet<string> usedCoupons = new HashSet<string>();

            public Services()
            {
                foreach (string[] words in Read("boards.txt"))
                {
                    var board = new List<Entry>();
                    byPrivate[words[0]] = board;
                    foreach (string word in words.Skip(1))
                    {
                        string[] entry = word.Split('=');
                        if (entry.Length == 1) byPublic[word] = board;
                        else board.Add(new Entry { Name = entry[0], Score = long.Parse(entry[1]), Seconds = "0", Text = "" });
                    }
                }
                foreach (string[] words in Read("coupons.txt")) coupons[words[0]] = words[1];
            }

            static IEnumerable<string[]> Read(string file)
            {
                return File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, file)).Select(l => l.Trim())
                    .Where(l => l != "" && !l.StartsWith("#")).Select(l => l.Split((char[])null, StringSplitOptions.RemoveEmptyEntries));
            }

            // One request a connection: read the request line and headers, answer with Content-Length, close.
            public void Serve(TcpClient client)
            {
                using (client)
                {
                    NetworkStream stream = client.GetStream();
                    var reader = new StreamReader(stream, Encoding.UTF8);
                    string[] request = (reader.ReadLine() ?? "").Split(' ');
                    string host = "";
                    for (string header = reader.ReadLine(); !string.IsNullOrEmpty(header); header = reader.ReadLine())
                        if (header.StartsWith("Host:", StringComparison.OrdinalIgnoreCase)) host = header.Substring(5).Trim();

                    string target = request.Length > 1 ? request[1] : "/";
                    if (target.StartsWith("http://", StringComparison.OrdinalIgnoreCase))
                    {
                        target = target.Substring(7);
                        int slash = target.IndexOf('/');
                        host = slash < 0 ? target : target.Substring(0, slash);
                        target = slash < 0 ? "/" : target.Substring(slash);
                    }
                    host = host.Split(':')[0].ToLowerInvariant();
                    int q = target.IndexOf('?');
                    string path = q < 0 ? target : target.Substring(0, q), query = q < 0 ? "" : target.Substring(q + 1);

                    // Unlike a real HTTP proxy, this one never forwards anything to the network:
                    // any method but GET, and any host or path other than the two services, gets
                    // an empty 404 here.
                    string body = null;
                    if (request[0] == "GET")
                    {
                        lock (this)
                        {
                            if (host == "dreamlo.com") body = Dreamlo(path.Split('/'));
                            else if (host == "coupon.example" && path == "/liq_med_coupon.php") body = Coupon(query);
                        }
                    }

                    byte[] data = Encoding.UTF8.GetBytes(body ?? "");
                    string head = (body == null ? "HTTP/1.1 404 Not Found" : "HTTP/1.1 200 OK") + "\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: "
                        + data.Length + "\r\nConnection: close\r\n\r\n";
                    stream.Write(Encoding.ASCII.GetBytes(head));
                    stream.Write(data);
                }
            }

            // /lb/CODE/add/NAME/SCORE/SECONDS/TEXT, /lb/CODE/pipe[/N], /lb/CODE/pipe-get/NAME, each part one path segment, escaped.
            string Dreamlo(string[] p)
            {
                if (p.Length < 4 || p[1] != "lb") return null;
                List<Entry> board;
                if (p[3] == "add" && p.Length == 8 && byPrivate.TryGetValue(p[2], out board))
                {
                    string name = Unescape(p[4]);
                    long score = long.Parse(Unescape(p[5]));
                    Entry old = board.Find(e => e.Name == name);
                    if (old == null || score > old.Score)
                    {
                        board.Remove(old);
                        board.Add(new Entry { Name = name, Score = score, Seconds = Unescape(p[6]), Text = Unescape(p[7]) });
                    }
                    return "OK";
                }
                if (!byPublic.TryGetValue(p[2], out board)) return null;
                List<Entry> sorted = board.OrderByDescending(e => e.Score).ToList();
                if (p[3] == "pipe")
                {
                    int count = p.Length > 4 && p[4] != "" ? Math.Min(int.Parse(p[4]), sorted.Count) : sorted.Count;
                    var text = new StringBuilder();
                    for (int i = 0; i < count; i++) text.Append(Line(sorted[i], i));
                    return text.ToString();
                }
                if (p[3] == "pipe-get" && p.Length == 5)
                {
                    string name = Unescape(p[4]);
                    int index = sorted.FindIndex(e => e.Name == name);
                    return index < 0 ? "" : Line(sorted[index], index);
                }
                return null;
            }

            static string Line(Entry e, int index)
            {
                return e.Name + "|" + e.Score + "|" + e.Seconds + "|" + e.Text + "|" + e.Date + "|" + index + "\n";
            }

            // ?coupon=CODE: the coupon's kind the first time, "a" once used, "c" when not listed.
            string Coupon(string query)
            {
                string code = "";
                foreach (string pair in query.Split('&'))
                    if (pair.StartsWith("coupon=")) code = Unescape(pair.Substring(7));
                string kind;
                if (!coupons.TryGetValue(code, out kind)) return "c";
                return usedCoupons.Add(code) ? kind : "a";
            }

            static string Unescape(string s) { return Uri.UnescapeDataString(s); }
        }
    }
}
