// Stand-in for IIS: an HttpListener on 127.0.0.1 that hands each request to ASP.NET (Mono's System.Web) on the web root.
// Usage: mono web/bin/host.exe [web root] [port]
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Web.Hosting;

public class Host : MarshalByRefObject
{
	public static void Main( string[] args )
	{
		string root = Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ".."));
		int port = args.Length > 1 ? int.Parse(args[1]) : 8080;
		Host host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", root);
		Console.WriteLine("Serving " + root + " on http://127.0.0.1:" + port + "/");
		host.Listen(port);
	}

	public void Listen( int port )
	{
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		listener.Start();
		while ( true )
		{
			HttpListenerContext context = listener.GetContext();
			try
			{
				HttpRuntime.ProcessRequest(new ListenerWorkerRequest(context));
			}
			catch ( Exception e )
			{
				Console.Error.WriteLine(e);
				context.Response.Abort();
			}
		}
	}

	public override object InitializeLifetimeService( )
	{
		return null;
	}
}

/* Passes the verb, headers, body, status and response headers between HttpListener and ASP.NET. */
class ListenerWorkerRequest : SimpleWorkerRequest
{
	HttpListenerContext context;

	public ListenerWorkerRequest( HttpListenerContext context ) : base(context.Request.Url.AbsolutePath.TrimStart('/'), context.Request.Url.Query.TrimStart('?'), new StringWriter())
	{
		this.context = context;
	}

	public override string GetHttpVerbName( ) { return context.Request.HttpMethod; }
	public override string GetRemoteAddress( ) { return context.Request.RemoteEndPoint.Address.ToString(); }
	public override string GetKnownRequestHeader( int index ) { return context.Request.Headers[GetKnownRequestHeaderName(index)]; }
	public override string GetUnknownRequestHeader( string name ) { return context.Request.Headers[name]; }
	public override byte[] GetPreloadedEntityBody( ) { return null; }
	public override bool IsEntireEntityBodyIsPreloaded( ) { return false; }
	public override int ReadEntityBody( byte[] buffer, int size ) { return context.Request.InputStream.Read(buffer, 0, size); }
	/// <summary>
	/// Drops the description, so clients see HttpListener's default reason phrase.
	/// </summary>
	public override void SendStatus( int statusCode, string statusDescription ) { context.Response.StatusCode = statusCode; }
	public override void SendKnownResponseHeader( int index, string value ) { SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value); }
	public override void SendResponseFromMemory( byte[] data, int length ) { context.Response.OutputStream.Write(data, 0, length); }
	public override void FlushResponse( bool finalFlush ) { context.Response.OutputStream.Flush(); }
	public override void EndOfRequest( ) { context.Response.Close(); }

	public override void SendUnknownResponseHeader( string name, string value )
	{
		if ( string.Equals(name, "Content-Length", StringComparison.OrdinalIgnoreCase) || string.Equals(name, "Transfer-Encoding", StringComparison.OrdinalIgnoreCase) )
			return;
		if ( string.Equals(name, "Set-Cookie", StringComparison.OrdinalIgnoreCase) )
			context.Response.Headers.Add(name, value);
		else
			context.Response.AddHeader(name, value);
	}

	public override string[][] GetUnknownRequestHeaders( )
	{
		string[][] headers = new string[context.Request.Headers.Count][];
		for ( int i = 0; i < headers.Length; i++ )
			headers[i] = new[] {context.Request.Headers.GetKey(i), context.Request.Headers.Get(i)};
		return headers;
	}
}
