namespace A;

public sealed class HttpWebResponseWrapper : AT
{
    private readonly System.Net.HttpWebResponse _httpWebResponse;

    public HttpWebResponseWrapper(System.Net.HttpWebResponse res)
    {
        _httpWebResponse = res;
    }

    public System.IO.Stream GetStream() => YK.G(_httpWebResponse);

    public System.Net.WebHeaderCollection Headers => KK.G(_httpWebResponse);

    public int StatusCode => (int)QK.G(_httpWebResponse);

    public void Close() => RK.G(_httpWebResponse);
}
