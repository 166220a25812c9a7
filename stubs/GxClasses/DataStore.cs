// Stand-in for the GeneXus .NET runtime (GxClasses): data stores and cursors over PostgreSQL (Npgsql), written from the
// generated data-store helpers of this repository.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using GeneXus.Application;
using GeneXus.Cache;
using Npgsql;

namespace GeneXus.Cache
{
	public class GxSmartCacheProvider
	{
		/// <summary>
		/// The empty body marks nothing in this stub, whereas GeneXus's smart cache records the
		/// table as changed so that cached query results that read it are refreshed.
		/// </summary>
		public void SetUpdated( string table )
		{
		}
	}
}

namespace GeneXus.Data
{
	public interface IGxDataStore
	{
		GxSmartCacheProvider SmartCacheProvider { get; }
	}

	/* One connection a context and data store, in a transaction from the first statement until Commit or Close. */
	public class GxDataStore : IGxDataStore
	{
		string name;
		NpgsqlConnection connection;
		NpgsqlTransaction transaction;
		GxSmartCacheProvider cache = new GxSmartCacheProvider();

		public GxDataStore( string name )
		{
			this.name = name;
		}

		public GxSmartCacheProvider SmartCacheProvider
		{
			get { return cache; }
		}

		public NpgsqlConnection Connection
		{
			get
			{
				if ( connection == null )
				{
					string connectionString = ConfigurationManager.AppSettings["Connection-" + name + "-ConnectionString"];
					if ( string.IsNullOrEmpty(connectionString) )
						throw new InvalidOperationException("No connection string for data store " + name);
					connection = new NpgsqlConnection(connectionString);
					connection.Open();
				}
				if ( transaction == null )
					transaction = connection.BeginTransaction();
				return connection;
			}
		}

		public NpgsqlTransaction Transaction
		{
			get { return transaction; }
		}

		public void Commit( )
		{
			if ( transaction != null )
				transaction.Commit();
			transaction = null;
		}

		public void Close( )
		{
			if ( transaction != null )
				transaction.Rollback();
			transaction = null;
			if ( connection != null )
				connection.Close();
			connection = null;
		}
	}
}

namespace GeneXus.Data.NTier
{
	using GeneXus.Data;

	[Flags]
	public enum GxErrorMask
	{
		GX_NOMASK = 0,
		GX_MASKLOOPLOCK = 1,
	}

	public enum GxCacheFrequency
	{
		OFF = 0,
	}

	public class CursorParameterTypes
	{
	}

	public class CursorParameterType : CursorParameterTypes
	{
		/// <summary>
		/// Every argument is dropped in this stub, while GeneXus keeps the parameter's type,
		/// length, decimals and nullability to describe the bound parameter.
		/// </summary>
		public CursorParameterType( int index, SqlDbType type, int length, int decimals, int flags, bool nullable )
		{
		}
	}

	public class CursorDef
	{
		public string Name;
		public string Stmt;
		/* The parameter names of the definition, without @ or :; null where the statement alone names them. */
		public string[] ParameterNames;

		/// <summary>
		/// blockSize, cacheFrequency, hold, hasNested, forFirst and parent are ignored in this
		/// stub; GeneXus uses blockSize to size its fetches and cacheFrequency for query caching.
		/// </summary>
		public CursorDef( string name, string stmt, bool hasNested, GxErrorMask errMask, bool forFirst, IDataStoreHelper parent, object[] parmDefs, int blockSize, GxCacheFrequency cacheFrequency, bool hold, bool forFirstOnly ) : this(name, stmt, errMask, parmDefs)
		{
		}

		/// <summary>
		/// This overload keeps only the name and statement here, so ParameterNames stays null and
		/// execute takes the parameter names from the statement text; GeneXus keeps the parameter
		/// types, flags and parent helper on the definition.
		/// </summary>
		public CursorDef( string name, string stmt, bool hasNested, GxErrorMask errMask, bool forFirst, IDataStoreHelper parent, CursorParameterTypes[] parmTypes )
		{
			Name = name;
			Stmt = stmt;
		}

		public CursorDef( string name, string stmt, GxErrorMask errMask, object[] parmDefs )
		{
			Name = name;
			Stmt = stmt;
			if ( parmDefs != null && parmDefs.Length > 0 )
				ParameterNames = parmDefs.Select(p => ((string)((object[])p)[0]).TrimStart('@', ':')).ToArray();
		}

		public CursorDef( string name, string stmt, GxErrorMask errMask, object[] parmDefs, int flags ) : this(name, stmt, errMask, parmDefs)
		{
		}
	}

	public interface ICursor
	{
		CursorDef Definition { get; }
	}

	public abstract class Cursor : ICursor
	{
		protected Cursor( CursorDef def )
		{
			Definition = def;
		}

		public CursorDef Definition { get; private set; }
	}

	public class ForEachCursor : Cursor
	{
		public ForEachCursor( CursorDef def ) : base(def)
		{
		}
	}

