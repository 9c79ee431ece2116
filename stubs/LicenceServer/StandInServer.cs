// Stand-in for the product's licence/account server (the real one is not part of this project).
// The licence part ALWAYS refuses: no request ever returns a service key (an unknown e-mail gets
// UserNotRegistered, a request that is not signed in LoginRequired, an unvalidated account
// UserNotValidated, otherwise the key is refused with LicenceKey_DoesntExist; a referrer never gives a
// key: Referrer_LKsNotAvailable). The account part is a plain sign-in stand-in: in-memory accounts,
// a password grant giving MAC tokens, validation links (printed on the console and listed by
// GET api/account/v1.0/pending-validations), log uploads stored in the data folder. It also answers the
// client verification of the API layer and serves update files with their SHA256SUMS.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;

namespace LicenceServer;

public sealed class StandInServer : IDisposable
{
    private sealed class Account
    {
        public string Email, Password, FirstName, LastName, Country, Language, Code;
        public bool Validated;
    }

    private readonly object sync = new object();
    private readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>(StringComparer.OrdinalIgnoreCase);
    private readonly Dictionary<string, string> tokens = new Dictionary<string, string>(); // access token -> e-mail
    private readonly Dictionary<string, string> refreshTokens = new Dictionary<string, string>(); // refresh token -> client id
    private readonly string updatesFolder, clientSecret;
    private readonly TextWriter log;
    private HttpListener listener;
    private Thread loop;
    private int updateDownloads;

    /// <param name="port">TCP port on localhost; 0 picks a free one.</param>
    public StandInServer(int port, string dataFolder, string updatesFolder, string clientSecret, TextWriter log = null)
    {
        if (port == 0)
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
        }

