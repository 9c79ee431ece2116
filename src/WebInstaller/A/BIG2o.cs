using System;
using WebInstaller;

namespace A
{
	public sealed class ZT
	{
		private string userName;

		private string password;

		private UT settings;

		private TV tokenAuthenticator;

		private VV credentialTokenAuthenticator;

		private SV basicAuthenticator;

		private TokenRemoval anonymousAuthenticator;

		private EV keyAuthenticator;

		private ActionRunner client;

		private HT tokenStore;

		public ZT(string baseAddress)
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

		public void G(HT store)
		{
			tokenStore = store;
			T();
		}

		public void G(string user, string secret)
		{
			userName = user;
			password = secret;
			T();
		}

		public void G(ActionRunner webClient)
		{
			client = webClient;
		}

		public void G(UT clientSettings)
		{
			settings = clientSettings;
		}

		public ApiResponse G(ApiRequest request, GV authMode = GV.V, bool flag = true)
		{
			try
			{
				GetAuthenticator(authMode).Execute(request);
			}
			catch (Exception)
			{
				T();
				throw;
			}
			ApiResponse response = client.Execute(request, flag);
			uint statusCode = (uint)response.StatusCode;
			if (statusCode <= VS.G(9844))
			{
				switch (statusCode - VS.G(9848))
				{
					case 0:
						throw new ApiRequestException(response, TS.G(27845));
					case 1:
					case 2:
						return response;
					case 3:
						T();
						throw new AuthenticationException(response, TS.G(29057), string.Empty, string.Empty, VS.G(9864) != 0);
					case 4:
						throw new ApiRequestException(response, TS.G(27868));
					case 5:
						throw new ApiRequestException(response, TS.G(29076));
					case 6:
						throw new ApiRequestException(response, TS.G(29113));
				}
				if (statusCode == VS.G(9852))
				{
					throw new ApiRequestException(response, TS.G(29142));
				}
				return response;
			}
			if (statusCode == VS.G(9856))
			{
				throw new ApiRequestException(response, TS.G(27918));
			}
			if (statusCode == VS.G(9860))
			{
				throw new ApiRequestException(response, TS.G(27961));
			}
			return response;
		}

		public void T()
		{
			tokenAuthenticator = null;
			credentialTokenAuthenticator = null;
			basicAuthenticator = null;
			keyAuthenticator = null;
		}

		private AuthorizationStep GetAuthenticator(GV authMode)
		{
			switch ((int)authMode - VS.G(9868))
			{
				case 0:
					if (tokenAuthenticator == null)
					{
						if (string.IsNullOrEmpty(settings.H) || tokenStore == null)
						{
							throw new Exception(TS.G(29181));
						}
						tokenAuthenticator = new TV(settings.H, tokenStore, settings);
					}
					return tokenAuthenticator;
				case 1:
					if (credentialTokenAuthenticator == null)
					{
						if (string.IsNullOrEmpty(settings.H) || tokenStore == null || string.IsNullOrEmpty(password) || string.IsNullOrEmpty(userName))
						{
							throw new Exception(TS.G(29304));
						}
						credentialTokenAuthenticator = new VV(client, userName, password, tokenStore, settings);
					}
					return credentialTokenAuthenticator;
				case 2:
					if (basicAuthenticator == null)
					{
						if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password))
						{
							throw new Exception(TS.G(29476));
						}
						basicAuthenticator = new SV(userName, password);
					}
					return basicAuthenticator;
				case 3:
					if (keyAuthenticator == null)
					{
						if (settings == null)
						{
							throw new Exception(TS.G(29585));
						}
						keyAuthenticator = new EV(settings.O);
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
