/*
 * Defines the six statements used by trn_act_tareas: a select of one task row and five updates
 * that change the description and rebuild the member and label rows. The cursor index is the
 * position in getCursors, which trn_act_tareas passes to execute. setParameters and getResults
 * switch on the same index.
 */
using System;
using System.Data;
using GeneXus.Data;
using GeneXus.Data.NTier;
namespace GeneXus.Programs {
	public class trn_act_tareas__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0])
				,new UpdateCursor(def[1])
				,new UpdateCursor(def[2])
				,new UpdateCursor(def[3])
				,new UpdateCursor(def[4])
				,new UpdateCursor(def[5])
			};
		}

		/// <summary>
		/// Static, so all instances share one set of definitions, built on the first getCursors
		/// call.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmT001P2;
				prmT001P2 = new Object[] {
				new Object[] {"@TABL_ID",SqlDbType.Decimal,10,0} ,
				new Object[] {"@TARE_ID",SqlDbType.Decimal,10,0}
				};
				Object[] prmT001P3;
				prmT001P3 = new Object[] {
				new Object[] {"@TARE_DESCRIPCION",SqlDbType.VarChar,400,0} ,
				new Object[] {"@TABL_ID",SqlDbType.Decimal,10,0} ,
				new Object[] {"@TARE_ID",SqlDbType.Decimal,10,0}
				};
				Object[] prmT001P4;
				prmT001P4 = new Object[] {
				new Object[] {"@TABL_ID",SqlDbType.Decimal,10,0} ,
				new Object[] {"@TARE_ID",SqlDbType.Decimal,10,0}
				};
				Object[] prmT001P5;
				prmT001P5 = new Object[] {
				new Object[] {"@TABL_ID",SqlDbType.Decimal,10,0} ,
				new Object[] {"@TARE_ID",SqlDbType.Decimal,10,0} ,
				new Object[] {"@TARE_RESP_USUARIO",SqlDbType.VarChar,20,0}
				};
				Object[] prmT001P6;
				prmT001P6 = new Object[] {
				new Object[] {"@TABL_ID",SqlDbType.Decimal,10,0} ,
				new Object[] {"@TARE_ID",SqlDbType.Decimal,10,0}
				};
				Object[] prmT001P7;
				prmT001P7 = new Object[] {
				new Object[] {"@TABL_ID",SqlDbType.Decimal,10,0} ,
				new Object[] {"@TARE_ID",SqlDbType.Decimal,10,0} ,
				new Object[] {"@TABL_ETI_TAR_ID",SqlDbType.Decimal,10,0}
				};
				// Array order is the cursor index: 0 select, 1 description update, 2 and 3 delete
				// and insert members, 4 and 5 delete and insert labels. Index 5 inserts through a
				// SELECT from tablero_etiqueta, so it copies the label's name and colour with
				// status 'ACTIVO'. It inserts nothing when the id is not a label of that board.
				def= new CursorDef[] {
					new CursorDef("T001P2", "SELECT TARE_ID, TARE_DESCRIPCION, TARE_PROYID, TARE_PROYNOM, TARE_USUARIO_REG, TARE_FECHA_REG FROM tarea WHERE TABL_ID = @TABL_ID AND TARE_ID = @TARE_ID ",false, GxErrorMask.GX_NOMASK, false, this,prmT001P2,1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("T001P3", "UPDATE tarea SET TARE_DESCRIPCION = @TARE_DESCRIPCION WHERE TABL_ID = @TABL_ID AND TARE_ID = @TARE_ID", GxErrorMask.GX_NOMASK,prmT001P3)
					,new CursorDef("T001P4", "DELETE FROM tarea_responsable WHERE TABL_ID = @TABL_ID AND TARE_ID = @TARE_ID", GxErrorMask.GX_NOMASK,prmT001P4)
					,new CursorDef("T001P5", "INSERT INTO tarea_responsable(TABL_ID, TARE_ID, TARE_RESP_USUARIO) VALUES(@TABL_ID, @TARE_ID, @TARE_RESP_USUARIO)", GxErrorMask.GX_NOMASK,prmT001P5)
					,new CursorDef("T001P6", "DELETE FROM tarea_tabla_etiqueta WHERE TABL_ID = @TABL_ID AND TARE_ID = @TARE_ID", GxErrorMask.GX_NOMASK,prmT001P6)
					,new CursorDef("T001P7", "INSERT INTO tarea_tabla_etiqueta(TABL_ID, TARE_ID, TABL_ETI_TAR_ID, TABL_ETI_TAR_NOM, TABL_ETI_TAR_COL, TABL_ETI_TAR_EST) SELECT TABL_ID, @TARE_ID, TABL_ETIQUETA_ID, TABL_ETIQUETA_NOM, TABL_ETIQUETA_COL, 'ACTIVO' FROM tablero_etiqueta WHERE TABL_ID = @TABL_ID AND TABL_ETIQUETA_ID = @TABL_ETI_TAR_ID", GxErrorMask.GX_NOMASK,prmT001P7)
				};
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
					// Only cursor 0 returns rows. It writes the six columns, in select-list order,
					// into index 0 of the buffers prepared in trn_act_tareas.initialize.
					case 0 :
						((long[]) buf[0])[0] = rslt.getLong(1);
						((string[]) buf[1])[0] = rslt.getVarchar(2);
						((string[]) buf[2])[0] = rslt.getVarchar(3);
						((string[]) buf[3])[0] = rslt.getVarchar(4);
						((string[]) buf[4])[0] = rslt.getVarchar(5);
						((DateTime[]) buf[5])[0] = rslt.getGXDateTime(6);
						return;
			}
		}

		public void setParameters( int cursor ,
								   IFieldSetter stmt ,
								   Object[] parms )
		{
			switch ( cursor )
			{
					// Cursors 0, 2 and 4 take the same two keys: board id, then task id.
					case 0 :
					case 2 :
					case 4 :
						stmt.SetParameter(1, (long)parms[0]);
						stmt.SetParameter(2, (long)parms[1]);
						return;
					// The description comes first, matching the SET clause that precedes the WHERE
					// keys.
					case 1 :
						stmt.SetParameter(1, (string)parms[0]);
						stmt.SetParameter(2, (long)parms[1]);
						stmt.SetParameter(3, (long)parms[2]);
						return;
					// Member insert: the two keys, then the user name trimmed by the caller.
					case 3 :
						stmt.SetParameter(1, (long)parms[0]);
						stmt.SetParameter(2, (long)parms[1]);
						stmt.SetParameter(3, (string)parms[2]);
						return;
					case 5 :
						stmt.SetParameter(1, (long)parms[0]);
						stmt.SetParameter(2, (long)parms[1]);
						stmt.SetParameter(3, (long)parms[2]);
						return;
			}
		}

	}

}
