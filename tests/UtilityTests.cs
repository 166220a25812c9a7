/*
 * Checks procedures that return a value directly: the date input script, fixed-key encryption and
 * its inverse, the page title HTML, a configuration setting, and the permission check against the
 * session's list. Typed runs the date script outside a browser by piping it into Node.js with a
 * stub document, so that test needs node on the path.
 */
using System;
using System.Diagnostics;
using GeneXus.Application;
using GeneXus.Programs;
using Xunit;

namespace Tests
{
	public class UtilityTests : IDisposable
	{
		GxContext context = new GxContext();

		public void Dispose( )
		{
			context.CloseConnections();
		}

		/* Runs the script's code in Node.js on an input with that id, types the digits and gives what the input shows. */
		static string Typed( string script, string id, string typed )
		{
			string code = script.Replace("<script>", "").Replace("</script>", "");
			// The stub element keeps the last listener given to addEventListener in l.
			// getElementById returns the element only for the given id, so a script that looks up
			// any other id gets null.
			string dom = "var l;var e={value:'',setAttribute:function(){},addEventListener:function(n,f){l=f;}};"
				+ "var document={getElementById:function(i){return i==='" + id + "'?e:null;}};";
			var start = new ProcessStartInfo("node", "-") {RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false};
			using ( Process node = Process.Start(start) )
			{
				// The listener is called after value is set and with no event argument, so the
				// output is whatever the handler leaves in value.
				node.StandardInput.Write(dom + code + "e.value='" + typed + "';l();process.stdout.write(e.value);");
				// Closing stdin ends the program text, so node can run it; without this, ReadToEnd
				// would go on waiting.
				node.StandardInput.Close();
				string output = node.StandardOutput.ReadToEnd();
				node.WaitForExit();
				return output;
			}
		}

		[Fact]
		public void DateFormatScriptMakesTheInputTakeDdMmYyyy( )
		{
			string script = new prc_get_formt_fecha(context).executeUdp("vFECHA");
			Assert.StartsWith("<script>", script);
			Assert.Equal("10/12/2026", Typed(script, "vFECHA", "10122026"));
			// Non-digits are dropped: "1a01" leaves the digits 1, 0, 1, which come out as "10", a
			// slash, then "1".
			Assert.Equal("10/1", Typed(script, "vFECHA", "1a01"));
		}

		[Fact]
		public void FixedKeyEncryptionRoundTrips( )
		{
			string encrypted = new prc_seg_encripta_fija(context).executeUdp("jperez");
			Assert.NotEqual("jperez", encrypted);
			Assert.Equal("jperez", new prc_seg_desencripta_fija(context).executeUdp(encrypted));
			Assert.Equal("", new prc_seg_desencripta_fija(context).executeUdp(""));
			// Empty input and text that is not Base64 both decrypt to an empty string instead of
			// throwing.
			Assert.Equal("", new prc_seg_desencripta_fija(context).executeUdp("no es base 64!"));
			/* The key is the setting KEY_FIJA of tests/App.config, not one written in the code. */
			Assert.Equal("clave-fija-de-pruebas", new prc_seg_key_fija(context).executeUdp());
		}

		[Fact]
		public void TitleHasOnlyTheLinksGiven( )
		{
			// After the title and subtitle come seven label and link pairs, then the active item.
			// A pair with an empty link, such as Sin enlace, is left out.
			string html = new prc_seg_gettitulo(context).executeUdp("Tareas", "Lista de Tareas", "Tablero", "wbp_act_tareas02.aspx?1", "Sin enlace", "", "", "", "", "", "", "", "", "", "", "", "Lista");
			Assert.Contains("<h1>Tareas        <small>Lista de Tareas</small>", html);
			Assert.Contains("<li><a href=\"wbp_act_tareas02.aspx?1\">Tablero</a></li>", html);
			Assert.DoesNotContain("Sin enlace", html);
			Assert.Contains("<li class=\"active\">Lista</li>", html);
		}

		[Fact]
		public void SettingIsReadFromTheConfiguration( )
		{
			string value, error;
			new prseg_leer_webconfig(context).execute("GRP_SUPERVISOR", out value, out error);
			Assert.Equal("SUPERVISORES", value);
			Assert.Equal("N", error);
		}

		[Fact]
		public void ActionIsAllowedOnlyForAResourceInTheSession( )
		{
			Assert.False(new pract_accion_permitida(context).executeUdp("AC600000000"));
			context.GetSession().Set("SES_PROGRAMAS_PERM", "[{\"Recu_id\":\"AC100000000\"},{\"Recu_id\":\"AC600000000\"}]");
			Assert.True(new pract_accion_permitida(context).executeUdp("AC600000000"));
			// AC6000 is only a prefix of an allowed id, so the check must match the whole Recu_id.
			Assert.False(new pract_accion_permitida(context).executeUdp("AC6000"));
		}
	}
}
