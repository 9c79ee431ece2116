using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using A;
using WebInstaller.Helpers;
using Xunit;

namespace WebInstaller.Tests
{
    /// <summary>The rules under the wizard's work, in process: ApiClient's statuses and authorization, ServerAnswer's statuses, the licence file.</summary>
    public class ApiTests
    {
        /// <summary>A tiny server: "s/&lt;code&gt;" answers that HTTP status, the password grant counts its tokens.</summary>
        private sealed class Site : IDisposable
        {
            private readonly HttpListener listener = new HttpListener();

            public Site()
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                this.Url = "http://localhost:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
                probe.Stop();
                this.listener.Prefixes.Add(this.Url);
                this.listener.Start();
                new Thread(this.Serve) { IsBackground = true }.Start();
            }

            public string Url { get; }

            public int Grants { get; private set; }

            /// <summary>The Authorization and X-Api-Key headers of the last request that was not a grant.</summary>
            public string Seen { get; private set; }

            public void Dispose()
            {
                this.listener.Close();
            }

            private void Serve()
            {
                while (this.listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = this.listener.GetContext();
                    }
                    catch (Exception)
                    {
                        return;
                    }

                    string path = context.Request.Url.AbsolutePath, body = "{\"status\":\"LicenceKey_DoesntExist\"}";
                    if (path == "/api/passport/v1.0/token")
                    {
                        body = "{\"token_type\":\"mac\",\"access_token\":\"t" + ++this.Grants + "\"}";
                    }
                    else
                    {
                        context.Response.StatusCode = int.Parse(path.Substring(3));
                        this.Seen = context.Request.Headers["Authorization"] + "|" + context.Request.Headers["X-Api-Key"];
                    }

                    byte[] bytes = Encoding.UTF8.GetBytes(body);
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
            }
        }

        private static ApiResponse Send(ApiClient api, int status, AuthorizationMode mode = AuthorizationMode.CredentialToken)
        {
            return api.Send(new ApiRequest("s/" + status, HttpMethod.GET, ContentFormat.FormUrlEncoded), mode);
        }

        private static ApiClient Client(Site site, TokenStore store, string user = "user@mail.example", string password = "secret1")
        {
            ApiClient api = new ApiClient(site.Url);
            api.SetSettings(new ClientSettings { ClientId = "webinstaller", ApiKey = "api-key" });
            api.SetTokenStore(store);
            api.SetCredentials(user, password);
            return api;
        }

        [Fact]
        public void ApiClientReturnsSuccessesThrowsItsMessageForRefusalsAndAForbiddenAnswerResetsTheToken()
        {
            using (Site site = new Site())
            {
                ApiClient api = Client(site, new TokenStore());
                foreach (int status in new[] { 200, 401, 402, 409 })
                {
                    Assert.Equal(status, Send(api, status).StatusCode);
                }

                Dictionary<int, string> refusals = new Dictionary<int, string>
                {
                    { 400, "Bad Request" }, { 404, "Not Found" }, { 405, "Method Not Allowed" }, { 406, "Not Acceptable" },
                    { 412, "Precondition Failed" }, { 500, "Internal Server Error" }, { 503, "Service Unavailable" },
                };
                foreach (KeyValuePair<int, string> refusal in refusals)
                {
                    ApiRequestException e = Assert.Throws<ApiRequestException>(() => Send(api, refusal.Key));
                    Assert.Equal(refusal.Value, e.Message);
                    Assert.Equal(refusal.Key, e.Response.StatusCode);
                }

                Assert.Equal(1, site.Grants);
                Assert.Equal("MAC token=t1|", site.Seen);

                Assert.Equal("Forbidden", Assert.Throws<AuthenticationException>(() => Send(api, 403)).Message);
                Send(api, 200);
                Assert.Equal(2, site.Grants);
                Assert.Equal("MAC token=t2|", site.Seen);
            }
        }