	public class UpdateCursor : Cursor
	{
		public UpdateCursor( CursorDef def ) : base(def)
		{
		}
	}

	/* A stored procedure, called with named in/out parameters. */
	public class CallCursor : Cursor
	{
		public CallCursor( CursorDef def ) : base(def)
		{
		}
	}

	public interface IFieldGetter
	{
		string getVarchar( int i );
		string getLongVarchar( int i );
		string getString( int i, int length );
		long getLong( int i );
		int getInt( int i );
		short getShort( int i );
		DateTime getGXDate( int i );
		DateTime getGXDateTime( int i );
		bool wasNull( int i );
	}

	public interface IFieldSetter
	{
		void SetParameter( int i, string value );
		void SetParameter( int i, long value );
		void SetParameter( int i, int value );
		void SetParameter( int i, short value );
		void SetParameter( int i, decimal value );
		void SetParameter( int i, DateTime value );
		void SetParameter( int i, object value );
		void SetParameterDatetime( int i, DateTime value );
		void setNull( int i, SqlDbType type );
		void RegisterInOutParameter( int i, SqlDbType type );
	}

	public interface IDataStoreHelper
	{
		ICursor[] getCursors( );
		void getResults( int cursor, IFieldGetter rslt, object[] buf );
		void setParameters( int cursor, IFieldSetter stmt, object[] parms );
		object[] getDynamicStatement( int cursor, IGxContext context, object[] dynConstraints );
	}

	public class DataStoreHelperBase : IDataStoreHelper
	{
		public virtual ICursor[] getCursors( )
		{
			return new ICursor[0];
		}

		public virtual void getResults( int cursor, IFieldGetter rslt, object[] buf )
		{
		}

		/* Helpers that declare their parameter types alone get their parameters bound in order. */
		public virtual void setParameters( int cursor, IFieldSetter stmt, object[] parms )
		{
			for ( int i = 0; i < parms.Length; i++ )
				stmt.SetParameter(i + 1, parms[i]);
		}

		/* A dynamic cursor's helper gives {statement, ...} for the constraints of dynParam. */
		public virtual object[] getDynamicStatement( int cursor, IGxContext context, object[] dynConstraints )
		{
			return null;
		}
	}

	public static class DataStoreUtil
	{
		/* The data stores are opened on first use. */
		public static void LoadDataStores( IGxContext context )
		{
		}
	}

	public interface IDataStoreProvider
	{
		void execute( int cursor );
		void execute( int cursor, object[] parms );
		void readNext( int cursor );
		int getStatus( int cursor );
		void close( int cursor );
		void dynParam( int cursor, object[] dynConstraints );
	}

	class FieldGetter : IFieldGetter
	{
		public object[] Row;

		object Value( int i )
		{
			return Row[i - 1];
		}

		public bool wasNull( int i )
		{
			return Value(i) == null || Value(i) is DBNull;
		}

		public string getVarchar( int i )
		{
			return wasNull(i) ? "" : Convert.ToString(Value(i));
		}

		public string getLongVarchar( int i )
		{
			return getVarchar(i);
		}

		public string getString( int i, int length )
		{
			return getVarchar(i).PadRight(length);
		}

		public long getLong( int i )
		{
			return wasNull(i) ? 0 : Convert.ToInt64(Value(i));
		}

		public int getInt( int i )
		{
			return wasNull(i) ? 0 : Convert.ToInt32(Value(i));
		}

		public short getShort( int i )
		{
			return wasNull(i) ? (short)0 : Convert.ToInt16(Value(i));
		}

		public DateTime getGXDate( int i )
		{
			return getGXDateTime(i).Date;
		}

		public DateTime getGXDateTime( int i )
		{
			return wasNull(i) ? DateTime.MinValue : Convert.ToDateTime(Value(i));
		}
	}

	class FieldSetter : IFieldSetter
	{
		NpgsqlCommand command;
		string[] names;

		public FieldSetter( NpgsqlCommand command, string[] names )
		{
			this.command = command;
			this.names = names;
		}

		NpgsqlParameter Parameter( int i )
		{
			string name = names[i - 1];
			if ( ! command.Parameters.Contains(name) )
				command.Parameters.Add(new NpgsqlParameter(name, DBNull.Value));
			return command.Parameters[name];
		}

		public void SetParameter( int i, string value ) { Parameter(i).Value = (object)value ?? DBNull.Value; }
		public void SetParameter( int i, long value ) { Parameter(i).Value = value; }
		public void SetParameter( int i, int value ) { Parameter(i).Value = value; }
		public void SetParameter( int i, short value ) { Parameter(i).Value = value; }
		public void SetParameter( int i, decimal value ) { Parameter(i).Value = value; }
		public void SetParameter( int i, DateTime value ) { Parameter(i).Value = value; }
		public void SetParameter( int i, object value ) { Parameter(i).Value = value ?? DBNull.Value; }
		public void SetParameterDatetime( int i, DateTime value ) { Parameter(i).Value = value; }
		public void setNull( int i, SqlDbType type ) { Parameter(i).Value = DBNull.Value; }
		public void RegisterInOutParameter( int i, SqlDbType type ) { Parameter(i).Direction = ParameterDirection.InputOutput; }
	}

