/*
 * Adapts an HttpWebResponse to IHttpResponse by forwarding each member straight to the wrapped
 * response, turning the status enum into its integer code.
 */
namespace A;

public sealed class HttpWebResponseWrapper : IHttpResponse
{
    private readonly System.Net.HttpWebResponse _httpWebResponse;

    public HttpWebResponseWrapper(System.Net.HttpWebResponse response)
    {
        _httpWebResponse = response;
    }

    public System.IO.Stream GetStream() => _httpWebResponse.GetResponseStream();

    public System.Net.WebHeaderCollection Headers => _httpWebResponse.Headers;

    public int StatusCode => (int)_httpWebResponse.StatusCode;

    public void Close() => _httpWebResponse.Close();
}
