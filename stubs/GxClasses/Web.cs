// Stand-in for the GeneXus .NET runtime (GxClasses): the web part, written from the web panels of this repository.
// Pages are plain HTML forms: every event posts the form with its name in _EventName; no GeneXus JavaScript is used.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.SessionState;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.WebControls;

namespace GeneXus.Http
{
	/* Maps name.aspx to the class GeneXus.Programs.name of an assembly of the web root's bin folder. */
	public class GXHandlerFactory : IHttpHandlerFactory
	{
		static Dictionary<string, Type> types = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);

		public IHttpHandler GetHandler( HttpContext context, string requestType, string url, string pathTranslated )
		{
			string name = Path.GetFileNameWithoutExtension(url);
			Type type = FindType(name);
			if ( type == null || ! typeof(IHttpHandler).IsAssignableFrom(type) )
				throw new HttpException(404, "Not found: " + url);
			return (IHttpHandler)Activator.CreateInstance(type);
		}

		public void ReleaseHandler( IHttpHandler handler )
		{
		}

		internal static Type FindType( string name )
		{
			lock ( types )
			{
				if ( ! types.TryGetValue(name, out Type type) )
				{
					foreach ( string dll in Directory.GetFiles(HttpRuntime.BinDirectory, "*.dll") )
					{
						type = Assembly.LoadFrom(dll).GetType("GeneXus.Programs." + name, false, true);
						if ( type != null )
							break;
					}
					types[name] = type;
				}
				return type;
			}
		}
	}

	public class GXHttpHandler : GXProcedure
	{
		List<string> parms;
		int nextParm;

		public virtual void webExecute( )
		{
		}

		public virtual void InitializeDynEvents( )
		{
		}

		/* The events' Ajax metadata: a plain POST needs none. */
		public void setEventMetadata( string eventName, string metadata )
		{
		}

		/* Ajax assignments: a plain POST draws the whole page with the values instead. */
		public void AssignAttri( string prefix, bool onlyIfChanged, string name, string value )
		{
		}

		/// <summary>
		/// Ignores its arguments in this stub; GeneXus queues the control's property change for the
		/// browser's Ajax response.
		/// </summary>
		public void AssignProp( string prefix, bool onlyIfChanged, string control, string property, string value, bool send )
		{
		}

		public string GetSecureSignedToken( string prefix, string value, IGxContext context )
		{
			using ( HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(GeneXus.Encryption.Crypto.GetServerKey())) )
				return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(prefix + value)));
		}

		public string GetSecureSignedToken( string prefix, DateTime value, IGxContext context )
		{
			return GetSecureSignedToken(prefix, value.ToString("s"), context);
		}

		public object getParm( object[] parms, int index )
		{
			return parms[index];
		}

		public virtual void setparameters( object[] parms )
		{
		}

		public virtual string getresponse( string sGXDynURL )
		{
			return "";
		}

		public void flushBuffer( )
		{
			context.FlushBuffer();
		}

		/* No GeneXus theme files exist here: pages are plain HTML. */
		public void AddStyleSheetFile( string file, string query, bool isTheme )
		{
		}

		public void AddThemeStyleSheetFile( string prefix, string file, string query )
		{
		}

		/// <summary>
		/// A fixed value in this stub, so URLs that carry it never change; GeneXus varies the token
		/// so that browsers fetch static files again after a new build.
		/// </summary>
		public string GetCacheInvalidationToken( )
		{
			return "1";
		}

		public bool isOutputEnabled( )
		{
			return context.OutputEnabled;
		}

		public void enableOutput( )
		{
			context.OutputEnabled = true;
		}

		public void disableOutput( )
		{
			context.OutputEnabled = false;
		}

		/// <summary>
		/// Always false in this stub, so each request takes the full-page path; GeneXus answers
		/// true when the request is one of its Ajax calls.
		/// </summary>
		public bool isAjaxCallMode( )
		{
			return false;
		}

		public bool isFullAjaxMode( )
		{
			return false;
		}

		public void DoAjaxLoad( int gridId, GXWebRow row )
		{
		}

		/* A posted form field, "" when absent. */
		public string cgiGet( string name )
		{
			return context.cgiGet(name);
		}

		/* Sends the browser to url once the request ends. */
		public void CallWebObject( string url )
		{
			context.wjLoc = url;
		}

		public string formatLink( string link )
		{
			return link;
		}

		public string UrlEncode( string value )
		{
			return Uri.EscapeDataString(value ?? "");
		}

		/* The parameters of the URL: name.aspx?p1,p2,... */
		public string GetFirstPar( string name )
		{
			string query = context.HttpRequestQuery();
			parms = query.Length == 0 ? new List<string>() : query.Split(',').Select(p => Uri.UnescapeDataString(p.Replace('+', ' '))).ToList();
			nextParm = 0;
			return GetNextPar();
		}

		public string GetNextPar( )
		{
			return nextParm < parms.Count ? parms[nextParm++] : "";
		}

		public GXWebComponent getWebComponent( Type callerType, string nameSpace, string name, object[] constructorArgs )
		{
			Type type = callerType.Assembly.GetType(nameSpace + "." + name, false, true) ?? GXHandlerFactory.FindType(name);
			if ( type == null )
				return new GXNullWebComponent();
			return (GXWebComponent)Activator.CreateInstance(type, constructorArgs);
		}
	}

	/* A web panel: binds a context to the request and runs the panel. */
	public class GXDataArea : GXHttpHandler, IHttpHandler, IRequiresSessionState
	{
		public bool IsReusable
		{
			get { return false; }
		}

		public void ProcessRequest( HttpContext httpContext )
		{
			webExecute();
			if ( ! string.IsNullOrEmpty(context.wjLoc) )
				httpContext.Response.Redirect(context.wjLoc, false);
		}
	}

	/* A component drawn inside a panel, whose events come with its prefix. */
	public class GXWebComponent : GXHttpHandler
	{
		public string Name { get; set; }
		protected string sPrefix = "";
		protected string sSFPrefix = "";
		protected bool justCreated;

		public virtual void ComponentInit( )
		{
		}

		public virtual void componentprepare( object[] parms )
		{
		}

		public virtual void componentbind( object[] values )
		{
		}

		public virtual void componentdraw( )
		{
		}

		public virtual void componentprocess( string prefix, string sfPrefix, string eventName )
		{
		}

		public virtual void componentrestorestate( string prefix, string sfPrefix )
		{
		}

		public virtual void componentstart( )
		{
		}

		public virtual void componentthemes( )
		{
		}

		public void setjustcreated( )
		{
			justCreated = true;
		}
	}

	/* The component of a panel that has none loaded: draws nothing. */
	public class GXNullWebComponent : GXWebComponent
	{
	}

	public class GxHttpAjaxContext
	{
		IGxContext context;

		public GxHttpAjaxContext( IGxContext context )
		{
			this.context = context;
		}

		public void ajax_rspStartCmp( string id )
		{
			context.WriteHtmlText("<div id=\"" + id + "\">");
		}

		public void ajax_rspEndCmp( )
		{
			context.WriteHtmlText("</div>");
		}
	}

	public static class GxWebStd
	{
		static string Encode( string s )
		{
			return WebUtility.HtmlEncode(s ?? "");
		}

		/* The event that an event string such as '',false,'E\'NAME\'.' names: E'NAME'., or "" for none. */
		public static string EventOf( string eventString )
		{
			Match m = Regex.Match(eventString ?? "", @"'(E.*\.)'$");
			return m.Success ? m.Groups[1].Value.Replace("\\'", "'") : "";
		}

		static string Clickable( string eventName, string cls, string content, string rowId )
		{
			string onclick = rowId.Length == 0 ? "" : " onclick=\"this.form.GRID_ROW.value='" + rowId + "'\"";
			return "<button type=\"submit\" name=\"_EventName\" value=\"" + Encode(eventName) + "\" class=\"" + Encode(cls) + "\"" + onclick + ">" + content + "</button>";
		}

		/* Hidden fields are written when the form closes, each with its last value. */
		public static void gx_hidden_field( IGxContext context, string name, string value )
		{
			context.Hiddens[name] = value ?? "";
		}

		/// <summary>
		/// This stub writes only name, caption, class and the event into the markup, and drops
		/// link, target, style, title and help, which GeneXus writes into the label's markup.
		/// </summary>
		public static void gx_label_ctrl( IGxContext context, string name, string caption, string link, string target, string jsonclick, string eventString, string style, string cls, int eventType, string title, int visible, int enabled, int format, string help )
		{
			if ( visible == 0 )
				return;
			string content = format == 0 ? Encode(caption) : caption;
			string eventName = EventOf(eventString);
			if ( eventName.Length > 0 && enabled != 0 && content.Length > 0 )
				context.WriteHtmlText("<span id=\"" + name + "\">" + Clickable(eventName, cls, content, context.GridRowId) + "</span>");
			else
				context.WriteHtmlText("<span id=\"" + name + "\" class=\"" + Encode(cls) + "\">" + content + "</span>");
		}

		public static void gx_button_ctrl( IGxContext context, string name, string gridEvent, string caption, string jsonclick, int eventType, string tooltip, string link, string style, string cls, int visible, int enabled, string buttonStyle, string eventString, string tags, string formTarget, string buttonType, string help )
		{
			if ( visible == 0 )
				return;
			context.WriteHtmlText("<span id=\"" + name + "\" title=\"" + Encode(tooltip) + "\">" + Clickable(EventOf(eventString), cls, Encode(caption), "") + "</span>");
		}

		/// <summary>
		/// Only id and class reach the markup in this stub; GeneXus writes border, alignment,
		/// spacing, padding, style and rules as attributes of the table.
		/// </summary>
		public static void gx_table_start( IGxContext context, string name, string id, string html, string cls, int border, string align, string valign, int cellSpacing, int cellPadding, string style, string rules, string tags, int flags )
		{
			context.WriteHtmlText("<table id=\"" + id + "\" class=\"" + Encode(cls) + "\">");
		}

		public static void gx_div_start( IGxContext context, string id, string cls )
		{
			context.WriteHtmlText("<div" + (string.IsNullOrEmpty(id) ? "" : " id=\"" + id + "\"") + " class=\"" + Encode(cls) + "\">");
		}

		public static void gx_div_end( IGxContext context )
		{
			context.WriteHtmlText("</div>");
		}

		/* An edit; a read-only or invisible one keeps its value in a hidden field. */
		public static void gx_single_line_edit( IGxContext context, string name, string value, string label, int visible, int enabled, string cls )
		{
			if ( visible == 0 )
			{
				gx_hidden_field(context, name, value);
				return;
			}
			Input(context, "text", name, value, label, enabled, cls);
		}

		public static void gx_password_edit( IGxContext context, string name, string value, string label, string cls )
		{
			Input(context, "password", name, value, label, 1, cls);
		}

		static void Input( IGxContext context, string type, string name, string value, string label, int enabled, string cls )
		{
			if ( label.Length > 0 )
				context.WriteHtmlText("<label for=\"" + name + "\">" + Encode(label) + "</label> ");
			context.WriteHtmlText("<input type=\"" + type + "\" id=\"" + name + "\" name=\"" + name + "\" value=\"" + Encode(value) + "\" class=\"" + Encode(cls) + "\"" + (enabled == 0 ? " readonly" : "") + "/>");
		}

		public static void gx_combobox_ctrl1( IGxContext context, GXCombobox combo, string name, string value, string label, string cls )
		{
			StringBuilder html = new StringBuilder();
			html.Append("<label for=\"" + name + "\">" + Encode(label) + "</label> <select id=\"" + name + "\" name=\"" + name + "\" class=\"" + Encode(cls) + "\">");
			for ( int i = 1; i <= combo.ItemCount; i++ )
				html.Append("<option value=\"" + Encode(combo.getItemValue(i)) + "\"" + (StringUtil.StrCmp(combo.getItemValue(i), value) == 0 ? " selected" : "") + ">" + Encode(combo.getItemText(i)) + "</option>");
			context.WriteHtmlText(html.Append("</select>").ToString());
		}

		public static void gx_checkbox_ctrl( IGxContext context, string name, string value, string checkedValue, string label, string cls )
		{
			context.WriteHtmlText("<label><input type=\"checkbox\" id=\"" + name + "\" name=\"" + name + "\" value=\"" + Encode(checkedValue) + "\" class=\"" + Encode(cls) + "\"" + (StringUtil.StrCmp(value, checkedValue) == 0 ? " checked" : "") + "/> " + Encode(label) + "</label>");
		}
	}
}

