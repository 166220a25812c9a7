/*
 * Tests the login procedures against the reset database through a GxContext with no HTTP request,
 * so the session and cookies checked are the context's own. Login, which BoardTests also uses,
 * runs prc_act_login with user, password and remember flag and returns its error code; 0 is
 * success here. The tests cover the refusals and their messages, what a right login puts in the
 * session, the tables and the cookies, and signing in again from cookies through
 * prc_act_logueo_desde_cookis.
 */
using System;
using System.IO;
using GeneXus.Application;
using GeneXus.Programs;
using Xunit;

namespace Tests
{
	public class LoginTests : IDisposable
	{
		GxContext context = new GxContext();

		public LoginTests( )
		{
			Db.Reset();
		}

		public void Dispose( )
		{
			context.CloseConnections();
		}

		internal static int Login( GxContext context, string user, string password, short noCerrarSesion, out string message )
		{
			int codError;
			// execute takes its inputs by ref, so the parameter copies are passed and the caller's
			// strings stay as they were.
			new prc_act_login(context).execute(ref user, ref password, ref noCerrarSesion, out codError, out message);
			return codError;
		}

		[Fact]
		public void EmptyUserOrPasswordIsRefused( )
		{
			string message;
			Assert.Equal(1, Login(context, "jperez", "", 0, out message));
			Assert.Equal("Ingrese ambos datos para poder iniciar sesión", message);
		}

		[Theory]
		[InlineData("jperez", "otra", "Usuario o clave incorrectos")]
		[InlineData("nadie", "secreto", "Usuario o clave incorrectos")]
		[InlineData("rruiz", "clave3", "El usuario se encuentra inactivo")]
		public void WrongPasswordUnknownOrInactiveUserIsRefused( string user, string password, string expected )
		{
			string message;
			// Only the message is pinned, not the nonzero code. In every case no session user and
			// no ID_USER cookie may remain.
			Assert.NotEqual(0, Login(context, user, password, 1, out message));
			Assert.Equal(expected, message);
			Assert.Equal("", context.GetSession().Get("SES_CODIGO_USUARIO"));
			Assert.False(context.Cookies.ContainsKey("ID_USER"));
		}

		[Fact]
		public void RightLoginFillsTheSessionAndTidiesUp( )
		{
			// Both files exist on disk. A1 points at the one dated yesterday and A2 at the one
			// dated today.
			string oldFile = Path.GetTempFileName(), todayFile = Path.GetTempFileName();
			Db.Execute("INSERT INTO acmarc10 VALUES ('A1', @p0, @p1), ('A2', @p2, @p3)", oldFile, DateTime.Today.AddDays(-1), todayFile, DateTime.Today);
			string message, sessionId = Guid.NewGuid().ToString();
			// A session id set beforehand must reappear in the audit row, which ties that row to
			// this login.
			context.GetSession().Set("SES_SESI_ID", sessionId);
			Assert.Equal(0, Login(context, "jperez", "secreto", 1, out message));
			var session = context.GetSession();
			Assert.Equal("1001", session.Get("SES_CODIGO_USUARIO"));
			Assert.Equal("Juan Perez Gomez", session.Get("SES_NOMBRE_USUARIO"));
			Assert.Equal("jperez@empresa.pe", session.Get("SES_EMAIL_USUARIO"));
			// The fixture inserts AC600000000 before AC100000000, yet the JSON lists them in
			// ascending order.
			Assert.Equal("[{\"Recu_id\":\"AC100000000\"},{\"Recu_id\":\"AC600000000\"}]", session.Get("SES_PROGRAMAS_PERM"));
			Assert.Equal("ADM", session.Get("SES_USUA_PERFILES"));
			Assert.Equal("AC000000000", session.Get("SES_CODIGO_MODULO"));
			// tbgraf10 starts empty after Reset, so the login must leave exactly one row whose
			// period spans today.
			Assert.Equal(1, Db.Count("SELECT count(*) FROM tbgraf10 WHERE mesfchini <= current_date AND mesfchfin >= current_date"));
			// Yesterday's row and its file are gone, while today's row and file remain.
			Assert.Equal("A2", Db.Scalar("SELECT string_agg(arcid, ',') FROM acmarc10"));
			Assert.False(File.Exists(oldFile));
			Assert.True(File.Exists(todayFile));
			// The audit row is written later, by a submitted procedure on another thread, so the
			// test waits for it with CountEventually.
			Assert.Equal(1, Db.CountEventually(1, "SELECT count(*) FROM auditoria WHERE audpgm = 'prc_act_login' AND audpar = 'LOGIN' AND auddes = 'Ha iniciado sesión' AND audidu = 1001 AND sesi_id = @p0", sessionId));
			var user = context.Cookies["ID_USER"];
			// The cookies hold encrypted values. prc_seg_desencripta_fija reads back the user, the
			// password and the flag, which is trimmed to "1".
			Assert.Equal("jperez", new prc_seg_desencripta_fija(context).executeUdp(user.Value));
			Assert.Equal("secreto", new prc_seg_desencripta_fija(context).executeUdp(context.GetCookie("ID_CLAVE")));
			Assert.Equal("1", new prc_seg_desencripta_fija(context).executeUdp(context.GetCookie("ID_CERRAR_SESION")).Trim());
			// Today plus 30 days exactly, with no time of day.
			Assert.Equal(DateTime.Today.AddDays(30), user.Expires);
			File.Delete(todayFile);
		}

		[Fact]
		public void LoginWithoutRememberSetsNoCookies( )
		{
			string message;
			Assert.Equal(0, Login(context, "jperez", "secreto", 0, out message));
			Assert.False(context.Cookies.ContainsKey("ID_USER"));
		}

		[Fact]
		public void CookiesSignTheUserInAgain( )
		{
			string message;
			Login(context, "jperez", "secreto", 1, out message);
			// A second context with an empty session stands for a new visit. It gets the three
			// cookies with no expiry, as a browser would send them.
			var other = new GxContext();
			foreach ( string name in new[] {"ID_CERRAR_SESION", "ID_USER", "ID_CLAVE"} )
				other.SetCookie(name, context.GetCookie(name), "/", DateTime.MinValue, "", 0);
			int codError;
			new prc_act_logueo_desde_cookis(other).execute(out codError, out message);
			Assert.Equal(0, codError);
			Assert.Equal("1001", other.GetSession().Get("SES_CODIGO_USUARIO"));
			other.CloseConnections();
		}

		[Fact]
		public void WithoutCookiesThereIsNoRelogin( )
		{
			int codError;
			string message;
			new prc_act_logueo_desde_cookis(context).execute(out codError, out message);
			// With no cookies the code is 1, and the session stays without a user.
			Assert.Equal(1, codError);
			Assert.Equal("", context.GetSession().Get("SES_CODIGO_USUARIO"));
		}
	}
}
