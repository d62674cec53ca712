// Stands in for the promo and referral server behind conect_php.URL, which cannot be had here.
// An HTTP server on 127.0.0.1 that answers the four requests the app makes:
//   REF_newid.php      GET          a new unique referral code "NNN-NNN-NNN-NNN" (magnet ids 1-72)
//   REF_referir.php    POST code    one referral for the code's owner; TRUE, or FALSE for an unknown code
//   REF_referidos.php  POST code    how many referrals the code has
//   code.php           POST code    TRUE_a_b_coins for a promo code, FALSE if unknown, FIN if past its end
// The referral codes and their counts are kept in a state file; the promo codes come from
// promos.txt beside the program.
// Usage: PromoServer [port (8088)] [state file (promo-state.txt)]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

public class PromoServer
{
    readonly HttpListener listener = new HttpListener();
    readonly string stateFile, promosFile;
    readonly Dictionary<string, int> referrals = new Dictionary<string, int>();
    readonly Random random = new Random();

    public static void Main(string[] args)
    {
        var server = new PromoServer(args.Length > 0 ? int.Parse(args[0]) : 8088,
            args.Length > 1 ? args[1] : "promo-state.txt", Path.Combine(AppContext.BaseDirectory, "promos.txt"));
        server.Start();
        Console.WriteLine("promo server on " + server.Url);
        Thread.Sleep(Timeout.Infinite);
    }

    public PromoServer(int port, string stateFile, string promosFile)
    {
        Url = "http://127.0.0.1:" + port + "/";
        this.stateFile = stateFile;
        this.promosFile = promosFile;
        if (File.Exists(stateFile))
            foreach (var line in File.ReadAllLines(stateFile))
            {
                var p = line.Split(' ');
                if (p.Length == 2) referrals[p[0]] = int.Parse(p[1]);
            }
        listener.Prefixes.Add(Url);
    }

    public string Url { get; }

    public void Start()
    {
        listener.Start();
        new Thread(Serve) { IsBackground = true }.Start();
    }

    public void Stop() => listener.Close();

    void Serve()
    {
        while (true)
        {
            HttpListenerContext c;
            try { c = listener.GetContext(); }
            catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException || e is InvalidOperationException) { return; }
            string form = new StreamReader(c.Request.InputStream).ReadToEnd();
            string code = System.Web.HttpUtility.ParseQueryString(form)["code"] ?? "";
            string answer = Answer(Path.GetFileName(c.Request.Url.AbsolutePath), code);
            if (answer == null) { c.Response.StatusCode = 404; answer = "not found"; }
            var bytes = Encoding.UTF8.GetBytes(answer);
            c.Response.OutputStream.Write(bytes, 0, bytes.Length);
            c.Response.Close();
        }
    }

    string Answer(string request, string code)
    {
        // The app sends referral codes with the dashes taken out.
        string owner = referrals.Keys.FirstOrDefault(k => k.Replace("-", "") == code);
        switch (request)
        {
            case "REF_newid.php":
                string id;
                do id = string.Join("-", Enumerable.Range(0, 4).Select(i => random.Next(1, 73).ToString("000")));
                while (referrals.ContainsKey(id));
                referrals[id] = 0;
                Save();
                return id;
            case "REF_referir.php":
                if (owner == null) return "FALSE";
                referrals[owner]++;
                Save();
                return "TRUE";
            case "REF_referidos.php":
                return owner == null ? "0" : referrals[owner].ToString();
            case "code.php":
                foreach (var line in File.ReadAllLines(promosFile))
                {
                    var p = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                    if (p.Length < 5 || p[0] != code) continue;
                    if (DateTime.Today > DateTime.ParseExact(p[4], "yyyy-MM-dd", CultureInfo.InvariantCulture)) return "FIN";
                    return "TRUE_" + p[1] + "_" + p[2] + "_" + p[3];
                }
                return "FALSE";
        }
        return null;
    }

    void Save() => File.WriteAllLines(stateFile, referrals.Select(kv => kv.Key + " " + kv.Value));
}