namespace GeneXus.Http.Server
{
	public class GxHttpRequest
	{
		IGxContext context;

		public GxHttpRequest( IGxContext context )
		{
			this.context = context;
		}

		public string Method
		{
			get { return context.GetRequestMethod(); }
		}
	}
}

namespace GeneXus.WebControls
{
	public class GXWebForm
	{
		public string Caption = "";
		public GxStringCollection Jscriptsrc = new GxStringCollection();
	}

	public class GXCombobox
	{
		List<string[]> items = new List<string[]>();
		public string Name = "";
		public string CurrentValue = "";

		public int ItemCount
		{
			get { return items.Count; }
		}

		public void removeAllItems( )
		{
			items.Clear();
		}

		public void addItem( string value, string text, int index )
		{
			items.Add(new[] {value, text});
		}

		public string getItemValue( int index )
		{
			return items[index - 1][0];
		}

		public string getItemText( int index )
		{
			return items[index - 1][1];
		}

		/* The items and the current value, as GeneXus sends them to the browser. */
		public string ToJavascriptSource( )
		{
			return Newtonsoft.Json.JsonConvert.SerializeObject(new object[] {items, CurrentValue});
		}
	}

	public class GXWebColumn
	{
		public string Title = "";
		public int Visible = 1;
	}

