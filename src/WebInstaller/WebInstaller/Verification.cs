/*
 * Obtains and caches a MAC access token as one authorization step for API requests. Execute first
 * checks whether the cached token can still be used: it must be non-empty and unexpired, and every
 * segment of the request's app content hash must appear in the stored manage URI. If not, it posts
 * to the verification endpoint, using the refresh token when one applies and otherwise a client id
 * signed by the client signer. The response JSON sets Token, Expires, RefreshToken and the manage
 * URI, which later calls reuse. Execute then writes the token into the request's parameters under
 * "Verification.Token".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;

namespace WebInstaller
{
    public sealed class Verification : AuthorizationStep
    {
        /// <summary>
        /// Cached access token; it stays empty until a token response is accepted.
        /// </summary>
        private string token;
        /// <summary>
        /// Local time from which IsTokenValid treats the token as stale; DateTime.MaxValue means it
        /// never expires.
        /// </summary>
        private DateTime expires;
        private string refreshToken;
        private ActionRunner actionRunner;
        private string serverUrl;
        private string absoluteAppDir;
        /// <summary>
        /// Manage URI from the last token response, compared segment by segment with the request's
        /// app content hash in MatchesManageUri; it starts empty.
        /// </summary>
        private string manageUri;
        private ClientIdentity clientIdentity;
        private ClientSigner clientSigner;

        
        /// <summary>
        /// Passes no signer, so RequestToken takes the branch that sends the fixed client_id body
        /// instead of a signed id.
        /// </summary>
        public Verification(ActionRunner actionRunner, string serverUrl, string absoluteAppDir)
          : this(actionRunner, serverUrl, absoluteAppDir, null, ClientIdentity.Default)
        {
        }

       
        /// <summary>
        /// Only actionRunner is checked for null; the other arguments are stored as given. Token
        /// starts empty, so the first Execute always requests a token.
        /// </summary>
        public Verification(ActionRunner actionRunner, string serverUrl, string absoluteAppDir, ClientSigner clientSigner, ClientIdentity clientIdentity)
        {
            if (actionRunner == null)
                throw new ArgumentNullException("actionRunner");
            this.actionRunner = actionRunner;
            this.Token = string.Empty;
            this.Expires = DateTime.MaxValue;
            this.RefreshToken = string.Empty;
            this.absoluteAppDir = absoluteAppDir;
            this.serverUrl = serverUrl;
            this.clientSigner = clientSigner;
            this.clientIdentity = clientIdentity;
            this.manageUri = string.Empty;
        }

       
        public string Token
        {
            get
            {
                return this.token;
            }
            private set
            {
                this.token = value;
            }
        }

        
        public DateTime Expires
        {
            get
            {
                return this.expires;
            }
            private set
            {
                this.expires = value;
            }
        }

        
        public string RefreshToken
        {
            get
            {
                return this.refreshToken;
            }
            private set
            {
                this.refreshToken = value;
            }
        }

        
        public override StepType GetStepType()
        {
            return StepType.Verification;
        }

       
        /// <summary>
        /// The earlier "Verification.Token" entry is removed first, so only one value remains and
        /// Add does not meet an existing key.
        /// </summary>
        public override void Execute(ApiRequest context)
        {
            if (!this.IsTokenValid(context))
                this.RequestToken(context);
            if (context.Parameters.ContainsKey("Verification.Token"))
                context.Parameters.Remove("Verification.Token");
            context.Parameters.Add("Verification.Token", "MAC token=" + this.Token);
        }

        private void RequestToken(ApiRequest context)
        {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            ApiRequest request = new ApiRequest("api/passport/v1.0/verification", WebInstaller.Helpers.HttpMethod.POST, ContentFormat.FormUrlEncoded);
            // Records that the refresh-token branch was taken; only then is an "app_id_mismatch"
            // error raised with the final AuthenticationException argument set to true.
            bool flag = false;
            // The refresh token is sent only when the app content hash matches the manage URI and
            // a refresh token exists. For example, with manage URI "apps/a1/manage", hash "a1"
            // matches and refreshes, while hash "a2" falls back to client credentials.
            if (!this.MatchesManageUri(context) || string.IsNullOrEmpty(this.RefreshToken))
            {
                if (this.clientIdentity == null || this.clientSigner == null)
                {
                    request.Body = "client_id=YOUR_CLIENT_ID";
                }
                else
                {
                    base.ValidateIdentity(this.clientIdentity);
                    // The id and its signature are escaped separately and joined with a '.'.
                    request.Body = "client_id=" + Uri.EscapeDataString(this.clientIdentity.Id) + "." + Uri.EscapeDataString(this.clientSigner.Sign(this.clientIdentity.Id));
                }
            }
            else
            {
                request.Body = "refresh_token=" + Uri.EscapeDataString(this.RefreshToken);
                flag = true;
            }
            if (!string.IsNullOrEmpty(context.AppContentHash))
            {
                // Adds the '&' separator only when an earlier field is already in the body.
                if (!string.IsNullOrEmpty(request.Body))
                    request.Body = request.Body + "&";
                request.Body = request.Body + "app_content_hash=" + Uri.EscapeDataString(context.AppContentHash);
            }
            ApiResponse response;
            try
            {
                // The request is completed from the server URL and app directory before the action
                // runner sends it.
                new RequestBuilder(this.serverUrl, this.absoluteAppDir).Apply(request);
                response = this.actionRunner.Execute(request, true);
            }
            catch (ApiRequestException ex)
            {
                // Only a 400 response whose JSON body has an "error" field becomes an
                // AuthenticationException; any other failure is rethrown unchanged.
                if (ex.Response.StatusCode != 400)
                    throw;
               
                Dictionary<string, object> dictionary = serializer.Deserialize<Dictionary<string, object>>(ex.Response.Content);
                if (!dictionary.ContainsKey("error"))
                    throw;
                string error = dictionary["error"].ToString();
                string description = string.Empty;
                string uri = string.Empty;
                
                if (dictionary.ContainsKey("error_description"))
                {
                    description = dictionary["error_description"].ToString();
                }
                if (dictionary.ContainsKey("error_uri"))
                {
                    uri = dictionary["error_uri"].ToString();
                }
                throw new AuthenticationException(ex.Response, error, description, uri, error == "app_id_mismatch" && flag);
            }
            // Built in advance because two cases raise it: content that is not valid JSON, and a
            // missing or non-string access_token.
            AuthenticationException invalidResponse = new AuthenticationException(response, "invalid_response", "", string.Empty, false);
            Dictionary<string, object> tokenResponse;
            try
            {
                
                tokenResponse = serializer.Deserialize<Dictionary<string, object>>(response.Content);
            }
            catch
            {
                throw invalidResponse;
            }
            // A response that gets past the request can still carry an "error" field, which is
            // reported the same way as a 400.
            if (tokenResponse.ContainsKey("error"))
            {
                string error = tokenResponse["error"].ToString();
                string description = string.Empty;
                string uri = string.Empty;
                
                if (tokenResponse.ContainsKey("error_description"))
                {
                    description = tokenResponse["error_description"].ToString();
                }
                if (tokenResponse.ContainsKey("error_uri"))
                {
                    uri = tokenResponse["error_uri"].ToString();
                }
                throw new AuthenticationException(response, error, description, uri, error == "app_id_mismatch" && flag);
            }
            
            if (!tokenResponse.ContainsKey("token_type"))
            {
                throw new AuthenticationException(response, "unsupported_token_type", "Missing token_type in response.", string.Empty, false);
            }
            
            // Lower-casing makes the check case-insensitive, so "MAC" is accepted.
            if (!string.Equals(tokenResponse["token_type"].ToString().ToLower(), "mac"))
            {
                object tokenType = tokenResponse["token_type"];
                throw new AuthenticationException(response, "unsupported_token_type", "Only \"mac\" token type is supported." + (tokenType == null ? string.Empty : tokenType.ToString()), string.Empty, false);
            }
            
            if (!tokenResponse.ContainsKey("access_token") || tokenResponse["access_token"] as string == null)
                throw invalidResponse;
           
            this.Token = tokenResponse["access_token"] as string;
            if (tokenResponse.ContainsKey("expires_in"))
            {
                // An expires_in of 3600 sets expiry one hour from now. A value that does not
                // deserialize as an int, such as a string, leaves the token without expiry.
                if (tokenResponse["expires_in"] is int)
                {
                    this.Expires = DateTime.Now.AddSeconds((int) tokenResponse["expires_in"]);
                }
                else
                {
                    this.Expires = DateTime.MaxValue;
                }
            }
            else
                this.Expires = DateTime.MaxValue;
            // A missing or non-string refresh_token or manage_uri resets the field to empty. The
            // next RequestToken then uses client credentials.
            this.RefreshToken = tokenResponse.ContainsKey("refresh_token") && tokenResponse["refresh_token"] as string != null ? tokenResponse["refresh_token"] as string : string.Empty;
            this.manageUri = tokenResponse.ContainsKey("manage_uri") && tokenResponse["manage_uri"] as string != null ? tokenResponse["manage_uri"] as string : string.Empty;
        }

        /// <summary>
        /// Returns true when every non-empty '/'-separated segment of the app content hash is among
        /// the manage URI's segments, in any order. For example, manage URI "x/y/z" and hash
        /// "/z/x/" give true. A null or empty hash has no segments, so the result is true even when
        /// the manage URI is empty.
        /// </summary>
        private bool MatchesManageUri(ApiRequest context)
        {
            string[] manageSegments = this.manageUri.Split(new char[1]
            {
        '/'
            }, StringSplitOptions.RemoveEmptyEntries);
            string[] hashSegments = (context.AppContentHash ?? string.Empty).Split(new char[1]
            {
        '/'
            }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string segment in hashSegments)
            {
                if (!manageSegments.Contains(segment))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Expiry is compared against local DateTime.Now, the same clock RequestToken uses to set
        /// it.
        /// </summary>
        private bool IsTokenValid(ApiRequest context)
        {
            if (string.IsNullOrEmpty(this.Token) || DateTime.Now >= this.Expires)
                return false;
            return this.MatchesManageUri(context);
        }
    }
}
