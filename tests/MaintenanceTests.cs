/*
 * Runs maintenance procedures against the test database and checks the rows and files they leave:
 * the month after the last stored one, registered files not dated today, and session and activity
 * audit rows. xUnit builds a new instance for each test, so the constructor's Db.Reset gives every
 * test an empty database, and Dispose closes the connections of that test's GxContext. The values
 * set on the context's session supply the user, session and module the procedures record.
 */
using System;
using System.IO;
using GeneXus.Application;
using GeneXus.Programs;
using Xunit;

namespace Tests
{
	public class MaintenanceTests : IDisposable
	{
		GxContext context = new GxContext();

		public MaintenanceTests( )
		{
			Db.Reset();
		}

		public void Dispose( )
		{
			context.CloseConnections();
		}

		[Fact]
		public void TheMonthIsCreatedOnceAfterTheLastOne( )
		{
			// One month with id 7 exists. Two runs must add exactly one row, so the total is 2 and
			// the new month takes id 8 and order 8.
			Db.Execute("INSERT INTO tbgraf10 (mesid, mesdescc) VALUES (7, 'ENE 2020')");
			context.GetSession().Set("SES_CODIGO_USUARIO", "1001");
			new prc_crear_mes(context).execute();
			new prc_crear_mes(context).execute();
			DateTime today = DateTime.Today;
			// Indexed by Month - 1: in March, index 2 gives "MAR", a space and the year. The
			// period runs from day 1 to DaysInMonth, so a February in a leap year ends on the
			// 29th.
			string[] months = {"ENE", "FEB", "MAR", "ABR", "MAY", "JUN", "JUL", "AGO", "SEP", "OCT", "NOV", "DIC"};
			Assert.Equal(2, Db.Count("SELECT count(*) FROM tbgraf10"));
			Assert.Equal(1, Db.Count("SELECT count(*) FROM tbgraf10 WHERE mesid = 8 AND mesdescc = @p0 AND mesfchini = @p1 AND mesfchfin = @p2 AND mesord = 8 AND mesusureg = '1001'",
				months[today.Month - 1] + " " + today.Year, new DateTime(today.Year, today.Month, 1), new DateTime(today.Year, today.Month, DateTime.DaysInMonth(today.Year, today.Month))));
		}

		[Fact]
		public void FilesOfAnotherDayAreDeleted( )
		{
			// A fresh directory named by a Guid keeps these files apart from any others in the
			// temp folder.
			string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(dir);
			string[] files = {Path.Combine(dir, "a.txt"), Path.Combine(dir, "b.txt"), Path.Combine(dir, "c.txt"), Path.Combine(dir, "d.txt")};
			foreach ( string file in files )
				File.WriteAllText(file, "x");
			// A is two days old, B is today at 15:00, C is tomorrow, and D has today's day number
			// in January 2000 (January has 31 days, so every day number fits). Only B may remain,
			// so matching the day number alone is not enough for a file to stay.
			Db.Execute("INSERT INTO acmarc10 VALUES ('A', @p0, @p1), ('B', @p2, @p3), ('C', @p4, @p5), ('D', @p6, @p7)",
				files[0], DateTime.Today.AddDays(-2), files[1], DateTime.Today.AddHours(15), files[2], DateTime.Today.AddDays(1), files[3], new DateTime(2000, 1, DateTime.Today.Day, 10, 0, 0));
			new prc_seg_borrar_file(context).execute();
			Assert.Equal("B", Db.Scalar("SELECT string_agg(arcid, ',') FROM acmarc10"));
			Assert.False(File.Exists(files[0]) || File.Exists(files[2]) || File.Exists(files[3]));
			Assert.True(File.Exists(files[1]));
			Directory.Delete(dir, true);
		}

		[Fact]
		public void AuditTakesTheSessionAndItsArguments( )
		{
			string sessionId = Guid.NewGuid().ToString();
			var session = context.GetSession();
			session.Set("SES_SESI_ID", sessionId);
			session.Set("SES_CODIGO_USUARIO", "1002");
			session.Set("SES_USUA_USUARIO", "mlopez");
			session.Set("SES_CODIGO_MODULO", "AC000000000");
			// The first call runs directly and the second is submitted. Only the first passes
			// PARAM and Descripción, so that pair matches one row while the shared fields match
			// both.
			new prc_seg_guardar_auditoria(context).execute("wbp_prueba", "PARAM", "Descripción");
			new prc_seg_guardar_auditoria(context).executeSubmit("wbp_prueba", "OTRO", "Enviada");
			// The user code is set as the text "1002" but compared with the number 1002 in audidu,
			// and audfch must be the current date.
			Assert.Equal(2, Db.CountEventually(2, "SELECT count(*) FROM auditoria WHERE sesi_id = @p0 AND audidu = 1002 AND audusu = 'mlopez' AND audsiscod = 'AC000000000' AND audfch = current_date AND audpgm = 'wbp_prueba'", sessionId));
			Assert.Equal(1, Db.Count("SELECT count(*) FROM auditoria WHERE sesi_id = @p0 AND audpar = 'PARAM' AND auddes = 'Descripción'", sessionId));
		}

		[Fact]
		public void ActivityAuditWritesOneRowACall( )
		{
			new pract_guardar_auditoria(context).execute("1001", "Juan Perez Gomez", "wbp_act_tareas_grid_List", "Lista de Tareas", "Directo");
			new pract_guardar_auditoria(context).executeSubmit("1001", "Juan Perez Gomez", "wbp_act_tareas_grid_List", "Lista de Tareas", "Enviado");
			// Requiring aactfch within the last minute shows the row is stamped with the time of
			// the call. Only the submitted call passed Enviado, so exactly one row has it in
			// aactdes.
			Assert.Equal(2, Db.CountEventually(2, "SELECT count(*) FROM auditoria_actividad WHERE aactusu = '1001' AND aactusunom = 'Juan Perez Gomez' AND aactpgmnom = 'wbp_act_tareas_grid_List' AND aactpgmdes = 'Lista de Tareas' AND aactfch > now() - interval '1 minute'"));
			Assert.Equal(1, Db.Count("SELECT count(*) FROM auditoria_actividad WHERE aactdes = 'Enviado'"));
		}
	}
}
