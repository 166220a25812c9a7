/*
 * Tests the board procedures against the test database, which is reset before each test, through
 * one GxContext with no HTTP request, so session, cookies and messages live in the context itself.
 * SignIn logs in jperez (user 1001) without the remember flag. The lost-session tests compare a
 * context that never logged in with one that logged in with the flag and whose session user was
 * then cleared. Dispose closes the context's connections after each test.
 */
using System;
using System.Linq;
using GeneXus.Application;
using GeneXus.Programs;
using GeneXus.Utils;
using Xunit;

namespace Tests
{
	public class BoardTests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so every test starts with an empty session,
		/// no cookies and no messages.
		/// </summary>
		GxContext context = new GxContext();

		public BoardTests( )
		{
			Db.Reset();
		}

		public void Dispose( )
		{
			context.CloseConnections();
		}

		void SignIn( )
		{
			string message;
			// Remember flag 0: LoginTests shows that no ID_USER cookie is set then. The message is
			// not checked.
			LoginTests.Login(context, "jperez", "secreto", 0, out message);
		}

		[Fact]
		public void TaskLabelsAreTheActiveOnes( )
		{
			SignIn();
			// The fixture's tarea_tabla_etiqueta rows for (1, 1) hold label 1, ACTIVO, and label
			// 2, INACTIVO, so only label 1 is expected.
			var labels = new prc_act_cargar_tarea_etiquetas(context).executeUdp(1, 1);
			Assert.Equal(1, labels.Count);
			Assert.Equal(1, labels.Item(1).gxTpr_Tabl_etiqueta_id);
			// The fixture colour FF0000 comes out with a leading '#'.
			Assert.StartsWith("<div class=\"css_act_etiqueta\" style=\"background-color: #FF0000", labels.Item(1).gxTpr_Tabl_etiqueta_html);
			Assert.Contains(">Urgente", labels.Item(1).gxTpr_Tabl_etiqueta_html);
		}

		[Fact]
		public void TaskMembersAreThoseActiveOnTheBoard( )
		{
			SignIn();
			// tarea_responsable for (1, 1) names 1001 to 1004. 1003 is INACTIVO in usuario and
			// 1004 is INACTIVO in board 1's tablero_permiso, so only 1001 and 1002 are expected.
			var members = new prc_act_cargar_tarea_usuarios(context).executeUdp(1, 1);
			Assert.Equal(new[] {"1001", "1002"}, members.Select(m => m.gxTpr_Usuario));
			Assert.Equal("Maria Lopez Diaz", members.Item(2).gxTpr_Usuario_nombre);
			// The full name and the initials ML come from 1002's tablero_permiso row.
			Assert.Equal("<div class=\"css_act_miembro\" title=\"Maria Lopez Diaz\">ML</div>", members.Item(2).gxTpr_Usuario_html);
		}

		[Fact]
		public void LostSessionWithoutCookiesGivesNothingAndTheMessage( )
		{
			// There is no SignIn and no cookie, so both calls give empty lists and each adds the
			// same message: two messages in all.
			var members = new prc_act_cargar_tarea_usuarios(context).executeUdp(1, 1);
			var labels = new prc_act_cargar_tarea_etiquetas(context).executeUdp(1, 1);
			Assert.Equal(0, members.Count + labels.Count);
			Assert.Equal(new[] {"Se perdió la sesión del usuario, por favor vuelva a conectarse [[danger]]", "Se perdió la sesión del usuario, por favor vuelva a conectarse [[danger]]"}, context.GX_msglist);
		}

		[Fact]
		public void LostSessionWithCookiesSignsInAgain( )
		{
			string message;
			// Flag 1 stores the cookies in the context. Clearing SES_CODIGO_USUARIO before each
			// call makes each procedure meet a lost session.
			LoginTests.Login(context, "jperez", "secreto", 1, out message);
			context.GetSession().Set("SES_CODIGO_USUARIO", "");
			Assert.Equal(2, new prc_act_cargar_tarea_usuarios(context).executeUdp(1, 1).Count);
			context.GetSession().Set("SES_CODIGO_USUARIO", "");
			Assert.Equal(1, new prc_act_cargar_tarea_etiquetas(context).executeUdp(1, 1).Count);
			// The user is 1001 again and no message was added, so both procedures signed in again
			// from the cookies.
			Assert.Equal("1001", context.GetSession().Get("SES_CODIGO_USUARIO"));
			Assert.Empty(context.GX_msglist);
		}

		[Fact]
		public void BoardLabelsAreTheActiveOnes( )
		{
			// Board 1's tablero_etiqueta rows are 1 Urgente, 2 Viejo INACTIVO and 3 Normal. Item 2
			// is therefore label 3, with colour 0000FF.
			var labels = new prc_act_cargar_etiqueta_tarea(context).executeUdp(1);
			Assert.Equal(new long[] {1, 3}, labels.Select(l => l.gxTpr_Tabl_etiqueta_id));
			Assert.Equal("<div class=\"css_act_etiqueta\" style=\"background-color: #0000FF;\">Normal</div>", labels.Item(2).gxTpr_Tabl_etiqueta_html);
		}

		[Fact]
		public void BoardMembersComeFromTheBoardUnlessTheSessionHoldsThem( )
		{
			var members = new prc_act_usuarios_tablero(context).executeUdp(1);
			Assert.Equal(new[] {"1001", "1002"}, members.Select(m => m.gxTpr_Usuario));
			Assert.Equal("<div class=\"css_act_miembro\" title=\"Juan Perez Gomez\">JP</div>", members.Item(1).gxTpr_Usuario_html);
			// A JSON list under this key replaces the board's members. Only 1004 comes back,
			// though board 1 lists that user as INACTIVO.
			context.GetSession().Set("ses_sdt_act_usuario_xsel", "[{\"Usuario\":\"1004\",\"Usuario_nombre\":\"Ana Flores Rios\"}]");
			members = new prc_act_usuarios_tablero(context).executeUdp(1);
			Assert.Equal("Ana Flores Rios", members.Single().gxTpr_Usuario_nombre);
		}

		[Fact]
		public void AllowedUsersAreMeAndMyCollaboratorsThenTheOwner( )
		{
			SignIn();
			// The expected order is 1001 (signed in), then 1002 and 1003 from 1001's organigrama
			// rows, then 1001 again as owner of board 1. 1003 is kept although it is INACTIVO in
			// usuario.
			var users = new dtp_act_cargar_usuarios(context).executeUdp(1);
			Assert.Equal(new[] {"1001", "1002", "1003", "1001"}, users.Select(u => u.gxTpr_Usuario));
			Assert.Equal("Juan Perez Gomez", users.Item(4).gxTpr_Usuario_nombre);
			Assert.Equal("[\"1002\",\"1003\"]", context.GetSession().Get("SES_colab_OrgCUseCod"));
		}

		[Fact]
		public void TheOwnerIsLeftOutWhenNotMineAndOnlyPermittedCollaboratorsCount( )
		{
			SignIn();
			// Board 2 belongs to 1004, and only 1002 has a tablero_permiso row on it, so 1001,
			// 1003 and the owner are all absent.
			var users = new dtp_act_cargar_usuarios(context).executeUdp(2);
			Assert.Equal(new[] {"1002"}, users.Select(u => u.gxTpr_Usuario));
		}
	}
}
