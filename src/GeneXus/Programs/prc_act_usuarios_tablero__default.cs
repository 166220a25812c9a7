/*
 * Defines one cursor listing the users with ACTIVO permission on a board whose user record is also
 * ACTIVO. Each row includes the permission name, initials and user email, and rows are ordered by
 * user code and fetched 100 per block.
 */
using System;
using System.Data;
using GeneXus.Data;
using GeneXus.Data.NTier;
namespace GeneXus.Programs {
	public class prc_act_usuarios_tablero__default : DataStoreHelperBase, IDataStoreHelper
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
				Object[] prmP00432;
				prmP00432 = new Object[] {
				new Object[] {"@AV9TABL_ID",SqlDbType.Decimal,10,0}
				};
				// Because the join with usuario is an inner join, a permission row with no
				// matching user is left out, as is one whose user is inactive.
				def= new CursorDef[] {
					new CursorDef("P00432", "SELECT T1.TABL_PERM_EST, T2.USUA_ESTADO AS TABL_PERM_ESTADO_USU, T1.TABL_ID, T1.TABL_PERM_USUARIO, T1.TABL_PERM_NOMCOM, T2.USUA_EMAIL AS TABL_PERM_EMAIL, T1.TABL_PERM_INICIALES FROM (tablero_permiso T1 INNER JOIN usuario T2 ON T2.USUA_ID = T1.TABL_PERM_USUARIO) WHERE (T1.TABL_ID = @AV9TABL_ID) AND (T1.TABL_PERM_EST = 'ACTIVO') AND (T2.USUA_ESTADO = 'ACTIVO') ORDER BY T1.TABL_ID, T1.TABL_PERM_USUARIO ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00432,100, GxCacheFrequency.OFF ,false,false )
				};
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
					// There are ten buffer slots for seven columns: the two state columns and the
					// email are each followed by a wasNull flag and the other columns are not. The
					// arrays the caller registers must follow this order.
					case 0 :
						((string[]) buf[0])[0] = rslt.getVarchar(1);
						((bool[]) buf[1])[0] = rslt.wasNull(1);
						((string[]) buf[2])[0] = rslt.getVarchar(2);
						((bool[]) buf[3])[0] = rslt.wasNull(2);
						((long[]) buf[4])[0] = rslt.getLong(3);
						((string[]) buf[5])[0] = rslt.getVarchar(4);
						((string[]) buf[6])[0] = rslt.getVarchar(5);
						((string[]) buf[7])[0] = rslt.getVarchar(6);
						((bool[]) buf[8])[0] = rslt.wasNull(6);
						((string[]) buf[9])[0] = rslt.getVarchar(7);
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
						// The board id is bound as a long to the single Decimal(10) parameter.
						stmt.SetParameter(1, (long)parms[0]);
						return;
			}
		}

	}

}
