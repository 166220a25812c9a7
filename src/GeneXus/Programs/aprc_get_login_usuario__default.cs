/*
 * Defines the two read cursors used by aprc_get_login_usuario: one fetches a user row by login
 * name, and the other lists that user's resource ids. The definitions are built once into a static
 * array, and setParameters and getResults map each cursor's single parameter and its columns by
 * position.
 */
using System;
using System.Data;
using GeneXus.Data;
using GeneXus.Data.NTier;
namespace GeneXus.Programs {
	public class aprc_get_login_usuario__default : DataStoreHelperBase, IDataStoreHelper
	{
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
				Object[] prmP00012;
				prmP00012 = new Object[] {
				new Object[] {"@AV2UseCod",SqlDbType.VarChar,40,0}
				};
				Object[] prmP00013;
				prmP00013 = new Object[] {
				new Object[] {"@USUA_ID",SqlDbType.VarChar,20,0}
				};
				// The user query uses LIMIT 1 with a one-row buffer. The resource query fetches in
				// blocks of 100 and is ordered by RECU_ID, which sets the order of the returned
				// collection.
				def= new CursorDef[] {
					new CursorDef("P00012", "SELECT USUA_ID, USUA_CLAVE, USUA_NOMBRE, USUA_APE_PAT, USUA_APE_MAT, USUA_EMAIL, USUA_PERFILES, USUA_ESTADO FROM usuario WHERE USUA_USUARIO = @AV2UseCod ORDER BY USUA_USUARIO LIMIT 1",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00012,1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("P00013", "SELECT RECU_ID FROM usuario_recurso WHERE USUA_ID = @USUA_ID ORDER BY USUA_ID, RECU_ID ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00013,100, GxCacheFrequency.OFF ,false,false )
				};
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
					// Columns 1 to 8 follow the SELECT list and the buffer order registered by the
					// procedure. Reordering one of them without the others shifts values into the
					// wrong fields.
					case 0 :
						((string[]) buf[0])[0] = rslt.getVarchar(1);
						((string[]) buf[1])[0] = rslt.getVarchar(2);
						((string[]) buf[2])[0] = rslt.getVarchar(3);
						((string[]) buf[3])[0] = rslt.getVarchar(4);
						((string[]) buf[4])[0] = rslt.getVarchar(5);
						((string[]) buf[5])[0] = rslt.getVarchar(6);
						((string[]) buf[6])[0] = rslt.getVarchar(7);
						((string[]) buf[7])[0] = rslt.getVarchar(8);
						return;
					case 1 :
						((string[]) buf[0])[0] = rslt.getVarchar(1);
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
						stmt.SetParameter(1, (string)parms[0]);
						return;
					case 1 :
						stmt.SetParameter(1, (string)parms[0]);
						return;
			}
		}

	}

}
