/*
 * Defines one cursor that reads the labels with state ACTIVO for a single TABL_ID from
 * tablero_etiqueta. Rows are ordered by label id and fetched up to 100 per block.
 */
using System;
using System.Data;
using GeneXus.Data;
using GeneXus.Data.NTier;
namespace GeneXus.Programs {
	public class prc_act_cargar_etiqueta_tarea__default : DataStoreHelperBase, IDataStoreHelper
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
				Object[] prmP002O2;
				// The id is declared as a Decimal with precision 10, while setParameters binds it
				// as a long.
				prmP002O2 = new Object[] {
				new Object[] {"@AV11TABL_ID",SqlDbType.Decimal,10,0}
				};
				def= new CursorDef[] {
					new CursorDef("P002O2", "SELECT TABL_ETIQUETA_EST, TABL_ID, TABL_ETIQUETA_ID, TABL_ETIQUETA_NOM, TABL_ETIQUETA_COL FROM tablero_etiqueta WHERE (TABL_ID = @AV11TABL_ID) AND (TABL_ETIQUETA_EST = 'ACTIVO') ORDER BY TABL_ID, TABL_ETIQUETA_ID ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP002O2,100, GxCacheFrequency.OFF ,false,false )
				};
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
					// Each nullable column value is followed by its wasNull flag, so the buffer
					// holds eight entries for five columns. The two id columns have no null flag.
					case 0 :
						((string[]) buf[0])[0] = rslt.getVarchar(1);
						((bool[]) buf[1])[0] = rslt.wasNull(1);
						((long[]) buf[2])[0] = rslt.getLong(2);
						((long[]) buf[3])[0] = rslt.getLong(3);
						((string[]) buf[4])[0] = rslt.getVarchar(4);
						((bool[]) buf[5])[0] = rslt.wasNull(4);
						((string[]) buf[6])[0] = rslt.getVarchar(5);
						((bool[]) buf[7])[0] = rslt.wasNull(5);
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
						return;
			}
		}

	}

}
