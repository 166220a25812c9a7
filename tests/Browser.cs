/*
 * WebHost copies the repository's web/bin into a new temporary folder, along with a web.config
 * pointed at database intranet_test. It starts host.exe under mono on a free loopback port and
 * waits until the port accepts connections. Dispose kills the host and deletes the folder. Browser
 * keeps one HttpClient with a cookie container and without redirects. Get and Post store the
 * response body in Page, and Fields, Rows and Text read Page with regular expressions that depend
 * on the exact markup the pages write.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Tests
{
	/* The web root (web/bin and a web.config on the test database) served by the host on a free port of 127.0.0.1. */
	public class WebHost : IDisposable
	{
		Process host;
		public string Root;
		public int Port;

		public WebHost( )
		{
			// The folder four levels above the test's output folder is taken as the repository
			// root.
			string repo = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", ".."));
			Root = Path.Combine(Path.GetTempPath(), "web-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(Root, "bin"));
			foreach ( string file in Directory.GetFiles(Path.Combine(repo, "web", "bin")) )
				File.Copy(file, Path.Combine(Root, "bin", Path.GetFileName(file)));
			string config = File.ReadAllText(Path.Combine(repo, "web", "web.config"));
			// Each Database= value, up to the next ';' or quote, is replaced, so the host writes
			// only to intranet_test.
			config = Regex.Replace(config, "Database=[^;\"]*", "Database=intranet_test");
			File.WriteAllText(Path.Combine(Root, "web.config"), config);
			// Port 0 lets the system choose a free port. The listener is stopped so that the host
			// can bind that port.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			Port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			host = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(Root, "bin", "host.exe") + "\" \"" + Root + "\" " + Port) {UseShellExecute = false});
			// Tries up to 100 times, 100 ms apart, about ten seconds in all. If the host never
			// listens, the constructor still returns, and the first request fails.
			for ( int i = 0; i < 100; i++ )
			{
				try
				{
					using ( TcpClient client = new TcpClient("127.0.0.1", Port) )
						return;
				}
				catch ( SocketException )
				{
					Thread.Sleep(100);
				}
			}
		}

		public void Dispose( )
		{
			host.Kill();
			host.WaitForExit();
			Directory.Delete(Root, true);
		}
	}

	/* Gets pages and posts their form back as a browser does: its fields, the chosen option, the checked boxes and the event. */
	public class Browser
	{
		HttpClient client;
		public CookieContainer Cookies = new CookieContainer();
		public string Page = "";
		public string Location;
		Uri address;
		Uri baseUri;

		public Browser( WebHost host )
		{
			baseUri = new Uri("http://127.0.0.1:" + host.Port + "/");
			// Redirects are not followed, so a test sees the 302 and its Location. Cookies that
			// the host sets go into Cookies and are sent back on later requests.
			client = new HttpClient(new HttpClientHandler {CookieContainer = Cookies, AllowAutoRedirect = false});
		}

		void Read( HttpResponseMessage response )
		{
			Location = response.Headers.Location == null ? null : response.Headers.Location.ToString();
			Page = response.Content.ReadAsStringAsync().Result;
			// Only 200 and 302 pass. Any other status fails the test, with the page body as the
			// message.
			Assert.True(response.StatusCode == HttpStatusCode.OK || response.StatusCode == HttpStatusCode.Found, response.StatusCode + ": " + Page);
		}

		public string Get( string url )
		{
			address = new Uri(baseUri, url);
			Read(client.GetAsync(address).Result);
			return Page;
		}

		public Dictionary<string, string> Fields( )
		{
			var fields = new Dictionary<string, string>();
			// A tag matches only with type before name and name before value. A later field with
			// the same name overwrites an earlier one.
			foreach ( Match m in Regex.Matches(Page, "<input type=\"(?:hidden|text|password)\"[^>]*?name=\"([^\"]*)\"[^>]*?value=\"([^\"]*)\"") )
				fields[WebUtility.HtmlDecode(m.Groups[1].Value)] = WebUtility.HtmlDecode(m.Groups[2].Value);
			// Checked boxes that share a name are joined with commas: boxes named X with values 1
			// and 2 give "1,2". Their values are appended to any hidden or text field of the same
			// name.
			foreach ( Match m in Regex.Matches(Page, "<input type=\"checkbox\"[^>]*?name=\"([^\"]*)\"[^>]*?value=\"([^\"]*)\"[^>]*? checked") )
				fields[m.Groups[1].Value] = (fields.ContainsKey(m.Groups[1].Value) ? fields[m.Groups[1].Value] + "," : "") + WebUtility.HtmlDecode(m.Groups[2].Value);
			// A select with no selected option posts "". Without Singleline, a select that spans
			// several lines is not matched.
			foreach ( Match m in Regex.Matches(Page, "<select id=\"[^\"]*\" name=\"([^\"]*)\"[^>]*>(.*?)</select>") )
			{
				Match selected = Regex.Match(m.Groups[2].Value, "<option value=\"([^\"]*)\" selected");
				fields[m.Groups[1].Value] = selected.Success ? WebUtility.HtmlDecode(selected.Groups[1].Value) : "";
			}
			return fields;
		}

		/* Posts the form with the event; a value of null drops that field, as an unchecked box. */
		public string Post( string eventName, params string[] changes )
		{
			var fields = Fields();
			fields["_EventName"] = eventName;
			// changes holds names and values in turn: Post("E", "a", "b", "c", null) sets a to b
			// and drops c.
			for ( int i = 0; i < changes.Length; i += 2 )
			{
				if ( changes[i + 1] == null )
					fields.Remove(changes[i]);
				else
					fields[changes[i]] = changes[i + 1];
			}
			// The form's action is resolved against the address last fetched, so Get must have run
			// before the first Post.
			string action = WebUtility.HtmlDecode(Regex.Match(Page, "<form [^>]*action=\"([^\"]*)\"").Groups[1].Value);
			address = new Uri(address, action);
			Read(client.PostAsync(address, new FormUrlEncodedContent(fields)).Result);
			return Page;
		}

		/* The cells of the grid's rows, without their hidden fields. */
		public List<string[]> Rows( )
		{
			// The greedy group with Singleline takes everything from the first tbody after the
			// GRID table up to the last </tbody> on the page.
			string body = Regex.Match(Page, "<table id=\"GRID\".*?<tbody>(.*)</tbody>", RegexOptions.Singleline).Groups[1].Value;
			// Each match runs from a row whose first cell is hidden to the end of the nested table
			// that closes it, all on one line. Inputs are removed, the text is split at each cell
			// boundary and the remaining tags are stripped, so each row becomes the decoded text
			// of its cells.
			return Regex.Matches(body, "<tr><td style=\"display:none\">(.*?)</td></tr></table></td></tr>").Cast<Match>()
				.Select(row => Regex.Split(Regex.Replace(row.Value, "<input[^>]*>", ""), "</td><td[^>]*>").Select(c => WebUtility.HtmlDecode(Regex.Replace(c, "<[^>]*>", ""))).ToArray()).ToList();
		}

		public string Text( string id )
		{
			// Takes the first span with that id, up to its first </span>, and decodes it. A
			// missing span gives "".
			return WebUtility.HtmlDecode(Regex.Match(Page, "<span id=\"" + id + "\"[^>]*>(.*?)</span>").Groups[1].Value);
		}
	}
}