	public class GXWebRow
	{
		public List<string> Cells = new List<string>();

		/* A cell: its value shown, and kept in a hidden field named after the cell for the row's events. */
		public void AddColumnProperties( IGxContext context, string name, string value, string shown )
		{
			Cells.Add("<input type=\"hidden\" name=\"" + name + "\" value=\"" + WebUtility.HtmlEncode(value ?? "") + "\"/>" + shown);
		}

		/* A cell drawn by the page's own controls, between AddColumnStart and AddColumnEnd. */
		public void AddColumnStart( IGxContext context )
		{
			context.PushOutput();
		}

		public void AddColumnEnd( IGxContext context )
		{
			Cells.Add(context.PopOutput());
		}
	}

	public class GXWebGrid
	{
		IGxContext context;
		public List<GXWebColumn> Columns = new List<GXWebColumn>();
		public List<GXWebRow> Rows = new List<GXWebRow>();
		Dictionary<string, object> properties = new Dictionary<string, object>();

		public GXWebGrid( IGxContext context )
		{
			this.context = context;
		}

		public void Clear( )
		{
			Columns.Clear();
			Rows.Clear();
		}

		public void AddObjectProperty( string name, object value )
		{
			properties[name] = value;
		}

		public void AddColumnProperties( GXWebColumn column )
		{
			Columns.Add(column);
		}

