// Stand-in for the GeneXus .NET runtime (GxClasses): the execution context, written from its callers in this repository.
using System;
using System.Collections.Generic;
using System.Web;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Utils;

namespace GeneXus.Application
{
	public interface IGxContext
	{
		short Gx_err { get; set; }
		msglist GX_msglist { get; set; }
		void SetDefaultTheme( string theme );
		IGxDataStore GetDataStore( string name );
		IGxSession GetSession( );
		void SetSubmitInitialConfig( IGxContext caller );
		void CloseConnections( );
		void CommitDataStores( string callerName, params IDataStoreProvider[] providers );
		string GetMessage( string id, string arg );
		string GetMessage( string id, object[] args );
		string GetRemoteAddress( );
		string GetPhysicalPath( );
		short GetHttpSecure( );
		short SetCookie( string name, string value, string path, DateTime expires, string domain, int secure );
		string GetCookie( string name );
		/* The web part. */
		LocalUtil localUtil { get; }
		GeneXus.Http.GxHttpAjaxContext httpAjaxContext { get; }
		short wbGlbDoneStart { get; set; }
		short wjLocDisableFrm { get; set; }
		string wjLoc { get; set; }
		bool OutputEnabled { get; set; }
		bool RefreshRequested { get; set; }
		string GridRowId { get; set; }
		Dictionary<string, string> Hiddens { get; }
		void WriteHtmlText( string text );
		void PushOutput( );
		string PopOutput( );
		void FlushBuffer( );
		void AddJavascriptSource( string file, string query, bool a, bool b );
		void DoAjaxRefresh( );
		string GetButtonType( );
		string GetRequestMethod( );
		string GetTheme( );
		void SetWrapped( bool wrapped );
		bool isSpaRequest( );
		string cgiGet( string name );
		string HttpRequestQuery( );
	}

	public interface IGxSession
	{
		void Set( string key, string value );
		string Get( string key );
	}

	/* The session of the ASP.NET request where there is one, else a session of the context's own. */
	public class GxWebSession : IGxSession
	{
		internal Dictionary<string, string> values = new Dictionary<string, string>();
		internal HttpContext httpContext;

		public void Set( string key, string value )
		{
			if ( httpContext != null && httpContext.Session != null )
				httpContext.Session[key] = value;
			else
				values[key] = value;
		}

		public string Get( string key )
		{
			object value = null;
			if ( httpContext != null && httpContext.Session != null )
				value = httpContext.Session[key];
			else if ( values.TryGetValue(key, out string s) )
				value = s;
			return value == null ? "" : value.ToString();
		}
	}

	public class GxContext : IGxContext
	{
		static readonly Dictionary<string, string> messages = new Dictionary<string, string>
		{
			{"GXM_noupdate", "No se pudo grabar el registro, ya existe"},
			{"GXM_faildate", "El valor de {0} no es una fecha válida"},
			{"GXM_badnum", "Número no válido"},
		};
		HttpContext httpContext;
		GxWebSession session = new GxWebSession();
		Dictionary<string, GxCookie> cookies = new Dictionary<string, GxCookie>();
		Dictionary<string, GxDataStore> dataStores = new Dictionary<string, GxDataStore>(StringComparer.OrdinalIgnoreCase);
		string remoteAddress = "";
		string theme = "";

		public GxContext( )
		{
			httpContext = HttpContext.Current;
			session.httpContext = httpContext;
			GX_msglist = new msglist();
			localUtil = new LocalUtil();
			httpAjaxContext = new GeneXus.Http.GxHttpAjaxContext(this);
			OutputEnabled = true;
			GridRowId = "";
			Hiddens = new Dictionary<string, string>();
		}

		public LocalUtil localUtil { get; private set; }
		public GeneXus.Http.GxHttpAjaxContext httpAjaxContext { get; private set; }
		public short wbGlbDoneStart { get; set; }
		public short wjLocDisableFrm { get; set; }
		/* Where the browser goes when the request ends. */
		public string wjLoc { get; set; }
		public bool OutputEnabled { get; set; }
		/* Set by DoAjaxRefresh: the panel runs its Refresh again before it draws. */
		public bool RefreshRequested { get; set; }
		/* The grid row being drawn, that its clickable labels post. */
		public string GridRowId { get; set; }
		public Dictionary<string, string> Hiddens { get; private set; }

		Stack<System.Text.StringBuilder> captures = new Stack<System.Text.StringBuilder>();

		/* What is written until PopOutput is kept apart: a grid cell drawn with the page's own controls. */
		public void PushOutput( )
		{
			captures.Push(new System.Text.StringBuilder());
		}

		public string PopOutput( )
		{
			return captures.Pop().ToString();
		}

		public void WriteHtmlText( string text )
		{
			if ( ! OutputEnabled )
				return;
			if ( captures.Count > 0 )
				captures.Peek().Append(text);
			else if ( httpContext != null )
				httpContext.Response.Write(text);
		}

