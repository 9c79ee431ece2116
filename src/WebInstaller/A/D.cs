using System;
using System.IO;
using System.Net;
using System.Text;
using WebInstaller;
using WebInstaller.Helpers;

namespace A;

/// <summary>
/// The licence/account client of the wizard (W.UserManager). Every request goes to the base URL
/// of the install context through the program's API client (<see cref="ZT"/> over ActionRunner):
/// anonymously until credentials are known, then with a credential token (password grant).
/// Failures of the server or the network become <see cref="L.G(Exception)"/>.
/// </summary>
public sealed class D : IDisposable
{
    private const string ClientId = "webinstaller";

    private readonly CT context;

    private readonly string baseUrl;

    private ZT api;

    private HT tokens;

    private string user;

    private string password;

    private bool validated;

    public D(CT context)
    {
        this.context = context;
        baseUrl = context == null || context.BaseUrl == null ? string.Empty : context.BaseUrl;
        api = new ZT(baseUrl);
        tokens = new HT();
        api.G(new UT { H = ClientId });
        api.G(tokens);
    }

    /// <summary>Connectivity check: true when the server answers at all (any HTTP status).</summary>
    public bool B()
    {
        try
        {
            new XT(baseUrl).G("api/status").Close();
            return true;
        }
        catch (WebException e)
        {
            if (e.Response == null)
            {
                return false;
            }

            e.Response.Close();
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>Asks a service key for the referrer.</summary>
    public L B(Licence licence, string referrer)
    {
        return Send("api/licence/v1.0/referrer", "customer_id", licence?.CustomerId, "referrer", referrer, "edition", context?.EditionName, "language", context?.Language);
    }

    /// <summary>Checks the licence key.</summary>
    public L Z(Licence licence, string referrer)
    {
        return Send("api/licence/v1.0/check", "product_key", licence?.ProductKey, "customer_id", licence?.CustomerId, "referrer", referrer, "edition", context?.EditionName);
    }

    /// <summary>Activates the licence key for this version.</summary>
    public L B(Licence licence, Version version, string referrer, string configSuffix)
    {
        return Send("api/licence/v1.0/activate", "product_key", licence?.ProductKey, "customer_id", licence?.CustomerId, "version", version == null ? string.Empty : version.ToString(), "referrer", referrer, "configuration", configSuffix, "edition", context?.EditionName);
    }

    /// <summary>Re-authenticates with the stored credentials (after a session time-out): Ok or AuthenticationError.</summary>
    public L amx(string customerId, string referrer)
    {
        if (string.IsNullOrEmpty(user) || string.IsNullOrEmpty(password))
        {
            return new L(L.StatusCode.AuthenticationError);
        }

        B(user, password);
        L answer = Send("api/account/v1.0/authenticate", "customer_id", user, "referrer", referrer);
        return answer.get_G() == L.StatusCode.InvalidLoginData ? new L(L.StatusCode.AuthenticationError) : answer;
    }

    /// <summary>Logs in: the next requests are signed with a credential token for this account.</summary>
    public void B(string customerId, string password)
    {
        user = customerId;
        this.password = password;
        tokens.Token = null;
        api.G(customerId, password);
    }

    /// <summary>The validation state of the account: Ok once validated, else UserNotValidated.</summary>
    public L gd(string customerId)
    {
        L answer = Send("api/account/v1.0/validation", "customer_id", customerId);
        validated = answer.get_G() == L.StatusCode.Ok;
        return answer;
    }

    /// <summary>Whether the last <see cref="gd"/> found the account validated.</summary>
    public bool get_S()
    {
        return validated;
    }

    /// <summary>Registers an account; on success the credentials are kept for the next requests.</summary>
    public L Z(string customerId, string password, string firstName, string lastName, string countryCode, string languageCode, string source, string medium, string campaign, string referrer)
    {
        L answer = Send(
            "api/account/v1.0/register",
            GV.G,
            "customer_id", customerId,
            "password", password,
            "first_name", firstName,
            "last_name", lastName,
            "country", countryCode,
            "language", languageCode,
            "source", source,
            "medium", medium,
            "campaign", campaign,
            "referrer", referrer);
        if (answer.get_G() == L.StatusCode.Ok || answer.get_G() == L.StatusCode.UserNotValidated)
        {
            B(customerId, password);
        }

        return answer;
    }

    /// <summary>Uploads the telemetry log.</summary>
    public L F(Licence licence, string serviceId)
    {
        string log;
        try
        {
            using (FileStream stream = new FileStream(V.LogFileIn("Logs"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
            using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
            {
                log = reader.ReadToEnd();
            }
        }
        catch (Exception e)
        {
            Utils.Log("Telemetry log not sent: " + e.Message);
            return L.G();
        }

        return Send("api/logs/v1.0/upload", "service_id", serviceId, "customer_id", licence?.CustomerId, "log", log);
    }

    public void Dispose()
    {
        user = password = null;
        if (tokens != null)
        {
            tokens.Token = null;
        }
    }

    private L Send(string path, params string[] fields)
    {
        return Send(path, string.IsNullOrEmpty(user) ? GV.G : GV.V, fields);
    }

    private L Send(string path, GV mode, params string[] fields)
    {
        try
        {
            ApiRequest request = new ApiRequest(path, HttpMethod.POST, ContentFormat.FormUrlEncoded);
            request.Body = Form(fields);
            return L.G(api.G(request, mode));
        }
        catch (Exception e)
        {
            L answer = L.G(e);
            if (answer.get_G() == L.StatusCode.InvalidLoginData)
            {
                // A refused sign-in leaves the client signed out: the next request goes anonymously (the server
                // then asks for a login again) instead of repeating the refused credentials.
                user = password = null;
            }

            return answer;
        }
    }

    // name=value&... with both parts percent-encoded (in pieces: old EscapeDataString refuses long strings).
    private static string Form(string[] fields)
    {
        StringBuilder body = new StringBuilder();
        for (int i = 0; i + 1 < fields.Length; i += 2)
        {
            if (body.Length > 0)
            {
                body.Append('&');
            }

            body.Append(Escape(fields[i])).Append('=').Append(Escape(fields[i + 1]));
        }

        return body.ToString();
    }

    private static string Escape(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return string.Empty;
        }

        StringBuilder escaped = new StringBuilder();
        for (int start = 0; start < text.Length;)
        {
            int length = Math.Min(8192, text.Length - start);
            if (start + length < text.Length && char.IsHighSurrogate(text[start + length - 1]))
            {
                length--;
            }

            escaped.Append(Uri.EscapeDataString(text.Substring(start, length)));
            start += length;
        }

        return escaped.ToString();
    }
}
