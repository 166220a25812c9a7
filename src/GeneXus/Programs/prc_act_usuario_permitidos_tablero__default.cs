/*
 * Builds two board-user queries whose text depends on a caller-given list of user codes. One reads
 * the active permission rows of a board with each user's email; the other reads the board's owner
 * with email and a name joined from three parts. getDynamicStatement picks the builder by cursor
 * index and returns the SQL text plus a short array, and setParameters uses a flag to decide
 * whether to bind the board id.
 */
using System;
using System.Data;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Utils;
namespace GeneXus.Programs {
	public class prc_act_usuario_permitidos_tablero__default : DataStoreHelperBase, IDataStoreHelper
	{
		protected Object[] conditional_P00412( IGxContext context ,
											   string A81TABL_PERM_USUARIO ,
											   GxSimpleCollection<string> AV8OrgCUseCod ,
											   long AV12TABL_ID ,
											   long A71TABL_ID )
		{
			string scmdbuf;
			// GXv_int1 is never written here, so its one element stays 0.
			short[] GXv_int1 = new short[1];
			Object[] GXv_Object2 = new Object[2];
			scmdbuf = "SELECT T1.TABL_PERM_USUARIO, T1.TABL_ID, T2.USUA_EMAIL AS TABL_PERM_EMAIL, T1.TABL_PERM_NOMCOM FROM (tablero_permiso T1 INNER JOIN usuario T2 ON T2.USUA_ID = T1.TABL_PERM_USUARIO)";
			// The board id uses the named marker :AV12TABL_ID, while ValueList writes the user
			// list into the text as literals.
			scmdbuf = scmdbuf + " WHERE (T1.TABL_ID = :AV12TABL_ID) AND (T1.TABL_PERM_EST = 'ACTIVO')";
			scmdbuf = scmdbuf + " and " + ValueList( "T1.TABL_PERM_USUARIO", AV8OrgCUseCod);
			scmdbuf = scmdbuf + " ORDER BY T1.TABL_ID, T1.TABL_PERM_USUARIO";
			GXv_Object2[0] = scmdbuf;
			GXv_Object2[1] = GXv_int1;
			return GXv_Object2 ;
		}

		protected Object[] conditional_P00413( IGxContext context ,
											   string A72TABL_USUARIO ,
											   GxSimpleCollection<string> AV8OrgCUseCod ,
											   long AV12TABL_ID ,
											   long A71TABL_ID )
		{
			string scmdbuf;
			short[] GXv_int3 = new short[1];
			Object[] GXv_Object4 = new Object[2];
			// COALESCE turns each missing name part into an empty string and TRIM removes the
			// outer spaces. Because of the LEFT JOIN, a board without a usuario match still
			// returns a row, with a null email and an empty name.
			scmdbuf = "SELECT T1.TABL_USUARIO, T1.TABL_ID, T2.USUA_EMAIL AS TABL_USUARIO_EMAIL, TRIM(COALESCE(T2.USUA_NOMBRE, '') || ' ' || COALESCE(T2.USUA_APE_PAT, '') || ' ' || COALESCE(T2.USUA_APE_MAT, '')) AS TABL_USUARIO_NOMBRE FROM (tablero T1 LEFT JOIN usuario T2 ON T2.USUA_ID = T1.TABL_USUARIO)";
			scmdbuf = scmdbuf + " WHERE (T1.TABL_ID = :AV12TABL_ID)";
			// The filter is on the board's TABL_USUARIO, so a row comes back only when the owner
			// is in the given list.
			scmdbuf = scmdbuf + " and " + ValueList( "T1.TABL_USUARIO", AV8OrgCUseCod);
			scmdbuf = scmdbuf + " ORDER BY T1.TABL_ID";
			GXv_Object4[0] = scmdbuf;
			GXv_Object4[1] = GXv_int3;
			return GXv_Object4 ;
		}

