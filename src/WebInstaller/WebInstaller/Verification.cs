using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;

namespace WebInstaller
{
    public sealed class Verification : AuthorizationStep
    {
        private string token;
        private DateTime expires;
        private string refreshToken;
        private ActionRunner actionRunner;
        private string serverUrl;
        private string absoluteAppDir;
        private string manageUri;
        private ClientIdentity clientIdentity;
        private ClientSigner clientSigner;

        
        public Verification(ActionRunner actionRunner, string serverUrl, string absoluteAppDir)
          : this(actionRunner, serverUrl, absoluteAppDir, (ClientSigner) null, ClientIdentity.Default)
        {
        }

       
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
            bool flag = false;
            if (!this.MatchesManageUri(context) || string.IsNullOrEmpty(this.RefreshToken))
            {
                if (this.clientIdentity == null || this.clientSigner == null)
                {
                    request.Body = "client_id=YOUR_CLIENT_ID";
                }
                else
                {
                    base.ValidateIdentity(this.clientIdentity);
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
                if (!string.IsNullOrEmpty(request.Body))
                    request.Body = request.Body + "&";
                request.Body = request.Body + "app_content_hash=" + Uri.EscapeDataString(context.AppContentHash);
            }
            ApiResponse response;
            try
            {
                new RequestBuilder(this.serverUrl, this.absoluteAppDir).Apply(request);
                response = this.actionRunner.Execute(request, true);
            }
            catch (ApiRequestException ex)
            {
                if ((int) ex.Response.StatusCode != 400)
                    throw;
               
                Dictionary<string, object> dictionary = serializer.Deserialize<Dictionary<string, object>>(ex.Response.Content);
                if (!dictionary.ContainsKey("error"))
                    throw;
                string str1 = dictionary["error"].ToString();
                string str2 = string.Empty;
                string str3 = string.Empty;
                
                if (dictionary.ContainsKey("error_description"))
                {
                    str2 = dictionary["error_description"].ToString();
                }
                if (dictionary.ContainsKey("error_uri"))
                {
                    str3 = dictionary["error_uri"].ToString();
                }
                throw new AuthenticationException(ex.Response, str1, str2, str3, str1 == "app_id_mismatch" && flag);
            }
            AuthenticationException invalidResponse = new AuthenticationException(response, "invalid_response", "", string.Empty, false);
            Dictionary<string, object> dictionary1;
            try
            {
                
                dictionary1 = serializer.Deserialize<Dictionary<string, object>>(response.Content);
            }
            catch
            {
                throw invalidResponse;
            }
            if (dictionary1.ContainsKey("error"))
            {
                string str1 = dictionary1["error"].ToString();
                string str2 = string.Empty;
                string str3 = string.Empty;
                
                if (dictionary1.ContainsKey("error_description"))
                {
                    str2 = dictionary1["error_description"].ToString();
                }
                if (dictionary1.ContainsKey("error_uri"))
                {
                    str3 = dictionary1["error_uri"].ToString();
                }
                throw new AuthenticationException(response, str1, str2, str3, str1 == "app_id_mismatch" && flag);
            }
            
            if (!dictionary1.ContainsKey("token_type"))
            {
                throw new AuthenticationException(response, "unsupported_token_type", "Missing token_type in response.", string.Empty, false);
            }
            
            if (!string.Equals(dictionary1["token_type"].ToString().ToLower(), "mac"))
            {
                object tokenType = dictionary1["token_type"];
                throw new AuthenticationException(response, "unsupported_token_type", "Only \"mac\" token type is supported." + (tokenType == null ? string.Empty : tokenType.ToString()), string.Empty, false);
            }
            
            if (!dictionary1.ContainsKey("access_token") || dictionary1["access_token"] as string == null)
                throw invalidResponse;
           
            this.Token = dictionary1["access_token"] as string;
            if (dictionary1.ContainsKey("expires_in"))
            {
                if (dictionary1["expires_in"] is int)
                {
                    this.Expires = DateTime.Now.AddSeconds((int) dictionary1["expires_in"]);
                }
                else
                {
                    this.Expires = DateTime.MaxValue;
                }
            }
            else
                this.Expires = DateTime.MaxValue;
            this.RefreshToken = dictionary1.ContainsKey("refresh_token") && dictionary1["refresh_token"] as string != null ? dictionary1["refresh_token"] as string : string.Empty;
            this.manageUri = dictionary1.ContainsKey("manage_uri") && dictionary1["manage_uri"] as string != null ? dictionary1["manage_uri"] as string : string.Empty;
        }

        private bool MatchesManageUri(ApiRequest context)
        {
            string[] strArray1 = this.manageUri.Split(new char[1]
            {
        '/'
            }, StringSplitOptions.RemoveEmptyEntries);
            string[] strArray2 = (context.AppContentHash ?? string.Empty).Split(new char[1]
            {
        '/'
            }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string str in strArray2)
            {
                if (!((IEnumerable<string>)strArray1).Contains<string>(str))
                    return false;
            }
            return true;
        }

        private bool IsTokenValid(ApiRequest context)
        {
            if (string.IsNullOrEmpty(this.Token) || DateTime.Now >= this.Expires)
                return false;
            return this.MatchesManageUri(context);
        }
    }
}
