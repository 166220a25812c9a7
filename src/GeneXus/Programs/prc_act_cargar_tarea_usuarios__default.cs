/*
 * Defines one cursor that lists the responsible users of one task on one board, keeping only users
 * whose board permission and user record are both ACTIVO. The query joins tarea_responsable with
 * tablero_permiso on board and user, and with usuario on user id. Rows are ordered by responsible
 * user.
 */
using System;
using System.Data;
using GeneXus.Data;
using GeneXus.Data.NTier;
namespace GeneXus.Programs {
	public class prc_act_cargar_tarea_usuarios__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0])
			};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP002X2;
				// Parameters are bound in order: the board id first, then the task id, both as
				// longs.
				prmP002X2 = new Object[] {
				new Object[] {"@AV13TABL_ID",SqlDbType.Decimal,10,0} ,
				new Object[] {"@AV14TARE_ID",SqlDbType.Decimal,10,0}
				};
				// Because both joins are inner joins, a responsible user with no permission row
				// for that board, or with no usuario row, is left out.
				def= new CursorDef[] {
					new CursorDef("P002X2", "SELECT T2.TABL_PERM_EST, T3.USUA_ESTADO AS TARE_RESP_ESTADO_USU, T1.TARE_ID, T1.TABL_ID, T1.TARE_RESP_USUARIO, T3.USUA_APE_MAT AS TARE_RESP_APE_MAT, T3.USUA_EMAIL AS TARE_RESP_EMAIL, T3.USUA_APE_PAT AS TARE_RESP_APE_PAT, T3.USUA_NOMBRE AS TARE_RESP_NOMBRE FROM ((tarea_responsable T1 INNER JOIN tablero_permiso T2 ON T2.TABL_ID = T1.TABL_ID AND T2.TABL_PERM_USUARIO = T1.TARE_RESP_USUARIO) INNER JOIN usuario T3 ON T3.USUA_ID = T1.TARE_RESP_USUARIO) WHERE (T1.TABL_ID = @AV13TABL_ID and T1.TARE_ID = @AV14TARE_ID) AND (T2.TABL_PERM_EST = 'ACTIVO') AND (T3.USUA_ESTADO = 'ACTIVO') ORDER BY T1.TABL_ID, T1.TARE_ID, T1.TARE_RESP_USUARIO ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP002X2,100, GxCacheFrequency.OFF ,false,false )
				};
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
					// There are fifteen buffer slots for nine columns. Each nullable value is
					// followed by its wasNull flag, while TARE_ID, TABL_ID and TARE_RESP_USUARIO
					// have none, so callers must register their arrays in exactly this order.
					case 0 :
						((string[]) buf[0])[0] = rslt.getVarchar(1);
						((bool[]) buf[1])[0] = rslt.wasNull(1);
						((string[]) buf[2])[0] = rslt.getVarchar(2);
						((bool[]) buf[3])[0] = rslt.wasNull(2);
						((long[]) buf[4])[0] = rslt.getLong(3);
						((long[]) buf[5])[0] = rslt.getLong(4);
						((string[]) buf[6])[0] = rslt.getVarchar(5);
						((string[]) buf[7])[0] = rslt.getVarchar(6);
						((bool[]) buf[8])[0] = rslt.wasNull(6);
						((string[]) buf[9])[0] = rslt.getVarchar(7);
						((bool[]) buf[10])[0] = rslt.wasNull(7);
						((string[]) buf[11])[0] = rslt.getVarchar(8);
						((bool[]) buf[12])[0] = rslt.wasNull(8);
						((string[]) buf[13])[0] = rslt.getVarchar(9);
						((bool[]) buf[14])[0] = rslt.wasNull(9);
						return;
			}
		}

		public void setParameters( int cursor ,
								   IFieldSetter stmt ,
								   Object[] parms )
		{
			switch ( cursor )
			{
					case 0 :
						stmt.SetParameter(1, (long)parms[0]);
						stmt.SetParameter(2, (long)parms[1]);
						return;
			}
		}

	}

}