		public void AddRow( GXWebRow row )
		{
			Rows.Add(row);
		}

		public void Draw( string id, string cls )
		{
			StringBuilder html = new StringBuilder("<table id=\"" + id + "\" class=\"" + cls + "\"><thead><tr>");
			foreach ( GXWebColumn column in Columns )
				html.Append("<th" + (column.Visible == 0 ? " style=\"display:none\"" : "") + ">" + WebUtility.HtmlEncode(column.Title) + "</th>");
			html.Append("</tr></thead><tbody>");
			foreach ( GXWebRow row in Rows )
			{
				html.Append("<tr>");
				for ( int i = 0; i < row.Cells.Count; i++ )
					html.Append("<td" + (i < Columns.Count && Columns[i].Visible == 0 ? " style=\"display:none\"" : "") + ">" + row.Cells[i] + "</td>");
				html.Append("</tr>");
			}
			context.WriteHtmlText(html.Append("</tbody></table>").ToString());
		}
	}
}

namespace GeneXus.Utils
{
	public class GxStringCollection : GxSimpleCollection<string>
	{
		public void Add( string item )
		{
			Add(item, 0);
		}
	}

	/* Dates are dd/mm/yyyy (format 2, as the panels use). */
	public class LocalUtil
	{
		static readonly CultureInfo invariant = CultureInfo.InvariantCulture;