        Port = port;
        DataFolder = Path.GetFullPath(string.IsNullOrEmpty(dataFolder) ? "data" : dataFolder);
        this.updatesFolder = string.IsNullOrEmpty(updatesFolder) ? null : Path.GetFullPath(updatesFolder);
        this.clientSecret = clientSecret;
        this.log = log ?? Console.Out;
    }

    public int Port { get; }

    public string DataFolder { get; }

    public string BaseUrl => "http://localhost:" + Port + "/";

    /// <summary>How many update files (not SHA256SUMS) were requested.</summary>
    public int UpdateDownloads => updateDownloads;

    /// <summary>Milliseconds to wait after each 64 KB of an update file (0: full speed), to watch a download run.</summary>
    public int UpdateChunkDelay { get; set; }

    public void Start()
    {
        listener = new HttpListener();
        // Any host name: update downloads of http://download.example/updates/... reach it as their http_proxy.
        listener.Prefixes.Add("http://+:" + Port + "/");
        listener.Start();
        loop = new Thread(Listen) { IsBackground = true, Name = "LicenceServer" };
        loop.Start();
        Write("Licence/account server stand-in listening on " + BaseUrl);
    }

    public void Stop()
    {
        HttpListener current = listener;
        listener = null;
        if (current == null)
        {
            return;
        }

        current.Stop();
        current.Close();
        loop?.Join(2000);
    }

    public void Dispose() => Stop();

    /// <summary>The validation links of the accounts not validated yet.</summary>
    public string[] PendingValidationLinks()
    {
        lock (sync)
        {
            return accounts.Values.Where(a => !a.Validated).Select(a => ValidationLink(a)).ToArray();
        }
    }

    private void Listen()
    {
        HttpListener current = listener;
        while (current != null && current.IsListening)
        {
            HttpListenerContext context;
            try
            {
                context = current.GetContext();
            }
            catch (Exception)
            {
                break;
            }

            ThreadPool.QueueUserWorkItem(_ => Handle(context));
        }
    }

    private void Handle(HttpListenerContext context)
    {
        HttpListenerRequest request = context.Request;
        HttpListenerResponse response = context.Response;
        try
        {
            string path = request.Url.AbsolutePath.Trim('/').ToLowerInvariant();
            Dictionary<string, string> form = ReadForm(request);
            if (request.HttpMethod == "GET" && path.StartsWith("updates/", StringComparison.Ordinal))
            {
                ServeUpdate(request, response, Path.GetFileName(Uri.UnescapeDataString(request.Url.AbsolutePath)));
                return;
            }

            string route = request.HttpMethod + " " + path;
            lock (sync)
            {
                switch (route)
                {
                    case "GET api/status": Status(response, "Ok"); break;
                    case "POST api/passport/v1.0/token": PasswordGrant(response, form); break;
                    case "POST api/passport/v1.0/verification": Verification(response, form); break;
                    case "POST api/licence/v1.0/referrer": Status(response, "Referrer_LKsNotAvailable"); break;
                    case "POST api/licence/v1.0/check":
                    case "POST api/licence/v1.0/activate": Status(response, LicenceStatus(request, form)); break;
                    case "POST api/account/v1.0/register": Status(response, Register(form)); break;
                    case "POST api/account/v1.0/validation": Status(response, ValidationStatus(form)); break;
                    case "POST api/account/v1.0/authenticate": Status(response, SignedInAs(request) != null ? "Ok" : "AuthenticationError"); break;
                    case "GET api/account/v1.0/validate": Validate(response, request.QueryString["code"]); break;
                    case "GET api/account/v1.0/pending-validations":
                        Send(response, 200, "application/json; charset=utf-8", new JavaScriptSerializer().Serialize(accounts.Values.Where(a => !a.Validated)
                            .Select(a => new Dictionary<string, object> { { "customer_id", a.Email }, { "link", ValidationLink(a) } }).ToArray()));
                        break;
                    case "POST api/logs/v1.0/upload": Status(response, StoreLog(form)); break;
                    default: Json(response, 404, new Dictionary<string, object> { { "error", "not_found" } }); break;
                }
            }
        }
        catch (Exception e)
        {
            Write("Error on " + request.HttpMethod + " " + request.Url + ": " + e.Message);
            try
            {
                Json(response, 500, new Dictionary<string, object> { { "error", "server_error" } });
            }
            catch (Exception)
            {
            }
        }
    }

    // Licence check and activation: the licence part always refuses.
    private string LicenceStatus(HttpListenerRequest request, Dictionary<string, string> form)
    {
        Account account = Find(Field(form, "customer_id"));
        if (account == null)
        {
            return "UserNotRegistered";
        }

        string token = TokenOf(request);
        if (token == null)
        {
            return "LoginRequired";
        }

        string owner;
        if (!tokens.TryGetValue(token, out owner))
        {
            return "SessionTimeOut";
        }

        if (!string.Equals(owner, account.Email, StringComparison.OrdinalIgnoreCase))
        {
            return "LoginRequired";
        }

        return account.Validated ? "LicenceKey_DoesntExist" : "UserNotValidated";
    }

    private string Register(Dictionary<string, string> form)
    {
        string email = Field(form, "customer_id").Trim(), password = Field(form, "password");
        if (email.IndexOf('@') <= 0 || password.Length == 0)
        {
            return "GenericError";
        }

        if (Find(email) != null)
        {
            return "LoginRequired"; // the account exists: sign in instead
        }

        Account account = new Account
        {
            Email = email, Password = password, FirstName = Field(form, "first_name"), LastName = Field(form, "last_name"),
            Country = Field(form, "country"), Language = Field(form, "language"), Code = Guid.NewGuid().ToString("N"),
        };
        accounts[email] = account;
        Write("Registered " + email + "; validation link: " + ValidationLink(account));
        return "UserNotValidated";
    }

    private string ValidationStatus(Dictionary<string, string> form)
    {
        Account account = Find(Field(form, "customer_id"));
        return account == null ? "UserNotRegistered" : account.Validated ? "Ok" : "UserNotValidated";
    }

    private void Validate(HttpListenerResponse response, string code)
    {
        Account account = string.IsNullOrEmpty(code) ? null : accounts.Values.FirstOrDefault(a => a.Code == code);
        if (account == null)
        {
            Send(response, 404, "text/plain; charset=utf-8", "Unknown validation link.");
            return;
        }

        account.Validated = true;
        Write("Validated " + account.Email);
        Send(response, 200, "text/plain; charset=utf-8", "Account " + account.Email + " validated.");
    }

    // grant_type=password&client_id=..&username=..&password=..
    private void PasswordGrant(HttpListenerResponse response, Dictionary<string, string> form)
    {
        Account account = Find(Field(form, "username"));
        if (Field(form, "grant_type") != "password")
        {
            Json(response, 400, new Dictionary<string, object> { { "error", "unsupported_grant_type" } });
        }
        else if (Field(form, "client_id").Length == 0)
        {
            Json(response, 400, new Dictionary<string, object> { { "error", "invalid_client" } });
        }
        else if (account == null || account.Password != Field(form, "password"))
        {
            Json(response, 400, new Dictionary<string, object> { { "error", "invalid_grant" } });
        }
        else
        {
            string token = NewToken();
            tokens[token] = account.Email;
            Json(response, 200, new Dictionary<string, object> { { "token_type", "mac" }, { "access_token", token }, { "expires_in", 3600 } });
        }
    }

    // client_id=<id>.<hmac-sha1 hex of id> or refresh_token=..
    private void Verification(HttpListenerResponse response, Dictionary<string, string> form)
    {
        string clientId = null, refresh = Field(form, "refresh_token"), signed = Field(form, "client_id");
        if (refresh.Length > 0)
        {
            if (!refreshTokens.TryGetValue(refresh, out clientId))
            {
                Json(response, 400, new Dictionary<string, object> { { "error", "invalid_grant" } });
                return;
            }

            refreshTokens.Remove(refresh);
        }
        else
        {
            int dot = signed.LastIndexOf('.');
            if (dot > 0 && !string.IsNullOrEmpty(clientSecret) && string.Equals(Hmac(signed.Substring(0, dot)), signed.Substring(dot + 1), StringComparison.OrdinalIgnoreCase))
            {
                clientId = signed.Substring(0, dot);
            }
            else
            {
                Json(response, 400, new Dictionary<string, object> { { "error", "invalid_client" } });
                return;
            }
        }

        string next = NewToken();
        refreshTokens[next] = clientId;
        Json(response, 200, new Dictionary<string, object>
        {
            { "token_type", "mac" }, { "access_token", NewToken() }, { "expires_in", 3600 }, { "refresh_token", next }, { "manage_uri", "" },
        });
    }

    private string StoreLog(Dictionary<string, string> form)
    {
        string folder = Path.Combine(DataFolder, "logs");
        Directory.CreateDirectory(folder);
        string id = new string(Field(form, "service_id").Where(char.IsLetterOrDigit).Take(40).ToArray());
        string file = Path.Combine(folder, DateTime.UtcNow.ToString("yyyyMMdd-HHmmss-fff") + (id.Length > 0 ? "-" + id : string.Empty) + ".log");
        File.WriteAllText(file, Field(form, "log"), new UTF8Encoding(false));
        Write("Stored uploaded log " + file);
        return "Ok";
    }

    private void ServeUpdate(HttpListenerRequest request, HttpListenerResponse response, string name)
    {
        if (updatesFolder == null || name.Length == 0 || Path.GetFileName(name) != name)
        {
            Send(response, 404, "text/plain", "Not found");
            return;
        }

        if (name == "SHA256SUMS")
        {
            StringBuilder sums = new StringBuilder();
            foreach (string file in Directory.GetFiles(updatesFolder).OrderBy(f => f, StringComparer.Ordinal))
            {
                if (Path.GetFileName(file) != "SHA256SUMS")
                {
                    sums.Append(Sha256(file)).Append("  ").Append(Path.GetFileName(file)).Append('\n');
                }
            }

            Send(response, 200, "text/plain; charset=utf-8", sums.ToString());
            return;
        }

        string path = Path.Combine(updatesFolder, name);
        if (!File.Exists(path))
        {
            Send(response, 404, "text/plain", "Not found");
            return;
        }

        Interlocked.Increment(ref updateDownloads);
        using (FileStream stream = File.OpenRead(path))
        {
            // A resumed download asks for the rest: "Range: bytes=<from>-".
            long from = 0;
            string range = request.Headers["Range"];
            if (range != null && range.StartsWith("bytes=", StringComparison.OrdinalIgnoreCase) && range.EndsWith("-", StringComparison.Ordinal)
                && long.TryParse(range.Substring(6, range.Length - 7), out from))
            {
                if (from >= stream.Length)
                {
                    response.AddHeader("Content-Range", "bytes */" + stream.Length);
                    Send(response, 416, "text/plain", "Range not satisfiable");
                    return;
                }

                response.StatusCode = 206;
                response.AddHeader("Content-Range", "bytes " + from + "-" + (stream.Length - 1) + "/" + stream.Length);
                stream.Seek(from, SeekOrigin.Begin);
            }
            else
            {
                response.StatusCode = 200;
                from = 0;
            }

            response.ContentType = "application/octet-stream";
            response.ContentLength64 = stream.Length - from;
            byte[] buffer = new byte[64 * 1024];
            int read;
            while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
            {
                response.OutputStream.Write(buffer, 0, read);
                response.OutputStream.Flush();
                if (UpdateChunkDelay > 0)
                {
                    Thread.Sleep(UpdateChunkDelay);
                }
            }
        }

        response.Close();
    }

    private string SignedInAs(HttpListenerRequest request)
    {
        string token = TokenOf(request), owner = null;
        return token != null && tokens.TryGetValue(token, out owner) && Find(owner) != null ? owner : null;
    }

    // Authorization: MAC token=<token>[, ...]
    private static string TokenOf(HttpListenerRequest request)
    {
        string header = request.Headers["Authorization"];
        if (header == null || !header.StartsWith("MAC ", StringComparison.OrdinalIgnoreCase))
        {
            return null;
        }

        foreach (string part in header.Substring(4).Split(','))
        {
            string item = part.Trim();
            if (item.StartsWith("token=", StringComparison.OrdinalIgnoreCase))
            {
                return item.Substring(6).Trim('"');
            }
        }

        return null;
    }

    private Account Find(string email)
    {
        Account account;
        return !string.IsNullOrEmpty(email) && accounts.TryGetValue(email.Trim(), out account) ? account : null;
    }

    private string ValidationLink(Account account) => BaseUrl + "api/account/v1.0/validate?code=" + account.Code;

    private string Hmac(string id)
    {
        using (HMACSHA1 hmac = new HMACSHA1(Encoding.UTF8.GetBytes(clientSecret)))
        {
            return Hex(hmac.ComputeHash(Encoding.UTF8.GetBytes(id)));
        }
    }

    private static string Sha256(string file)
    {
        using (SHA256 sha = SHA256.Create())
        using (FileStream stream = File.OpenRead(file))
        {
            return Hex(sha.ComputeHash(stream));
        }
    }

    private static string Hex(byte[] bytes) => string.Concat(bytes.Select(b => b.ToString("x2")));

    private static string NewToken() => Guid.NewGuid().ToString("N");

    private static string Field(Dictionary<string, string> form, string name)
    {
        string value;
        return form.TryGetValue(name, out value) ? value : string.Empty;
    }

    private static Dictionary<string, string> ReadForm(HttpListenerRequest request)
    {
        Dictionary<string, string> form = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        if (!request.HasEntityBody)
        {
            return form;
        }

        string body;
        using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
        {
            body = reader.ReadToEnd();
        }

        foreach (string pair in body.Split('&'))
        {
            int equals = pair.IndexOf('=');
            if (pair.Length > 0)
            {
                string name = equals < 0 ? pair : pair.Substring(0, equals), value = equals < 0 ? string.Empty : pair.Substring(equals + 1);
                form[Uri.UnescapeDataString(name.Replace('+', ' '))] = Uri.UnescapeDataString(value.Replace('+', ' '));
            }
        }

        return form;
    }

    private void Status(HttpListenerResponse response, string status) => Json(response, 200, new Dictionary<string, object> { { "status", status } });

    private void Json(HttpListenerResponse response, int code, Dictionary<string, object> content) => Send(response, code, "application/json; charset=utf-8", new JavaScriptSerializer().Serialize(content));

    private static void Send(HttpListenerResponse response, int code, string contentType, string text)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(text);
        response.StatusCode = code;
        response.ContentType = contentType;
        response.ContentLength64 = bytes.Length;
        response.OutputStream.Write(bytes, 0, bytes.Length);
        response.Close();
    }

    private void Write(string line)
    {
        lock (log)
        {
            log.WriteLine("[LicenceServer] " + line);
            log.Flush();
        }
    }
}
