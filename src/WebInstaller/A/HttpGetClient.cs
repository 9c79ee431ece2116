using System.Net;

namespace A
{
	public sealed class HttpGetClient : IHttpGetClient
	{
		private string apiUrl;

		public HttpGetClient(string apiAddress)
		{
			char[] separators = new char[ConstantPool.GetInt32(9676)];
			separators[ConstantPool.GetInt32(9680)] = (char)ConstantPool.GetInt32(9684);
			apiUrl = string.Concat(apiAddress.TrimEnd(separators), StringPool.Get(1627));
		}

		public IHttpResponse Get(string serialNumber)
		{
			char[] separators = new char[ConstantPool.GetInt32(9664)];
			separators[ConstantPool.GetInt32(9668)] = (char)ConstantPool.GetInt32(9672);
			return new HttpWebResponseWrapper((HttpWebResponse)((HttpWebRequest)WebRequest.Create(string.Concat(apiUrl, serialNumber.TrimStart(separators)))).GetResponse());
		}
	}
}
