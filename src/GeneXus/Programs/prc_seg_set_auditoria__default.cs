/*
 * Defines the one statement this helper runs, an INSERT into the auditoria table. getCursors
 * builds the definition once and wraps it in an UpdateCursor. setParameters binds twelve
 * caller-supplied values to it in positional order. getResults is empty because an insert returns
 * no rows.
 */
using System;
using System.Data;
using GeneXus.Data;
using GeneXus.Data.NTier;
namespace GeneXus.Programs {
	public class prc_seg_set_auditoria__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new UpdateCursor(def[0])
			};
		}

		/// <summary>
		/// Static, so every instance shares it. It is filled on the first getCursors call, and the
		/// null check in cursorDefinitions stops later calls from rebuilding it.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP00022;
				prmP00022 = new Object[] {
				new Object[] {"@USUA_SESI",SqlDbType.VarChar,40,0} ,
				new Object[] {"@SESI_ID",SqlDbType.VarChar,40,0} ,
				new Object[] {"@AudIDU",SqlDbType.Decimal,18,0} ,
				new Object[] {"@AudUsu",SqlDbType.VarChar,40,0} ,
				new Object[] {"@AudFch",SqlDbType.DateTime,8,0} ,
				new Object[] {"@AudHor",SqlDbType.DateTime,10,8} ,
				new Object[] {"@AudPgm",SqlDbType.VarChar,100,0} ,
				new Object[] {"@AudIP",SqlDbType.VarChar,40,0} ,
				new Object[] {"@AudPar",SqlDbType.VarChar,400,0} ,
				new Object[] {"@AudDes",SqlDbType.VarChar,400,0} ,
				new Object[] {"@AudEmp",SqlDbType.VarChar,40,0} ,
				new Object[] {"@AudSisCod",SqlDbType.VarChar,20,0}
				};
				def= new CursorDef[] {
					new CursorDef("P00022", "INSERT INTO auditoria(USUA_SESI, SESI_ID, AudIDU, AudUsu, AudFch, AudHor, AudPgm, AudIP, AudPar, AudDes, AudEmp, AudSisCod) VALUES(@USUA_SESI, @SESI_ID, @AudIDU, @AudUsu, @AudFch, @AudHor, @AudPgm, @AudIP, @AudPar, @AudDes, @AudEmp, @AudSisCod)", GxErrorMask.GX_NOMASK,prmP00022)
				};
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
		}

		/// <summary>
		/// Binds parms by position, so the caller's array must hold the twelve values in the column
		/// order of the INSERT. A cursor index other than 0 binds nothing.
		/// </summary>
		public void setParameters( int cursor ,
								   IFieldSetter stmt ,
								   Object[] parms )
		{
			switch ( cursor )
			{
					case 0 :
						stmt.SetParameter(1, (string)parms[0]);
						stmt.SetParameter(2, (string)parms[1]);
						stmt.SetParameter(3, (long)parms[2]);
						stmt.SetParameter(4, (string)parms[3]);
						stmt.SetParameter(5, (DateTime)parms[4]);
						// The hour column is declared with a scale of 8 and bound through
						// SetParameterDatetime, unlike the date column at position 5, which uses
						// the plain setter.
						stmt.SetParameterDatetime(6, (DateTime)parms[5]);
						stmt.SetParameter(7, (string)parms[6]);
						stmt.SetParameter(8, (string)parms[7]);
						stmt.SetParameter(9, (string)parms[8]);
						stmt.SetParameter(10, (string)parms[9]);
						stmt.SetParameter(11, (string)parms[10]);
						stmt.SetParameter(12, (string)parms[11]);
						return;
			}
		}

	}

}
