using System;
using System.IO;
using System.Net;
using System.Text;
using WebInstaller;
using WebInstaller.Helpers;

namespace A;

/// <summary>
/// The licence/account client of the wizard (WizardView.UserManager). Every request goes to the base URL
/// of the install context through the program's API client (<see cref="ApiClient"/> over ActionRunner):
/// anonymously until credentials are known, then with a credential token (password grant).
/// Failures of the server or the network become <see cref="ServerAnswer.FromException(Exception)"/>.
/// </summary>
public sealed class UserManager : IDisposable
{
    private const string ClientId = "webinstaller";

    private readonly IInstallationContext context;

    private readonly string baseUrl;

    private ApiClient api;

    private TokenStore tokens;

    private string user;

    private string password;

    private bool validated;

    public UserManager(IInstallationContext context)
    {
        this.context = context;
        baseUrl = context == null || context.BaseUrl == null ? string.Empty : context.BaseUrl;
        api = new ApiClient(baseUrl);
        tokens = new TokenStore();
        api.SetSettings(new ClientSettings { ClientId = ClientId });
        api.SetTokenStore(tokens);
    }

    /// <summary>Connectivity check: true when the server answers at all (any HTTP status).</summary>
    public bool IsServerReachable()
    {
        try
        {
            new HttpGetClient(baseUrl).Get("api/status").Close();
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
    public ServerAnswer RequestServiceKey(Licence licence, string referrer)
    {
        return Send("api/licence/v1.0/referrer", "customer_id", licence?.CustomerId, "referrer", referrer, "edition", context?.EditionName, "language", context?.Language);
    }

    /// <summary>Checks the licence key.</summary>
    public ServerAnswer CheckLicence(Licence licence, string referrer)
    {
        return Send("api/licence/v1.0/check", "product_key", licence?.ProductKey, "customer_id", licence?.CustomerId, "referrer", referrer, "edition", context?.EditionName);
    }

    /// <summary>Activates the licence key for this version.</summary>
    public ServerAnswer ActivateLicence(Licence licence, Version version, string referrer, string configSuffix)
    {
        return Send("api/licence/v1.0/activate", "product_key", licence?.ProductKey, "customer_id", licence?.CustomerId, "version", version == null ? string.Empty : version.ToString(), "referrer", referrer, "configuration", configSuffix, "edition", context?.EditionName);
    }

    /// <summary>Re-authenticates with the stored credentials (after a session time-out): Ok or AuthenticationError.</summary>
    public ServerAnswer Reauthenticate(string customerId, string referrer)
    {
        if (string.IsNullOrEmpty(user) || string.IsNullOrEmpty(password))
        {
            return new ServerAnswer(ServerAnswer.StatusCode.AuthenticationError);
        }

        Login(user, password);
        ServerAnswer answer = Send("api/account/v1.0/authenticate", "customer_id", user, "referrer", referrer);
        return answer.GetStatus() == ServerAnswer.StatusCode.InvalidLoginData ? new ServerAnswer(ServerAnswer.StatusCode.AuthenticationError) : answer;
    }

    /// <summary>Logs in: the next requests are signed with a credential token for this account.</summary>
    public void Login(string customerId, string password)
    {
        user = customerId;
        this.password = password;
        tokens.Token = null;
        api.SetCredentials(customerId, password);
    }

    /// <summary>The validation state of the account: Ok once validated, else UserNotValidated.</summary>
    public ServerAnswer CheckValidation(string customerId)
    {
        ServerAnswer answer = Send("api/account/v1.0/validation", "customer_id", customerId);
        validated = answer.GetStatus() == ServerAnswer.StatusCode.Ok;
        return answer;
    }

    /// <summary>Whether the last <see cref="CheckValidation"/> found the account validated.</summary>
    public bool IsValidated()
    {
        return validated;
    }

    /// <summary>Registers an account; on success the credentials are kept for the next requests.</summary>
    public ServerAnswer Register(string customerId, string password, string firstName, string lastName, string countryCode, string languageCode, string source, string medium, string campaign, string referrer)
    {
        ServerAnswer answer = Send(
            "api/account/v1.0/register",
            AuthorizationMode.Anonymous,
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
        if (answer.GetStatus() == ServerAnswer.StatusCode.Ok || answer.GetStatus() == ServerAnswer.StatusCode.UserNotValidated)
        {
            Login(customerId, password);
        }

        return answer;
    }

    /// <summary>Uploads the telemetry log.</summary>
    public ServerAnswer UploadTelemetryLog(Licence licence, string serviceId)
    {
        string log;
        try
        {
            using (FileStream stream = new FileStream(Telemetry.LogFileIn("Logs"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
            using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
            {
                log = reader.ReadToEnd();
            }
        }
        catch (Exception e)
        {
            Utils.Log("Telemetry log not sent: " + e.Message);
            return ServerAnswer.GenericFailure();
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

    private ServerAnswer Send(string path, params string[] fields)
    {
        return Send(path, string.IsNullOrEmpty(user) ? AuthorizationMode.Anonymous : AuthorizationMode.CredentialToken, fields);
    }

    private ServerAnswer Send(string path, AuthorizationMode mode, params string[] fields)
    {
        try
        {
            ApiRequest request = new ApiRequest(path, HttpMethod.POST, ContentFormat.FormUrlEncoded);
            request.Body = Form(fields);
            return ServerAnswer.FromResponse(api.Send(request, mode));
        }
        catch (Exception e)
        {
            ServerAnswer answer = ServerAnswer.FromException(e);
            if (answer.GetStatus() == ServerAnswer.StatusCode.InvalidLoginData)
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