        [Fact]
        public void EachAuthorizationModeSignsTheRequestItsWayAndRefusesWhatItLacks()
        {
            using (Site site = new Site())
            {
                TokenStore store = new TokenStore { Token = "stored" };
                ApiClient api = Client(site, store, "user", "pass");
                Send(api, 200, AuthorizationMode.Anonymous);
                Assert.Equal("|", site.Seen);
                Send(api, 200, AuthorizationMode.Token);
                Assert.Equal("MAC token=stored|", site.Seen);
                Send(api, 200, AuthorizationMode.Basic);
                Assert.Equal("Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("user:pass")) + "|", site.Seen);
                Send(api, 200, AuthorizationMode.ApiKey);
                Assert.Equal("|api-key", site.Seen);

                // The password grant asks again and basic authentication sends the new ones when the credentials change.
                Send(api, 200);
                api.SetCredentials("other", "pass2");
                Send(api, 200);
                Assert.Equal(2, site.Grants);
                Send(api, 200, AuthorizationMode.Basic);
                Assert.Equal("Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("other:pass2")) + "|", site.Seen);

                ApiClient bare = new ApiClient(site.Url);
                Assert.Equal("Key authentication requires settings.", Assert.Throws<Exception>(() => Send(bare, 200, AuthorizationMode.ApiKey)).Message);
                bare.SetSettings(new ClientSettings());
                bare.SetTokenStore(new TokenStore());
                Assert.Equal("Token authentication requires a client key and a token store.", Assert.Throws<Exception>(() => Send(bare, 200, AuthorizationMode.Token)).Message);
                Assert.StartsWith("Credential token authentication requires", Assert.Throws<Exception>(() => Send(bare, 200, AuthorizationMode.CredentialToken)).Message);
                Assert.Equal("Basic authentication requires username and a password.", Assert.Throws<Exception>(() => Send(bare, 200, AuthorizationMode.Basic)).Message);
                Assert.Equal(2, site.Grants);
            }
        }

        [Fact]
        public void AnswersBecomeTheirStatusAndFieldsAndFailuresBecomeLoginConnectionOrGenericErrors()
        {
            ServerAnswer answer = ServerAnswer.FromResponse(new ApiResponse(200, "{\"status\":\"userNotValidated\",\"licence_key\":\"K\",\"only_offline\":true,\"n\":3}"));
            Assert.Equal(ServerAnswer.StatusCode.UserNotValidated, answer.GetStatus());
            Assert.Equal("K", answer.GetField("licence_key"));
            Assert.Equal("true", answer.GetField("only_offline"));
            Assert.Equal("3", answer.GetField("n"));
            Assert.Null(answer.GetField("service_key"));
            foreach (string content in new[] { string.Empty, "not json", "{}", "{\"status\":\"Activated\"}", "{\"status\":\"99\"}" })
            {
                Assert.Equal(ServerAnswer.StatusCode.GenericError, ServerAnswer.FromResponse(new ApiResponse(200, content)).GetStatus());
            }

            ApiResponse refused = new ApiResponse(400, "{\"status\":\"SessionTimeOut\"}");
            Assert.Equal(ServerAnswer.StatusCode.SessionTimeOut, ServerAnswer.FromException(new ApiRequestException(refused, "Bad Request")).GetStatus());
            ServerAnswer failed = ServerAnswer.FromException(new ApiRequestException(new ApiResponse(500, "{\"error\":\"server_error\"}"), "Internal Server Error"));
            Assert.Equal(ServerAnswer.StatusCode.GenericError, failed.GetStatus());
            Assert.Equal("server_error", failed.GetField("error"));
            Assert.Equal(ServerAnswer.StatusCode.InvalidLoginData, ServerAnswer.FromException(new AuthenticationException(refused, "invalid_grant", string.Empty, string.Empty, false)).GetStatus());
            Assert.Equal(ServerAnswer.StatusCode.CouldNotConnectToServer, ServerAnswer.FromException(new WebException("refused")).GetStatus());
            Assert.Equal(ServerAnswer.StatusCode.CouldNotConnectToServer, ServerAnswer.FromException(new SocketException()).GetStatus());
            Assert.Equal(ServerAnswer.StatusCode.GenericError, ServerAnswer.FromException(new InvalidOperationException()).GetStatus());
            Assert.Equal(ServerAnswer.StatusCode.GenericError, ServerAnswer.GenericFailure().GetStatus());
        }

        [Fact]
        public void LicenceFileRoundTripsButAMalformedKeyABadSignatureOrAnotherEditionIsNotValid()
        {
            IInstallationContext context = InstallationContext.FromCommandLine(new[] { "/ed=Ess", "/ver=7.1" });
            Licence licence = new Licence
            {
                Version = "1.0", ProductKey = "AAAA-BBBB-CCCC-DDDD", CustomerId = "user@mail.example", ServiceId = "S1",
                ServiceKey = Convert.ToBase64String(new byte[256]), Edition = context.EditionName,
            };
            Assert.True(licence.MatchesEdition(context));
            Assert.False(licence.IsValid());

            string path = Path.Combine(Path.GetTempPath(), "wi-licence-" + Guid.NewGuid().ToString("N") + ".json");
            Assert.Null(Licence.Load(path));
            Assert.True(licence.Save(path));
            Licence loaded = Licence.Load(path);
            Assert.Equal(new[] { "1.0", "AAAA-BBBB-CCCC-DDDD", "user@mail.example", "S1", licence.ServiceKey, "Essential" }, new[] { loaded.Version, loaded.ProductKey, loaded.CustomerId, loaded.ServiceId, loaded.ServiceKey, loaded.Edition });
            Assert.False(loaded.IsValid());

            foreach (Action<Licence> spoil in new Action<Licence>[] { l => l.ProductKey = "AAAA-BBBB-CCCC", l => l.ProductKey = "AAAA BBBB CCCC DDDD", l => l.ServiceKey = "not base64!", l => l.CustomerId = string.Empty })
            {
                Licence other = Licence.Load(path);
                spoil(other);
                Assert.False(other.IsValid());
            }

            loaded.Edition = "Professional";
            Assert.False(loaded.MatchesEdition(context));
            loaded.Edition = null;
            Assert.False(loaded.MatchesEdition(context));

            File.WriteAllText(path, "{ not a licence");
            Assert.Null(Licence.Load(path));
            Assert.False(licence.Save(Path.Combine(path + ".missing", "licence.json")));
            File.Delete(path);
        }
    }
}