	public class DataStoreProvider : IDataStoreProvider
	{
		static readonly Regex placeholder = new Regex(@"(?<![:\w@])[@:]([A-Za-z_]\w*)");
		static readonly Regex literal = new Regex(@"'[^']*'");
		IGxContext context;
		IDataStoreHelper helper;
		object[][] buffers;
		ICursor[] cursors;
		List<object[]>[] rows;
		int[] position;
		int[] status;
		string[] dynamicStatement;
		short[][] dynamicFlags;

		public DataStoreProvider( IGxContext context, IDataStoreHelper helper, object[][] buffers )
		{
			this.context = context;
			this.helper = helper;
			this.buffers = buffers;
			cursors = helper.getCursors();
			rows = new List<object[]>[cursors.Length];
			position = new int[cursors.Length];
			status = new int[cursors.Length];
			dynamicStatement = new string[cursors.Length];
			dynamicFlags = new short[cursors.Length][];
		}

		/* The parameter names of a statement, in the order they first appear outside its literals. */
		static string[] NamesOf( string sql )
		{
			return placeholder.Matches(literal.Replace(sql, "''")).Cast<Match>().Select(m => m.Groups[1].Value).Distinct().ToArray();
		}

		/* A dynamic statement: {statement, flags}; a flag of 0 marks each parameter that the statement uses, and the
		   helper's setParameters gets the flags ahead of the parameters. */
		public void dynParam( int cursor, object[] dynConstraints )
		{
			object[] statement = helper.getDynamicStatement(cursor, context, (object[])dynConstraints[0]);
			dynamicStatement[cursor] = (string)statement[0];
			dynamicFlags[cursor] = (short[])statement[1];
		}

		public void execute( int cursor )
		{
			execute(cursor, new object[0]);
		}

		public void execute( int cursor, object[] parms )
		{
			ICursor c = cursors[cursor];
			string sql = dynamicStatement[cursor] ?? c.Definition.Stmt;
			// Every cursor runs on the data store named Default in this stub, whatever helper it
			// comes from; GeneXus takes the data store that the helper names.
			GxDataStore ds = (GxDataStore)context.GetDataStore("Default");
			NpgsqlConnection connection = ds.Connection;
			using ( NpgsqlCommand command = new NpgsqlCommand(sql, connection, ds.Transaction) )
			{
				string[] names = dynamicStatement[cursor] == null && c.Definition.ParameterNames != null ? c.Definition.ParameterNames : NamesOf(sql);
				parms = parms ?? new object[0];
				if ( dynamicFlags[cursor] != null )
					parms = dynamicFlags[cursor].Cast<object>().Concat(parms).ToArray();
				helper.setParameters(cursor, new FieldSetter(command, names), parms);
				rows[cursor] = new List<object[]>();
				position[cursor] = 0;
				status[cursor] = 0;
				if ( c is CallCursor )
				{
					command.CommandType = CommandType.StoredProcedure;
					command.ExecuteNonQuery();
					rows[cursor].Add(command.Parameters.Cast<NpgsqlParameter>().Select(p => p.Value).ToArray());
				}
				else if ( c is UpdateCursor )
				{
					ds.Transaction.Save("gx_update");
					try
					{
						command.ExecuteNonQuery();
						ds.Transaction.Release("gx_update");
					}
					catch ( PostgresException e ) when ( e.SqlState == "23505" )
					{
						ds.Transaction.Rollback("gx_update");
						status[cursor] = 1;
					}
					return;
				}
				else
				{
					using ( NpgsqlDataReader reader = command.ExecuteReader() )
					{
						while ( reader.Read() )
						{
							object[] row = new object[reader.FieldCount];
							reader.GetValues(row);
							rows[cursor].Add(row);
						}
					}
				}
			}
			Fetch(cursor);
		}

		void Fetch( int cursor )
		{
			if ( position[cursor] >= rows[cursor].Count )
			{
				status[cursor] = 101;
				return;
			}
			helper.getResults(cursor, new FieldGetter {Row = rows[cursor][position[cursor]]}, buffers[cursor]);
		}

		public void readNext( int cursor )
		{
			position[cursor]++;
			Fetch(cursor);
		}

		public int getStatus( int cursor )
		{
			return status[cursor];
		}

		public void close( int cursor )
		{
			rows[cursor] = null;
			dynamicStatement[cursor] = null;
			dynamicFlags[cursor] = null;
		}
	}
}

namespace GeneXus.Data.NTier.ADO
{
	/* The generated files name this namespace; PostgreSQL access lives in GeneXus.Data.NTier here. */
	public static class GxAdoNamespace
	{
	}
}