		/* A page that sends the browser elsewhere sends nothing of its own. */
		public void FlushBuffer( )
		{
			if ( httpContext != null && string.IsNullOrEmpty(wjLoc) )
				httpContext.Response.Flush();
		}

		/* No GeneXus script files exist here: pages are plain HTML. */
		public void AddJavascriptSource( string file, string query, bool a, bool b )
		{
		}

		public void DoAjaxRefresh( )
		{
			RefreshRequested = true;
		}

		public string GetButtonType( )
		{
			return "submit";
		}

		public string GetRequestMethod( )
		{
			return httpContext == null ? "GET" : httpContext.Request.HttpMethod;
		}

		public void SetWrapped( bool wrapped )
		{
		}

		public bool isSpaRequest( )
		{
			return false;
		}

		public string cgiGet( string name )
		{
			return httpContext == null ? "" : httpContext.Request.Form[name] ?? "";
		}

		public string HttpRequestQuery( )
		{
			return httpContext == null ? "" : httpContext.Request.Url.Query.TrimStart('?');
		}

		public short Gx_err { get; set; }
		public msglist GX_msglist { get; set; }
		/* The cookies that this context set, and those that a context without a request holds. */
		public Dictionary<string, GxCookie> Cookies { get { return cookies; } }

		public void SetDefaultTheme( string theme )
		{
			this.theme = theme;
		}

		public string GetTheme( )
		{
			return theme;
		}

		public IGxDataStore GetDataStore( string name )
		{
			if ( ! dataStores.TryGetValue(name, out GxDataStore ds) )
			{
				ds = new GxDataStore(name);
				dataStores[name] = ds;
			}
			return ds;
		}

		public IGxSession GetSession( )
		{
			return session;
		}

		/* A submitted procedure runs later on another thread: it takes a copy of what the caller's request holds. */
		public void SetSubmitInitialConfig( IGxContext caller )
		{
			GxContext from = (GxContext)caller;
			httpContext = null;
			session = new GxWebSession();
			if ( from.httpContext != null && from.httpContext.Session != null )
			{
				foreach ( string key in from.httpContext.Session.Keys )
					session.values[key] = from.session.Get(key);
			}
			else
			{
				foreach ( var entry in from.session.values )
					session.values[entry.Key] = entry.Value;
			}
			remoteAddress = from.GetRemoteAddress();
			theme = from.theme;
		}

		public void CloseConnections( )
		{
			foreach ( GxDataStore ds in dataStores.Values )
				ds.Close();
		}

		public void CommitDataStores( string callerName, params IDataStoreProvider[] providers )
		{
			foreach ( GxDataStore ds in dataStores.Values )
				ds.Commit();
		}

		public string GetMessage( string id, string arg )
		{
			return GetMessage(id, new object[] {arg});
		}

		public string GetMessage( string id, object[] args )
		{
			return messages.TryGetValue(id, out string text) ? string.Format(text, args) : id;
		}

		public string GetRemoteAddress( )
		{
			if ( httpContext != null )
				return httpContext.Request.UserHostAddress ?? "";
			return remoteAddress;
		}

		public string GetPhysicalPath( )
		{
			if ( httpContext != null )
				return httpContext.Request.PhysicalApplicationPath;
			return AppDomain.CurrentDomain.BaseDirectory;
		}

		/* 1 when the request came over HTTPS. */
		public short GetHttpSecure( )
		{
			return (short)(httpContext != null && httpContext.Request.IsSecureConnection ? 1 : 0);
		}

		/* Cookies that the programs set are not for the page's scripts: HttpOnly. */
		public short SetCookie( string name, string value, string path, DateTime expires, string domain, int secure )
		{
			cookies[name] = new GxCookie {Name = name, Value = value, Path = path, Expires = expires, Domain = domain, Secure = secure != 0};
			if ( httpContext != null )
			{
				/* System.Web's cookies are touched only under a request: they load the web configuration. */
				HttpCookie cookie = new HttpCookie(name, value);
				cookie.Path = path;
				if ( expires != DateTime.MinValue )
					cookie.Expires = expires;
				if ( ! string.IsNullOrEmpty(domain) )
					cookie.Domain = domain;
				cookie.Secure = secure != 0;
				cookie.HttpOnly = true;
				httpContext.Response.Cookies.Set(cookie);
			}
			return 0;
		}

		public string GetCookie( string name )
		{
			if ( cookies.TryGetValue(name, out GxCookie cookie) )
				return cookie.Value ?? "";
			HttpCookie requestCookie = httpContext == null ? null : httpContext.Request.Cookies.Get(name);
			return requestCookie == null ? "" : requestCookie.Value ?? "";
		}
	}

	public class GxCookie
	{
		public string Name;
		public string Value;
		public string Path;
		public DateTime Expires;
		public string Domain;
		public bool Secure;
	}
}
