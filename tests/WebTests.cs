/*
 * Drives the task list page end to end over HTTP: sign-in, redirection without permission, paging,
 * filters that are kept between visits, clearing, and viewing or editing a task in the W0096
 * component. One WebHost serves every class in the web collection. Each test gets a freshly reset
 * and seeded database and its own Browser, which keeps the sign-in across requests. A post names
 * an event such as E'INGRESAR'. followed by field and value pairs.
 */
using System;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
	/// <summary>
	/// ICollectionFixture makes xUnit create one WebHost for all classes in the collection and
	/// dispose of it after them. Classes in one collection do not run in parallel.
	/// </summary>
	[CollectionDefinition("web")]
	public class WebCollection : ICollectionFixture<WebHost>
	{
	}

	[Collection("web")]
	public class WebTests
	{
		/// <summary>
		/// The comma-separated parameters after ? are passed on unchanged, and the breadcrumb's
		/// Tablero link carries the same string.
		/// </summary>
		const string List = "wbp_act_tareas_grid_list.aspx?1,Tablero%20Uno,Mi%20tablero,1001,20261201,FF0000,DSP";
		WebHost host;
		Browser browser;

		public WebTests( WebHost host )
		{
			this.host = host;
			// Seed trace: generate_series(3, 14) adds 12 rows. Odd g gets the project code P plus
			// g, even g a blank one, g = 14 goes to 1002, and g days are added to the base
			// timestamp. Task 15 is INACTIVO. For 1001 this leaves 12 active tasks, 1 and 3 to 13,
			// which is the total the paging text reports.
			Db.Reset();
			/* Twelve more tasks: 1001 has registered tasks 1 and 3..13, 1002 task 2 and 14 */
			Db.Execute(@"INSERT INTO tarea SELECT 1, g, 'Tarea ' || g, CASE WHEN g % 2 = 0 THEN '' ELSE 'P' || g END, 'Proyecto ' || g,
				CASE WHEN g = 14 THEN '1002' ELSE '1001' END, timestamp '2026-11-01 08:00' + g * interval '1 day', 'ACTIVO' FROM generate_series(3, 14) g;
				INSERT INTO tarea VALUES (1, 15, 'Tarea borrada', '', '', '1001', '2026-11-30 08:00', 'INACTIVO')");
			browser = new Browser(host);
		}

		/// <summary>
		/// The login page is fetched first so the INGRESAR post goes against that form.
		/// </summary>
		void SignIn( string user, string password )
		{
			browser.Get("wbp_seg_login.aspx");
			browser.Post("E'INGRESAR'.", "vUSUA_USUARIO", user, "vUSUA_CLAVE", password);
		}

		string[] Ids( )
		{
			// Column 2 of each grid row holds the task id.
			return browser.Rows().Select(r => r[2]).ToArray();
		}

		[Fact]
		public void TheListShowsTheFirstPageOfTheBoardsTasks( )
		{
			SignIn("jperez", "secreto");
			// The count is taken after sign-in, so the single row added by opening the list is
			// measured against it.
			long audits = Db.Count("SELECT count(*) FROM auditoria_actividad");
			browser.Get(List);
			Assert.Contains("<li><a href=\"wbp_act_tareas02.aspx?1,Tablero%20Uno,Mi%20tablero,1001,20261201,FF0000,DSP\">Tablero</a></li>", browser.Page);
			Assert.Contains("<option value=\"1002\">Maria Lopez Diaz</option>", browser.Page);
			Assert.Contains("id=\"vFECHA\"", browser.Page);
			Assert.Contains("Mostrar blanco proyecto", browser.Page);
			var rows = browser.Rows();
			// Ten rows a page: task 1 comes first, then 13 down to 5. With 12 tasks there are two
			// pages, and the second holds 4 and 3. Columns 3 to 7 are the description, project
			// code, project, registering user and date.
			Assert.Equal(new[] {"1", "13", "12", "11", "10", "9", "8", "7", "6", "5"}, rows.Select(r => r[2]));
			Assert.Equal(new[] {"Tarea 13", "P13", "Proyecto 13", "1001", "14/11/2026 08:00"}, rows[1].Skip(3).Take(5));
			Assert.Equal("Página 1 de 2 | Total de registros 12", browser.Text("TEXTBLOCKPAGINADO"));
			Assert.All(rows, r => Assert.Contains("Visualizar", r[8]));
			Assert.All(rows, r => Assert.Contains("Editar", r[9]));
			browser.Post("E'PAGE SIGUIENTE'.");
			Assert.Equal(new[] {"4", "3"}, Ids());
			Assert.Equal(audits + 1, Db.CountEventually(audits + 1, "SELECT count(*) FROM auditoria_actividad WHERE aactusu = '1001' AND aactpgmnom = 'wbp_act_tareas_grid_List' AND aactdes = 'Se ha ingresado a la ventana Lista de Tareas'"));
		}

		[Fact]
		public void WithoutPermissionTheListSendsToNotAuthorized( )
		{
			browser.Get(List);
			// An anonymous visit and a signed-in user without the permission are both redirected.
			// The redirect carries the program title, which the target page repeats in its
			// message.
			Assert.Equal("/wpact_no_autorizado.aspx?Lista%20de%20Tareas", browser.Location);
			SignIn("mlopez", "clave2");
			browser.Get(List);
			Assert.Equal("/wpact_no_autorizado.aspx?Lista%20de%20Tareas", browser.Location);
			browser.Get(browser.Location);
			Assert.Equal("Usted no tiene autorización para ingresar al programa: Lista de Tareas", browser.Text("TXTMENSAJE"));
		}

		[Fact]
		public void SearchFiltersAndIsKeptForTheNextVisit( )
		{
			SignIn("jperez", "secreto");
			browser.Get(List);
			browser.Post("EREFRESH.", "vTARE_DESCRIPCION", "TAREA 1");
			// The description filter ignores case: TAREA 1 matches Tarea 10 to 13, while 14
			// belongs to 1002.
			Assert.Equal(new[] {"13", "12", "11", "10"}, Ids());
			browser.Post("EREFRESH.", "vMOSTRARBLANCOPROY", "1");
			// Showing blank projects keeps only even ids, whose project code the seed left blank.
			Assert.Equal(new[] {"12", "10"}, Ids());
			// With the description cleared and null sent for the checkbox, neither filter applies
			// any more, and only 1002's tasks remain.
			browser.Post("EREFRESH.", "vTARE_DESCRIPCION", "", "vMOSTRARBLANCOPROY", null, "vTARE_USUARIO_REG", "1002");
			Assert.Equal(new[] {"2", "14"}, Ids());
			browser.Post("EREFRESH.", "vFECHA", "02/12/2026");
			// The date filter keeps task 2 and drops 14, whose seeded date differs.
			Assert.Equal(new[] {"2"}, Ids());
			Assert.Equal("Página 1 de 1 | Total de registros 1", browser.Text("TEXTBLOCKPAGINADO"));
			// A plain GET with no fields posted still applies the last filters and shows the date,
			// so the filters are stored between visits.
			browser.Get(List);
			Assert.Equal(new[] {"2"}, Ids());
			Assert.Contains("value=\"02/12/2026\"", browser.Page);
			// An impossible date shows a validation message and the date filter is not applied,
			// which leaves both of 1002's tasks. The page is decoded before the accented message
			// is matched.
			browser.Post("EREFRESH.", "vFECHA", "31/02/2026");
			Assert.Contains("El valor de Fecha no es una fecha válida", WebUtility.HtmlDecode(browser.Page));
			Assert.Equal(new[] {"2", "14"}, Ids());
		}

		[Fact]
		public void ClearingEmptiesTheFiltersAndListsMine( )
		{
			SignIn("jperez", "secreto");
			browser.Get(List);
			browser.Post("EREFRESH.", "vTARE_DESCRIPCION", "segunda", "vTARE_USUARIO_REG", "1002");
			Assert.Equal(new[] {"2"}, Ids());
			// Clearing returns to the signed-in user's own tasks, so the full list of 12 on two
			// pages comes back and the description box is empty.
			browser.Post("E'LIMPIAR'.");
			Assert.Equal("1", Ids()[0]);
			Assert.Equal("Página 1 de 2 | Total de registros 12", browser.Text("TEXTBLOCKPAGINADO"));
			Assert.Contains("id=\"vTARE_DESCRIPCION\" name=\"vTARE_DESCRIPCION\" value=\"\"", browser.Page);
		}

		[Fact]
		public void PagingMovesWithinThePagesAndOtherEventsKeepThePage( )
		{
			SignIn("jperez", "secreto");
			browser.Get(List);
			// Going back from page 1 stays on page 1, and going on from the last page stays on
			// page 2, so paging stops at both ends.
			browser.Post("E'PAGE ANTERIOR'.");
			Assert.Equal("Página 1 de 2", browser.Text("TEXTPAGINADO"));
			Assert.Equal("1", Ids()[0]);
			browser.Post("E'PAGE ULTIMA'.");
			browser.Post("E'PAGE SIGUIENTE'.");
			Assert.Equal("Página 2 de 2 | Total de registros 12", browser.Text("TEXTBLOCKPAGINADO"));
			Assert.Equal(new[] {"4", "3"}, Ids());
			// A row event such as VISUALIZAR redraws the grid on the current page and does not
			// return it to page 1.
			browser.Post("E'VISUALIZAR'.", "GRID_ROW", "0001");
			Assert.Equal("Página 2 de 2", browser.Text("TEXTPAGINADO"));
			Assert.Equal(new[] {"4", "3"}, Ids());
			browser.Post("E'PAGE PRIMERA'.");
			Assert.Equal("Página 1 de 2", browser.Text("TEXTPAGINADO"));
			Assert.Equal("1", Ids()[0]);
			Assert.Contains("<script>(function(){var e=document.getElementById('vFECHA')", browser.Page);
			/* The date script's caption is kept from the form only as this server sent it */
			browser.Post("E'PAGE PRIMERA'.", "TEXT_HTML_Caption", "<em>texto</em>");
			Assert.DoesNotContain("<em>texto</em>", browser.Page);
		}

		[Fact]
		public void ViewingAndEditingLoadTheTaskComponent( )
		{
			SignIn("jperez", "secreto");
			browser.Get(List);
			browser.Post("EREFRESH.", "vTARE_USUARIO_REG", "1002");
			// Row 0001 here is task 2, which 1002 registered. Editing it as 1001 leaves W0096
			// empty, while viewing the same row loads trn_act_tareas and leaves the filtered list
			// as it was.
			browser.Post("E'EDITAR'.", "GRID_ROW", "0001");
			Assert.Equal("", browser.Fields()["W0096"]);
			browser.Post("E'VISUALIZAR'.", "GRID_ROW", "0001");
			Assert.Equal("trn_act_tareas", browser.Fields()["W0096"]);
			Assert.Equal(new[] {"2", "14"}, Ids());
		}

		[Fact]
		public void LoginPageSignsInAndRemembers( )
		{
			browser.Get("wbp_seg_login.aspx");
			// A missing password and a wrong one each produce only a message, with no sign-in.
			browser.Post("E'INGRESAR'.", "vUSUA_USUARIO", "jperez");
			Assert.Equal("Ingrese ambos datos para poder iniciar sesión", browser.Text("TXTMENSAJE"));
			browser.Post("E'INGRESAR'.", "vUSUA_USUARIO", "jperez", "vUSUA_CLAVE", "mala");
			Assert.Equal("Usuario o clave incorrectos", browser.Text("TXTMENSAJE"));
			browser.Post("E'INGRESAR'.", "vUSUA_USUARIO", "jperez", "vUSUA_CLAVE", "secreto", "vNOCERRARSESION", "1");
			Assert.Equal("Bienvenido(a), Juan Perez Gomez", browser.Text("TXTMENSAJE"));
			var cookies = browser.Cookies.GetCookies(new Uri("http://127.0.0.1:" + host.Port + "/"));
			// Each of the three cookies must be HttpOnly and expire 30 days from today; only the
			// date of the expiry is compared, not the time of day.
			Assert.All(new[] {"ID_CERRAR_SESION", "ID_USER", "ID_CLAVE"}, name => Assert.True(cookies[name] != null && cookies[name].Expires.Date == DateTime.Today.AddDays(30) && cookies[name].HttpOnly, name));
			browser.Get(List);
			// A null Location means the list opened with no redirect.
			Assert.Null(browser.Location);
			Assert.Equal(10, browser.Rows().Count);
		}
	
		[Fact]
		public void ViewingShowsTheTaskItsMembersAndLabels( )
		{
			SignIn("jperez", "secreto");
			browser.Get(List);
			browser.Post("E'VISUALIZAR'.", "GRID_ROW", "0001");
			// The match runs from the component's div to the end of the page, with Singleline
			// letting . cross line breaks, so the checks see only the component and what follows
			// it.
			string task = Regex.Match(browser.Page, "<div id=\"W0096TRN_ACT_TAREAS\".*", RegexOptions.Singleline).Value;
			Assert.Contains("value=\"Primera tarea\" class=\"Attribute\" readonly", task);
			Assert.Contains("value=\"Proyecto Uno\"", task);
			// Members appear as initials, with the full name as the title, in this order.
			Assert.Contains("<div class=\"css_act_miembro\" title=\"Juan Perez Gomez\">JP</div><div class=\"css_act_miembro\" title=\"Maria Lopez Diaz\">ML</div>", task);
			Assert.Contains(">Urgente", task);
			Assert.DoesNotContain("Viejo", task);
			// View mode shows the fields read-only and offers no CONFIRMAR action.
			Assert.DoesNotContain("CONFIRMAR", task);
		}

		[Fact]
		public void EditingSavesTheDescriptionMembersAndLabels( )
		{
			SignIn("jperez", "secreto");
			browser.Get(List);
			browser.Post("E'EDITAR'.", "GRID_ROW", "0001");
			// Edit mode preloads members and labels as comma-separated ids.
			Assert.Equal("1001,1002", browser.Fields()["W0096vMIEMBRO"]);
			Assert.Equal("1", browser.Fields()["W0096vETIQUETA"]);
			// The confirm event carries the W0096 prefix, like the component's fields. It keeps
			// 1001 as the only member and sets labels 1 and 3.
			browser.Post("EW0096'CONFIRMAR'.", "W0096vTARE_DESCRIPCION", "Primera tarea revisada", "W0096vMIEMBRO", "1001", "W0096vETIQUETA", "1,3");
			Assert.Equal("Primera tarea revisada", Db.Scalar("SELECT tare_descripcion FROM tarea WHERE tabl_id = 1 AND tare_id = 1"));
			Assert.Equal("1001", Db.Scalar("SELECT string_agg(tare_resp_usuario, ',') FROM tarea_responsable WHERE tabl_id = 1 AND tare_id = 1"));
			// Each label row is expected with its name, colour and state, trimmed and joined in id
			// order.
			Assert.Equal("1 Urgente FF0000 ACTIVO,3 Normal 0000FF ACTIVO", Db.Scalar("SELECT string_agg(tabl_eti_tar_id || ' ' || trim(tabl_eti_tar_nom) || ' ' || trim(tabl_eti_tar_col) || ' ' || trim(tabl_eti_tar_est), ',' ORDER BY tabl_eti_tar_id) FROM tarea_tabla_etiqueta WHERE tabl_id = 1 AND tare_id = 1"));
			Assert.DoesNotContain("CONFIRMAR", browser.Page);
			browser.Post("EREFRESH.");
			// After a refresh, column 3 of the first row shows the saved description.
			Assert.Equal("Primera tarea revisada", browser.Rows()[0][3]);
			browser.Post("E'VISUALIZAR'.", "GRID_ROW", "0001");
			string task = Regex.Match(browser.Page, "<div id=\"W0096TRN_ACT_TAREAS\".*", RegexOptions.Singleline).Value;
			Assert.Contains("title=\"Juan Perez Gomez\"", task);
			Assert.DoesNotContain("Maria Lopez Diaz", task);
			// The pattern allows trailing spaces after the label name.
			Assert.Matches(">Normal *</div>", task);
		}
	}
}