		/* column IN ('value', ...), the values quoted as SQL literals. */
		private static string ValueList( string column ,
										 GxSimpleCollection<string> values )
		{
			string list = "";
			foreach ( string value in values )
			{
				// Each value has its single quotes doubled and is wrapped in quotes, and values
				// are joined by a comma and space: a and o'b give 'a', 'o''b'.
				list = list + (list.Length == 0 ? "" : ", ") + "'" + StringUtil.StringReplace( value, "'", "''") + "'";
			}
			// An empty collection yields 1 = 0, which is false for every row, so the query returns
			// nothing instead of containing an empty IN list.
			return (list.Length == 0) ? "1 = 0" : column + " IN (" + list + ")";
		}

		public override Object[] getDynamicStatement( int cursor ,
													  IGxContext context ,
													  Object[] dynConstraints )
		{
			switch ( cursor )
			{
					case 0 :
						return conditional_P00412(context, (string)dynConstraints[0] , (GxSimpleCollection<string>)dynConstraints[1] , (long)dynConstraints[2] , (long)dynConstraints[3] );
					case 1 :
						return conditional_P00413(context, (string)dynConstraints[0] , (GxSimpleCollection<string>)dynConstraints[1] , (long)dynConstraints[2] , (long)dynConstraints[3] );
			}
			// Cursor indexes other than 0 and 1 fall back to the base class.
			return base.getDynamicStatement(cursor, context, dynConstraints);
		}

		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0])
				,new ForEachCursor(def[1])
			};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP00412;
				prmP00412 = new Object[] {
				new Object[] {"@AV12TABL_ID",SqlDbType.Decimal,10,0}
				};
				Object[] prmP00413;
				prmP00413 = new Object[] {
				new Object[] {"@AV12TABL_ID",SqlDbType.Decimal,10,0}
				};
				// Cursor 0 fetches in blocks of 100, while cursor 1 uses a one-row buffer.
				def= new CursorDef[] {
					new CursorDef("P00412", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00412,100, GxCacheFrequency.OFF ,false,false )
					,new CursorDef("P00413", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00413,1, GxCacheFrequency.OFF ,false,true )
				};
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
					case 0 :
						((string[]) buf[0])[0] = rslt.getVarchar(1);
						((long[]) buf[1])[0] = rslt.getLong(2);
						((string[]) buf[2])[0] = rslt.getVarchar(3);
						((bool[]) buf[3])[0] = rslt.wasNull(3);
						((string[]) buf[4])[0] = rslt.getVarchar(4);
						return;
					// Cursor 1 stores a null flag for the owner code, the email and the name,
					// while cursor 0 flags only the email.
					case 1 :
						((string[]) buf[0])[0] = rslt.getVarchar(1);
						((bool[]) buf[1])[0] = rslt.wasNull(1);
						((long[]) buf[2])[0] = rslt.getLong(2);
						((string[]) buf[3])[0] = rslt.getVarchar(3);
						((bool[]) buf[4])[0] = rslt.wasNull(3);
						((string[]) buf[5])[0] = rslt.getVarchar(4);
						((bool[]) buf[6])[0] = rslt.wasNull(4);
						return;
			}
		}

		public void setParameters( int cursor ,
								   IFieldSetter stmt ,
								   Object[] parms )
		{
			short sIdx;
			switch ( cursor )
			{
					case 0 :
						sIdx = 0;
						// The board id in parms[1] is bound as parameter 1 only when the leading
						// short flag is 0.
						if ( (short)parms[0] == 0 )
						{
							sIdx = (short)(sIdx+1);
							stmt.SetParameter(sIdx, (long)parms[1]);
						}
						return;
					case 1 :
						sIdx = 0;
						if ( (short)parms[0] == 0 )
						{
							sIdx = (short)(sIdx+1);
							stmt.SetParameter(sIdx, (long)parms[1]);
						}
						return;
			}
		}

	}

}