		/// <summary>
		/// The picture only sets the width in this stub: the value is rounded to a whole number and
		/// padded on the left, whereas GeneXus applies the picture's digits, decimals and
		/// separators. For example, 1234.56 with the six-character picture "ZZZZZ9" gives "  1235".
		/// </summary>
		public string Format( decimal value, string picture )
		{
			return value.ToString("0", invariant).PadLeft(picture.Length);
		}

		/// <summary>
		/// Returns the value unchanged and ignores the picture, which GeneXus applies (for example
		/// "@!" for upper case).
		/// </summary>
		public string Format( string value, string picture )
		{
			return value ?? "";
		}

		public string Format( DateTime value, string picture )
		{
			if ( value == DateTime.MinValue )
				return "";
			return picture.Length > 10 ? value.ToString("dd/MM/yyyy HH:mm", invariant) : value.ToString("dd/MM/yyyy", invariant);
		}

		/// <summary>
		/// format is ignored in this stub, so the order is always day, month, year; in GeneXus
		/// format selects the order of the date's parts.
		/// </summary>
		public string DToC( DateTime value, int format, string separator )
		{
			return value == DateTime.MinValue ? "" : value.ToString("dd'" + separator + "'MM'" + separator + "'yyyy", invariant);
		}

		/// <summary>
		/// All digit counts, formats and separators are ignored in this stub, so the text is always
		/// dd/MM/yyyy HH:mm; GeneXus builds it from these arguments.
		/// </summary>
		public string TToC( DateTime value, int dateDigits, int timeDigits, int format, int timeFormat, string dateSeparator, string timeSeparator, string separator )
		{
			return value == DateTime.MinValue ? "" : value.ToString("dd/MM/yyyy HH:mm", invariant);
		}

		static bool TryDate( string s, out DateTime value )
		{
			return DateTime.TryParseExact((s ?? "").Trim(), new[] {"d/M/yyyy", "d/M/yy"}, invariant, DateTimeStyles.None, out value);
		}

		/* 1 for a valid date or an empty one, 0 otherwise. */
		public int VCDate( string s, int format )
		{
			DateTime value;
			return string.IsNullOrWhiteSpace(s) || TryDate(s, out value) ? 1 : 0;
		}

		/// <summary>
		/// format is ignored in this stub, and the text is always read day first, as d/M/yyyy or
		/// d/M/yy; GeneXus reads it in the order that format names.
		/// </summary>
		public DateTime CToD( string s, int format )
		{
			DateTime value;
			return TryDate(s, out value) ? value : DateTime.MinValue;
		}

		public DateTime CToT( string s )
		{
			DateTime value;
			return DateTime.TryParseExact((s ?? "").Trim(), new[] {"dd/MM/yyyy HH:mm", "dd/MM/yyyy HH:mm:ss", "dd/MM/yyyy"}, invariant, DateTimeStyles.None, out value) ? value : DateTime.MinValue;
		}

		public decimal CToN( string s, string decimalPoint, string thousands )
		{
			decimal value;
			return decimal.TryParse((s ?? "").Replace(thousands, "").Replace(decimalPoint, ".").Trim(), NumberStyles.Number, invariant, out value) ? value : 0;
		}
	}
}
