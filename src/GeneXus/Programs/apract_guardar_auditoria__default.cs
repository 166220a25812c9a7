/*
 * Supplies the single insert statement used by apract_guardar_auditoria and binds its six
 * parameters in order. The cursor definition is built once into a static array shared by all
 * instances, and getCursors wraps it in an UpdateCursor.
 */
using System;
using System.Data;
using GeneXus.Data;
using GeneXus.Data.NTier;
namespace GeneXus.Programs {
	public class apract_guardar_auditoria__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new UpdateCursor(def[0])
			};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP00052;
				// The declared VarChar sizes for the five text columns are 20, 200, 100, 200 and
				// 400. The date-time entry follows them.
				prmP00052 = new Object[] {
				new Object[] {"@AActUsu",SqlDbType.VarChar,20,0} ,
				new Object[] {"@AActUsuNom",SqlDbType.VarChar,200,0} ,
				new Object[] {"@AActPgmNom",SqlDbType.VarChar,100,0} ,
				new Object[] {"@AActPgmDes",SqlDbType.VarChar,200,0} ,
				new Object[] {"@AActDes",SqlDbType.VarChar,400,0} ,
				new Object[] {"@AActFch",SqlDbType.DateTime,10,8}
				};
				def= new CursorDef[] {
					new CursorDef("P00052", "INSERT INTO auditoria_actividad(AActUsu, AActUsuNom, AActPgmNom, AActPgmDes, AActDes, AActFch) VALUES(@AActUsu, @AActUsuNom, @AActPgmNom, @AActPgmDes, @AActDes, @AActFch)", GxErrorMask.GX_NOMASK,prmP00052)
				};
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
		}

		public void setParameters( int cursor ,
								   IFieldSetter stmt ,
								   Object[] parms )
		{
			switch ( cursor )
			{
					case 0 :
						// Positions 1 to 6 follow the order of the object array passed by
						// apract_guardar_auditoria, and that order must match the column order in
						// the insert statement.
						stmt.SetParameter(1, (string)parms[0]);
						stmt.SetParameter(2, (string)parms[1]);
						stmt.SetParameter(3, (string)parms[2]);
						stmt.SetParameter(4, (string)parms[3]);
						stmt.SetParameter(5, (string)parms[4]);
						stmt.SetParameterDatetime(6, (DateTime)parms[5]);
						return;
			}
		}

	}

}
