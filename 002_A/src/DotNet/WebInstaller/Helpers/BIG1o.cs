using IT = A.AT;
using DT = A.HttpWebResponseWrapper;

namespace A
{
	public sealed class XT : MT
	{
		private string apiUrl;

		public XT(string apiAddress)
		{
			char[] separators = ZVT.G(VS.G(9676));
			separators[VS.G(9680)] = (char)VS.G(9684);
			apiUrl = LS.G(FB.G(apiAddress, separators), TS.G(1627));
		}

		public IT G(string serialNumber)
		{
			char[] separators = ZVT.G(VS.G(9664));
			separators[VS.G(9668)] = (char)VS.G(9672);
			return new DT(ZET.G(GZ.G(LS.G(apiUrl, TZ.G(serialNumber, separators)))));
		}
	}
}
