using System;
using WebInstaller;

namespace A
{
	public sealed class ApiClient
	{
		private string userName;

		private string password;

		private ClientSettings settings;

		private TokenAuthenticator tokenAuthenticator;

		private CredentialTokenAuthenticator credentialTokenAuthenticator;

		private BasicAuthenticator basicAuthenticator;

		private TokenRemoval anonymousAuthenticator;

		private ApiKeyAuthenticator keyAuthenticator;

		private ActionRunner client;

		private TokenStore tokenStore;

		public ApiClient(string baseAddress)
		{
			client = new ActionRunner(baseAddress);
			tokenAuthenticator = null;
			credentialTokenAuthenticator = null;
			basicAuthenticator = null;
			anonymousAuthenticator = null;
			keyAuthenticator = null;
			settings = null;
			password = string.Empty;
			userName = string.Empty;
			tokenStore = null;
		}

		public void SetTokenStore(TokenStore store)
		{
			tokenStore = store;
			ResetAuthenticators();
		}

		public void SetCredentials(string user, string secret)
		{
			userName = user;
			password = secret;
			ResetAuthenticators();
		}

		public void SetActionRunner(ActionRunner actionRunner)
		{
			client = actionRunner;
		}

		public void SetSettings(ClientSettings clientSettings)
		{
			settings = clientSettings;
		}

		public ApiResponse Send(ApiRequest request, AuthorizationMode authMode = AuthorizationMode.CredentialToken, bool flag = true)
		{
			try
			{
				GetAuthenticator(authMode).Execute(request);
			}
			catch (Exception)
			{
				ResetAuthenticators();
				throw;
			}
			ApiResponse response = client.Execute(request, flag);
			uint statusCode = (uint)response.StatusCode;
			if (statusCode <= ConstantPool.GetInt32(9844))
			{
				switch (statusCode - ConstantPool.GetInt32(9848))
				{
					case 0:
						throw new ApiRequestException(response, StringPool.Get(27845));
					case 1:
					case 2:
						return response;
					case 3:
						ResetAuthenticators();
						throw new AuthenticationException(response, StringPool.Get(29057), string.Empty, string.Empty, ConstantPool.GetInt32(9864) != 0);
					case 4:
						throw new ApiRequestException(response, StringPool.Get(27868));
					case 5:
						throw new ApiRequestException(response, StringPool.Get(29076));
					case 6:
						throw new ApiRequestException(response, StringPool.Get(29113));
				}
				if (statusCode == ConstantPool.GetInt32(9852))
				{
					throw new ApiRequestException(response, StringPool.Get(29142));
				}
				return response;
			}
			if (statusCode == ConstantPool.GetInt32(9856))
			{
				throw new ApiRequestException(response, StringPool.Get(27918));
			}
			if (statusCode == ConstantPool.GetInt32(9860))
			{
				throw new ApiRequestException(response, StringPool.Get(27961));
			}
			return response;
		}

		public void ResetAuthenticators()
		{
			tokenAuthenticator = null;
			credentialTokenAuthenticator = null;
			basicAuthenticator = null;
			keyAuthenticator = null;
		}

		private AuthorizationStep GetAuthenticator(AuthorizationMode authMode)
		{
			switch ((int)authMode - ConstantPool.GetInt32(9868))
			{
				case 0:
					if (tokenAuthenticator == null)
					{
						if (string.IsNullOrEmpty(settings.ClientId) || tokenStore == null)
						{
							throw new Exception(StringPool.Get(29181));
						}
						tokenAuthenticator = new TokenAuthenticator(settings.ClientId, tokenStore, settings);
					}
					return tokenAuthenticator;
				case 1:
					if (credentialTokenAuthenticator == null)
					{
						if (string.IsNullOrEmpty(settings.ClientId) || tokenStore == null || string.IsNullOrEmpty(password) || string.IsNullOrEmpty(userName))
						{
							throw new Exception(StringPool.Get(29304));
						}
						credentialTokenAuthenticator = new CredentialTokenAuthenticator(client, userName, password, tokenStore, settings);
					}
					return credentialTokenAuthenticator;
				case 2:
					if (basicAuthenticator == null)
					{
						if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password))
						{
							throw new Exception(StringPool.Get(29476));
						}
						basicAuthenticator = new BasicAuthenticator(userName, password);
					}
					return basicAuthenticator;
				case 3:
					if (keyAuthenticator == null)
					{
						if (settings == null)
						{
							throw new Exception(StringPool.Get(29585));
						}
						keyAuthenticator = new ApiKeyAuthenticator(settings.ApiKey);
					}
					return keyAuthenticator;
				default:
					if (anonymousAuthenticator == null)
					{
						anonymousAuthenticator = new TokenRemoval();
					}
					return anonymousAuthenticator;
			}
		}
	}
}
