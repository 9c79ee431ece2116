using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Web.Script.Serialization;
using WebInstaller;

namespace A;

/// <summary>
/// The answer of a licence/account server call made by <see cref="UserManager"/>: a status plus the other
/// fields of the server's JSON answer.
/// </summary>
public sealed class ServerAnswer
{
    public enum StatusCode
    {
        Ok,
        LoginRequired,
        RegistrationRequired,
        UserNotRegistered,
        UserNotValidated,
        SessionTimeOut,
        AuthenticationError,
        Referrer_DoesntExist,
        Referrer_Expired,
        Referrer_LKsNotAvailable,
        LicenceKey_EditionDoesntMatch_Referrer,
        LicenceKey_VersionNotInstallable,
        LicenceKey_DoesntExist,
        GenericError,
        CouldNotConnectToServer,
        InvalidLoginData
    }

    private readonly StatusCode status;

    private readonly Dictionary<string, object> fields;

    public ServerAnswer(StatusCode status)
        : this(status, null)
    {
    }

    private ServerAnswer(StatusCode status, Dictionary<string, object> fields)
    {
        this.status = status;
        this.fields = fields ?? new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
    }

    public StatusCode GetStatus()
    {
        return status;
    }

    /// <summary>A field of the server's answer as text, or null when the answer has no such field.</summary>
    public string GetField(string field)
    {
        object value;
        if (field == null || !fields.TryGetValue(field, out value) || value == null)
        {
            return null;
        }

        if (value is bool)
        {
            return (bool)value ? "true" : "false";
        }

        return Convert.ToString(value, CultureInfo.InvariantCulture);
    }

    /// <summary>A generic failure.</summary>
    public static ServerAnswer GenericFailure()
    {
        return new ServerAnswer(StatusCode.GenericError);
    }

    /// <summary>The status of a failed call.</summary>
    public static ServerAnswer FromException(Exception e)
    {
        if (e is AuthenticationException)
        {
            return new ServerAnswer(StatusCode.InvalidLoginData);
        }

        ApiRequestException apiError = e as ApiRequestException;
        if (apiError != null)
        {
            ServerAnswer answer = FromResponse(apiError.Response);
            return answer.fields.ContainsKey("status") ? answer : new ServerAnswer(StatusCode.GenericError, answer.fields);
        }

        WebException webError = e as WebException;
        if ((webError != null && webError.Response == null) || e is SocketException)
        {
            return new ServerAnswer(StatusCode.CouldNotConnectToServer);
        }

        return GenericFailure();
    }

    /// <summary>Reads a server answer: the status from its JSON field "status", the other fields for <see cref="GetField"/>.</summary>
    public static ServerAnswer FromResponse(ApiResponse response)
    {
        Dictionary<string, object> fields = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        if (response != null && !string.IsNullOrEmpty(response.Content))
        {
            try
            {
                Dictionary<string, object> json = new JavaScriptSerializer().DeserializeObject(response.Content) as Dictionary<string, object>;
                if (json != null)
                {
                    foreach (KeyValuePair<string, object> entry in json)
                    {
                        fields[entry.Key] = entry.Value;
                    }
                }
            }
            catch (ArgumentException)
            {
                // not JSON: no fields
            }
            catch (InvalidOperationException)
            {
            }
        }

        StatusCode status;
        string text = fields.ContainsKey("status") ? Convert.ToString(fields["status"], CultureInfo.InvariantCulture) : null;
        if (text == null || !Enum.TryParse(text, true, out status) || !Enum.IsDefined(typeof(StatusCode), status))
        {
            // an answer without a known status is a refusal, never a success
            status = StatusCode.GenericError;
        }

        return new ServerAnswer(status, fields);
    }
}
