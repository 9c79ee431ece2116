using System.Net;

namespace A
{
	public sealed class XT : MT
	{
		private string apiUrl;

		public XT(string apiAddress)
		{
			char[] separators = new char[VS.G(9676)];
			separators[VS.G(9680)] = (char)VS.G(9684);
			apiUrl = string.Concat(apiAddress.TrimEnd(separators), TS.G(1627));
		}

		public AT G(string serialNumber)
		{
			char[] separators = new char[VS.G(9664)];
			separators[VS.G(9668)] = (char)VS.G(9672);
			return new HttpWebResponseWrapper((HttpWebResponse)((HttpWebRequest)WebRequest.Create(string.Concat(apiUrl, serialNumber.TrimStart(separators)))).GetResponse());
		}
	}
}
