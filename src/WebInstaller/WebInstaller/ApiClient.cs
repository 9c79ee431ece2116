using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using WebInstaller.Helpers;

namespace WebInstaller
{
    // The product's own API client: request/response model, the HTTP sender and the
    // authorization steps' base.

    public enum StepType
    {
        Verification,
        TokenRemoval
    }

    public enum ContentFormat
    {
        FormUrlEncoded
    }

    public abstract class AuthorizationStep
    {
        public abstract StepType GetStepType();

        // Puts credentials on (or removes them from) the request.
        public abstract void Execute(ApiRequest context);

        protected void ValidateIdentity(ClientIdentity identity)
        {
            if (identity == null || string.IsNullOrEmpty(identity.Id))
                throw new VerificationException("A client identity with an id is required.");
        }
    }

    public sealed class ApiRequest
    {
        public ApiRequest(string path, HttpMethod method, ContentFormat format)
        {
            this.Path = path ?? string.Empty;
            this.Method = method;
            this.Format = format;
            this.Parameters = new Dictionary<string, string>();
            this.AppContentHash = string.Empty;
        }

        public string Path { get; private set; }

        public HttpMethod Method { get; private set; }

        public ContentFormat Format { get; private set; }

        // Form content (already url-encoded), sent as UTF-8.
        public string Body { get; set; }

        // "Verification.Token" is sent as the Authorization header, every other entry as a header.
        public IDictionary<string, string> Parameters { get; private set; }

        public string AppContentHash { get; set; }

        // Absolute URL; when set (RequestBuilder), ActionRunner uses it instead of its base address.
        public string Url { get; set; }
    }

    public sealed class ApiResponse
    {
        public ApiResponse(int statusCode, string content)
        {
            this.StatusCode = statusCode;
            this.Content = content ?? string.Empty;
        }

        public int StatusCode { get; private set; }

        public string Content { get; private set; }
    }

    public sealed class ActionRunner
    {
        private readonly string baseAddress;

        public ActionRunner(string baseAddress)
        {
            this.baseAddress = baseAddress ?? string.Empty;
        }

        // Sends the request and returns the answer whatever its HTTP status (A.ApiClient maps statuses
        // to exceptions). Only a failure without any HTTP answer throws (WebException).
        // Every caller passes true for the flag; it is unused.
        public ApiResponse Execute(ApiRequest request, bool flag)
        {
            if (request == null)
                throw new ArgumentNullException("request");
            HttpWebRequest http = (HttpWebRequest)WebRequest.Create(this.GetUrl(request));
            http.Method = request.Method.ToString();
            foreach (KeyValuePair<string, string> parameter in request.Parameters)
            {
                if (parameter.Value == null)
                    continue;
                http.Headers[parameter.Key == "Verification.Token" ? "Authorization" : parameter.Key] = parameter.Value;
            }
            if (request.Method != HttpMethod.GET)
            {
                // Always send a Content-Length (servers may refuse a POST/PUT without one).
                byte[] body = Encoding.UTF8.GetBytes(request.Body ?? string.Empty);
                if (request.Format == ContentFormat.FormUrlEncoded)
                    http.ContentType = "application/x-www-form-urlencoded; charset=utf-8";
                http.ContentLength = body.Length;
                using (Stream stream = http.GetRequestStream())
                    stream.Write(body, 0, body.Length);
            }
            HttpWebResponse res;
            try
            {
                res = (HttpWebResponse)http.GetResponse();
            }
            catch (WebException ex)
            {
                res = ex.Response as HttpWebResponse;
                if (res == null)
                    throw;
            }
            A.IHttpResponse answer = new A.HttpWebResponseWrapper(res);
            try
            {
                using (StreamReader reader = new StreamReader(answer.GetStream(), Encoding.UTF8))
                    return new ApiResponse(answer.StatusCode, reader.ReadToEnd());
            }
            finally
            {
                answer.Close();
            }
        }

        private string GetUrl(ApiRequest request)
        {
            if (!string.IsNullOrEmpty(request.Url))
                return request.Url;
            return this.baseAddress.TrimEnd('/') + "/" + request.Path.TrimStart('/');
        }
    }

    // Makes a request absolute against the server URL.
    public sealed class RequestBuilder
    {
        private readonly string serverUrl;
        private readonly string absoluteAppDir;

        public RequestBuilder(string serverUrl, string absoluteAppDir)
        {
            this.serverUrl = serverUrl ?? string.Empty;
            this.absoluteAppDir = absoluteAppDir;
        }

        public void Apply(ApiRequest request)
        {
            Uri absolute;
            if (Uri.TryCreate(request.Path, UriKind.Absolute, out absolute) && (absolute.Scheme == Uri.UriSchemeHttp || absolute.Scheme == Uri.UriSchemeHttps))
                request.Url = absolute.AbsoluteUri;
            else
                request.Url = this.serverUrl.TrimEnd('/') + "/" + request.Path.TrimStart('/');
        }
    }

    public sealed class ClientIdentity
    {
        private static readonly ClientIdentity defaultIdentity = new ClientIdentity(string.Empty);

        public ClientIdentity(string id)
        {
            this.Id = id;
        }

        public static ClientIdentity Default
        {
            get { return defaultIdentity; }
        }

        public string Id { get; private set; }
    }

    public sealed class ClientSigner
    {
        private readonly string secret;

        public ClientSigner(string secret)
        {
            this.secret = secret;
        }

        public string Sign(string input)
        {
            return Signature.Sign(input, this.secret);
        }
    }

    public class ApiRequestException : Exception
    {
        public ApiRequestException(ApiResponse response, string message)
          : base(message)
        {
            this.Response = response;
        }

        public ApiResponse Response { get; private set; }
    }

    public class AuthenticationException : ApiRequestException
    {
        public AuthenticationException(ApiResponse response, string error, string errorDescription, string errorUri, bool resetToken)
          : base(response, string.IsNullOrEmpty(errorDescription) ? error : error + ": " + errorDescription)
        {
            this.Error = error;
            this.ErrorDescription = errorDescription;
            this.ErrorUri = errorUri;
            this.ResetToken = resetToken;
        }

        public string Error { get; private set; }

        public string ErrorDescription { get; private set; }

        public string ErrorUri { get; private set; }

        // "app_id_mismatch" after a refresh token was used: drop the token and ask again.
        public bool ResetToken { get; private set; }
    }

    public class VerificationException : Exception
    {
        public VerificationException()
        {
        }

        public VerificationException(string message)
          : base(message)
        {
        }
    }
}
