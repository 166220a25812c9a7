/*
 * Opens a new Npgsql connection for every call, using the appSetting
 * Connection-Default-ConnectionString, so calls share no connection or transaction. Reset empties
 * the tables and inserts the fixture rows: four users (1003 INACTIVO), two boards with their
 * permissions and labels, two tasks, and the links from task (1, 1) to its responsibles and
 * labels. Scalar runs any SQL; Execute and Count are built on it, and CountEventually polls Count.
 */
using System;
using System.Configuration;
using System.Threading;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/* The test database: the fixture rows of every test, and queries on what the programs wrote. */
	public static class Db
	{
		static string ConnectionString
		{
			get { return ConfigurationManager.AppSettings["Connection-Default-ConnectionString"]; }
		}

		public static void Reset( )
		{
			// CASCADE also empties tables that reference these. The INSERTs give no column lists,
			// so they rely on each table's column order.
			Execute(@"TRUNCATE usuario, usuario_recurso, organigrama, tablero, tablero_permiso, tablero_etiqueta, tarea, tarea_responsable,
				tarea_tabla_etiqueta, tbgraf10, acmarc10, auditoria, auditoria_actividad CASCADE;
			INSERT INTO usuario VALUES
				('1001', 'jperez', 'secreto', 'Juan', 'Perez', 'Gomez', 'jperez@empresa.pe', 'ADM', 'ACTIVO'),
				('1002', 'mlopez', 'clave2', 'Maria', 'Lopez', 'Diaz', 'mlopez@empresa.pe', '', 'ACTIVO'),
				('1003', 'rruiz', 'clave3', 'Rosa', 'Ruiz', 'Vega', 'rruiz@empresa.pe', '', 'INACTIVO'),
				('1004', 'aflores', 'clave4', 'Ana', 'Flores', 'Rios', 'aflores@empresa.pe', '', 'ACTIVO');
			INSERT INTO usuario_recurso VALUES ('1001', 'AC600000000'), ('1001', 'AC100000000'), ('1002', 'AC100000000');
			INSERT INTO organigrama VALUES ('1001', '1002'), ('1001', '1003');
			INSERT INTO tablero VALUES (1, 'Tablero Uno', '1001'), (2, 'Tablero Dos', '1004');
			INSERT INTO tablero_permiso VALUES (1, '1001', 'Juan Perez Gomez', 'JP', 'ACTIVO'), (1, '1002', 'Maria Lopez Diaz', 'ML', 'ACTIVO'),
				(1, '1003', 'Rosa Ruiz Vega', 'RR', 'ACTIVO'), (1, '1004', 'Ana Flores Rios', 'AF', 'INACTIVO'), (2, '1002', 'Maria Lopez Diaz', 'ML', 'ACTIVO');
			INSERT INTO tablero_etiqueta VALUES (1, 1, 'Urgente', 'FF0000', 'ACTIVO'), (1, 2, 'Viejo', '00FF00', 'INACTIVO'), (1, 3, 'Normal', '0000FF', 'ACTIVO');
			INSERT INTO tarea VALUES (1, 1, 'Primera tarea', 'P01', 'Proyecto Uno', '1001', '2026-12-01 10:00', 'ACTIVO'),
				(1, 2, 'Segunda tarea', '', '', '1002', '2026-12-02 11:00', 'ACTIVO');
			INSERT INTO tarea_responsable VALUES (1, 1, '1001'), (1, 1, '1002'), (1, 1, '1003'), (1, 1, '1004');
			INSERT INTO tarea_tabla_etiqueta VALUES (1, 1, 1, 'Urgente', 'FF0000', 'ACTIVO'), (1, 1, 2, 'Viejo', '00FF00', 'INACTIVO');");
		}

		public static void Execute( string sql, params object[] args )
		{
			// The result is discarded. Npgsql runs every statement of a text with several
			// statements, such as Reset's.
			Scalar(sql, args);
		}

		/* Runs sql with the arguments as @p0, @p1, ... and gives the first column of its first row. */
		public static object Scalar( string sql, params object[] args )
		{
			using ( var connection = new NpgsqlConnection(ConnectionString) )
			{
				connection.Open();
				using ( var command = new NpgsqlCommand(sql, connection) )
				{
					for ( int i = 0; i < args.Length; i++ )
						command.Parameters.AddWithValue("p" + i, args[i]);
					// Gives null when there is no row and DBNull when the first column is null.
					return command.ExecuteScalar();
				}
			}
		}

		public static long Count( string sql, params object[] args )
		{
			// Convert gives 0 for a null result but throws on DBNull.
			return Convert.ToInt64(Scalar(sql, args));
		}

		/* A row that a submitted procedure writes later: waits for it a few seconds. */
		public static long CountEventually( long expected, string sql, params object[] args )
		{
			// Checks once, then up to 100 more times 100 ms apart. It returns the last count even
			// when that never matched, so the caller's assertion shows the real number.
			long count = Count(sql, args);
			for ( int i = 0; i < 100 && count != expected; i++ )
			{
				Thread.Sleep(100);
				count = Count(sql, args);
			}
			return count;
		}
	}
}
