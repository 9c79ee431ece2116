using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;
using WebInstaller;
using WebInstaller.Helpers;

namespace A
{
	// Types of the API clients HttpGetClient and ApiClient.

	// An HTTP answer (HttpWebResponseWrapper implements it).
	public interface IHttpResponse
	{
		Stream GetStream();

		WebHeaderCollection Headers { get; }

		int StatusCode { get; }

		void Close();
	}

	// A GET-by-serial-number fetcher (HttpGetClient implements it).
	public interface IHttpGetClient
	{
		IHttpResponse Get(string serialNumber);
	}

	// ApiClient's authorization mode; ConstantPool.GetInt32(9868) = 1 is the base of ApiClient's switch.
	public enum AuthorizationMode
	{
		Anonymous,
		Token,
		CredentialToken,
		Basic,
		ApiKey
	}

	// Client settings: client id and API key.
	public class ClientSettings
	{
		public string ClientId;

		public string ApiKey;
	}

	// Token store shared by the token authorization steps.
	public class TokenStore
	{
		public string Token { get; set; }
	}

	// Token mode: sends the stored token.
	public sealed class TokenAuthenticator : AuthorizationStep
	{
		private readonly string clientId;

		private readonly TokenStore store;

		private readonly ClientSettings settings;

		public TokenAuthenticator(string clientId, TokenStore store, ClientSettings settings)
		{
			this.clientId = clientId;
			this.store = store;
			this.settings = settings;
		}

		public override StepType GetStepType()
		{
			return StepType.Verification;
		}

		public override void Execute(ApiRequest context)
		{
			context.Parameters["Verification.Token"] = "MAC token=" + store.Token;
		}
	}

	// Credential-token mode: obtains a token with a password grant, keeps it in the store, sends it.
	public sealed class CredentialTokenAuthenticator : AuthorizationStep
	{
		private readonly ActionRunner client;

		private readonly string user;

		private readonly string password;

		private readonly TokenStore store;

		private readonly ClientSettings settings;

		private bool granted;

		public CredentialTokenAuthenticator(ActionRunner client, string user, string password, TokenStore store, ClientSettings settings)
		{
			this.client = client;
			this.user = user;
			this.password = password;
			this.store = store;
			this.settings = settings;
		}

		public override StepType GetStepType()
		{
			return StepType.Verification;
		}

		public override void Execute(ApiRequest context)
		{
			// ApiClient makes a new CredentialTokenAuthenticator whenever the credentials or the store change or a 403 arrives,
			// so a new step asks for a fresh token once, then reuses the stored one.
			if (!granted || string.IsNullOrEmpty(store.Token))
			{
				store.Token = RequestToken();
				granted = true;
			}
			context.Parameters["Verification.Token"] = "MAC token=" + store.Token;
		}

		private string RequestToken()
		{
			ApiRequest request = new ApiRequest("api/passport/v1.0/token", HttpMethod.POST, ContentFormat.FormUrlEncoded);
			request.Body = "grant_type=password&client_id=" + Uri.EscapeDataString(settings.ClientId ?? string.Empty)
				+ "&username=" + Uri.EscapeDataString(user) + "&password=" + Uri.EscapeDataString(password);
			ApiResponse response = client.Execute(request, true);
			Dictionary<string, object> answer;
			try
			{
				answer = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(response.Content);
			}
			catch (Exception)
			{
				answer = null;
			}
			if (answer != null && answer.ContainsKey("error"))
			{
				throw new AuthenticationException(response, Convert.ToString(answer["error"]), answer.ContainsKey("error_description") ? Convert.ToString(answer["error_description"]) : string.Empty, string.Empty, false);
			}
			if (response.StatusCode != 200 || answer == null || !(answer.ContainsKey("access_token") && answer["access_token"] is string))
			{
				throw new AuthenticationException(response, "invalid_response", string.Empty, string.Empty, false);
			}
			if (!answer.ContainsKey("token_type") || !string.Equals(Convert.ToString(answer["token_type"]), "mac", StringComparison.OrdinalIgnoreCase))
			{
				throw new AuthenticationException(response, "unsupported_token_type", "Only \"mac\" token type is supported.", string.Empty, false);
			}
			return (string)answer["access_token"];
		}
	}

	// Basic mode.
	public sealed class BasicAuthenticator : AuthorizationStep
	{
		private readonly string authorizationHeader;

		public BasicAuthenticator(string user, string password)
		{
			authorizationHeader = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password));
		}

		public override StepType GetStepType()
		{
			return StepType.Verification;
		}

		public override void Execute(ApiRequest context)
		{
			// ActionRunner sends "Verification.Token" as the Authorization header.
			context.Parameters["Verification.Token"] = authorizationHeader;
		}
	}

	// API-key mode.
	public sealed class ApiKeyAuthenticator : AuthorizationStep
	{
		private readonly string apiKey;

		public ApiKeyAuthenticator(string apiKey)
		{
			this.apiKey = apiKey;
		}

		public override StepType GetStepType()
		{
			return StepType.Verification;
		}

		public override void Execute(ApiRequest context)
		{
			context.Parameters["X-Api-Key"] = apiKey ?? string.Empty;
		}
	}
}
