/*
 * Builds the two dynamic queries behind the task list: a paged select of active tasks on one
 * board, joined with the board name, and a COUNT(*) over the same filters. getDynamicStatement
 * picks the builder by cursor index and returns the SQL text with a flag array. conditional_where
 * appends only the filters that have a value and sets the flag of each skipped placeholder to 1.
 * setParameters binds only the unflagged values, which keeps placeholder positions aligned.
 */
using System;
using System.Data;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Utils;
namespace GeneXus.Programs {
	public class wbp_act_tareas_grid_list__default : DataStoreHelperBase, IDataStoreHelper
	{
		protected string conditional_where( short[] GXv_int ,
											string AV16TARE_DESCRIPCION ,
											string AV24TARE_USUARIO_REG ,
											DateTime AV10Fecha ,
											short AV20MostrarBlancoProy )
		{
			// The board and active-state conditions are always present, so flag 0 is never set and
			// the board id is always bound first.
			string sWhereString = " WHERE (T1.TABL_ID = :AV6TABL_ID) AND (T1.TARE_EST_REG = 'ACTIVO')";
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV16TARE_DESCRIPCION)) )
			{
				sWhereString = sWhereString + " and (LOWER(T1.TARE_DESCRIPCION) like :lV16TARE_DESCRIPCION)";
			}
			else
			{
				// Flag indexes follow placeholder order: 1 description, 2 user, 3 date. A flag of
				// 1 means the placeholder is absent and its value is not bound.
				GXv_int[1] = 1;
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV24TARE_USUARIO_REG)) )
			{
				sWhereString = sWhereString + " and (T1.TARE_USUARIO_REG = :AV24TARE_USUARIO_REG)";
			}
			else
			{
				GXv_int[2] = 1;
			}
			// A date equal to DateTime.MinValue adds no filter. Any other date is compared with
			// the date part of TARE_FECHA_REG only.
			if ( ! (DateTime.MinValue==AV10Fecha) )
			{
				sWhereString = sWhereString + " and (CAST(T1.TARE_FECHA_REG AS date) = :AV10Fecha)";
			}
			else
			{
				GXv_int[3] = 1;
			}
			// This filter has no placeholder, so it needs no flag. A value of 1 keeps only tasks
			// whose project id is null or empty.
			if ( AV20MostrarBlancoProy == 1 )
			{
				sWhereString = sWhereString + " and (COALESCE(T1.TARE_PROYID, '') = '')";
			}
			return sWhereString ;
		}

		protected Object[] conditional_H001X2( IGxContext context ,
											   string AV16TARE_DESCRIPCION ,
											   string AV24TARE_USUARIO_REG ,
											   DateTime AV10Fecha ,
											   short AV20MostrarBlancoProy ,
											   long AV6TABL_ID )
		{
			string scmdbuf;
			// Six flags: the four filter placeholders plus the two paging values, which are never
			// flagged and so are always bound.
			short[] GXv_int1 = new short[6];
			Object[] GXv_Object2 = new Object[2];
			scmdbuf = "SELECT T1.TARE_EST_REG, T1.TARE_FECHA_REG, T1.TARE_USUARIO_REG, T1.TARE_PROYNOM, T1.TARE_PROYID, T1.TARE_DESCRIPCION, T1.TARE_ID, T2.TABL_NOMBRE, T1.TABL_ID FROM (tarea T1 INNER JOIN tablero T2 ON T2.TABL_ID = T1.TABL_ID)";
			scmdbuf = scmdbuf + conditional_where( GXv_int1, AV16TARE_DESCRIPCION, AV24TARE_USUARIO_REG, AV10Fecha, AV20MostrarBlancoProy);
			// TARE_ID as the second key gives rows with equal dates a fixed order, so consecutive
			// pages neither overlap nor skip rows.
			scmdbuf = scmdbuf + " ORDER BY T1.TARE_FECHA_REG DESC, T1.TARE_ID DESC";
			scmdbuf = scmdbuf + " OFFSET :GXPagingFrom2 LIMIT :GXPagingTo2";
			GXv_Object2[0] = scmdbuf;
			GXv_Object2[1] = GXv_int1;
			return GXv_Object2 ;
		}

		protected Object[] conditional_H001X3( IGxContext context ,
											   string AV16TARE_DESCRIPCION ,
											   string AV24TARE_USUARIO_REG ,
											   DateTime AV10Fecha ,
											   short AV20MostrarBlancoProy ,
											   long AV6TABL_ID )
		{
			string scmdbuf;
			// Four flags, because the count has no paging placeholders.
			short[] GXv_int3 = new short[4];
			Object[] GXv_Object4 = new Object[2];
			scmdbuf = "SELECT COUNT(*) FROM (tarea T1 INNER JOIN tablero T2 ON T2.TABL_ID = T1.TABL_ID)";
			scmdbuf = scmdbuf + conditional_where( GXv_int3, AV16TARE_DESCRIPCION, AV24TARE_USUARIO_REG, AV10Fecha, AV20MostrarBlancoProy);
			GXv_Object4[0] = scmdbuf;
			GXv_Object4[1] = GXv_int3;
			return GXv_Object4 ;
		}

		/// <summary>
		/// dynConstraints order: description, user, date, show-blank flag, board id. The result is
		/// {SQL text, flag array}; other cursor indexes fall through to the base class.
		/// </summary>
		public override Object[] getDynamicStatement( int cursor ,
													  IGxContext context ,
													  Object[] dynConstraints )
		{
			switch ( cursor )
			{
					case 0 :
						return conditional_H001X2(context, (string)dynConstraints[0] , (string)dynConstraints[1] , (DateTime)dynConstraints[2] , (short)dynConstraints[3] , (long)dynConstraints[4] );
					case 1 :
						return conditional_H001X3(context, (string)dynConstraints[0] , (string)dynConstraints[1] , (DateTime)dynConstraints[2] , (short)dynConstraints[3] , (long)dynConstraints[4] );
			}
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
				Object[] prmH001X2;
				prmH001X2 = new Object[] {
				new Object[] {"@AV6TABL_ID",SqlDbType.Decimal,10,0} ,
				new Object[] {"@lV16TARE_DESCRIPCION",SqlDbType.VarChar,400,0} ,
				new Object[] {"@AV24TARE_USUARIO_REG",SqlDbType.VarChar,20,0} ,
				new Object[] {"@AV10Fecha",SqlDbType.DateTime,8,0} ,
				new Object[] {"@GXPagingFrom2",SqlDbType.Int,9,0} ,
				new Object[] {"@GXPagingTo2",SqlDbType.Int,9,0}
				};
				Object[] prmH001X3;
				prmH001X3 = new Object[] {
				new Object[] {"@AV6TABL_ID",SqlDbType.Decimal,10,0} ,
				new Object[] {"@lV16TARE_DESCRIPCION",SqlDbType.VarChar,400,0} ,
				new Object[] {"@AV24TARE_USUARIO_REG",SqlDbType.VarChar,20,0} ,
				new Object[] {"@AV10Fecha",SqlDbType.DateTime,8,0}
				};
				def= new CursorDef[] {
					new CursorDef("H001X2", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH001X2,11, GxCacheFrequency.OFF ,false,false )
					,new CursorDef("H001X3", "scmdbuf",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH001X3,1, GxCacheFrequency.OFF ,false,false )
				};
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
					// Value and wasNull entries alternate per column, except TARE_ID and TABL_ID
					// (columns 7 and 9), which get no null flag. That gives 16 buffer entries for
					// 9 columns.
					case 0 :
						((string[]) buf[0])[0] = rslt.getVarchar(1);
						((bool[]) buf[1])[0] = rslt.wasNull(1);
						((DateTime[]) buf[2])[0] = rslt.getGXDateTime(2);
						((bool[]) buf[3])[0] = rslt.wasNull(2);
						((string[]) buf[4])[0] = rslt.getVarchar(3);
						((bool[]) buf[5])[0] = rslt.wasNull(3);
						((string[]) buf[6])[0] = rslt.getVarchar(4);
						((bool[]) buf[7])[0] = rslt.wasNull(4);
						((string[]) buf[8])[0] = rslt.getVarchar(5);
						((bool[]) buf[9])[0] = rslt.wasNull(5);
						((string[]) buf[10])[0] = rslt.getVarchar(6);
						((bool[]) buf[11])[0] = rslt.wasNull(6);
						((long[]) buf[12])[0] = rslt.getLong(7);
						((string[]) buf[13])[0] = rslt.getVarchar(8);
						((bool[]) buf[14])[0] = rslt.wasNull(8);
						((long[]) buf[15])[0] = rslt.getLong(9);
						return;
					case 1 :
						((long[]) buf[0])[0] = rslt.getLong(1);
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
					// parms[0..5] are the flags and parms[6..11] the values, in placeholder order;
					// sIdx advances only for unflagged entries. For example, no description and no
					// date give flags 0,1,0,1,0,0, so the board id binds at 1, the user at 2 and
					// the paging values at 3 and 4.
					case 0 :
						sIdx = 0;
						if ( (short)parms[0] == 0 )
						{
							sIdx = (short)(sIdx+1);
							stmt.SetParameter(sIdx, (long)parms[6]);
						}
						if ( (short)parms[1] == 0 )
						{
							sIdx = (short)(sIdx+1);
							stmt.SetParameter(sIdx, (string)parms[7]);
						}
						if ( (short)parms[2] == 0 )
						{
							sIdx = (short)(sIdx+1);
							stmt.SetParameter(sIdx, (string)parms[8]);
						}
						if ( (short)parms[3] == 0 )
						{
							sIdx = (short)(sIdx+1);
							stmt.SetParameter(sIdx, (DateTime)parms[9]);
						}
						if ( (short)parms[4] == 0 )
						{
							sIdx = (short)(sIdx+1);
							stmt.SetParameter(sIdx, (long)parms[10]);
						}
						if ( (short)parms[5] == 0 )
						{
							sIdx = (short)(sIdx+1);
							stmt.SetParameter(sIdx, (long)parms[11]);
						}
						return;
					// Same scheme with four flags and the values at parms[4..7].
					case 1 :
						sIdx = 0;
						if ( (short)parms[0] == 0 )
						{
							sIdx = (short)(sIdx+1);
							stmt.SetParameter(sIdx, (long)parms[4]);
						}
						if ( (short)parms[1] == 0 )
						{
							sIdx = (short)(sIdx+1);
							stmt.SetParameter(sIdx, (string)parms[5]);
						}
						if ( (short)parms[2] == 0 )
						{
							sIdx = (short)(sIdx+1);
							stmt.SetParameter(sIdx, (string)parms[6]);
						}
						if ( (short)parms[3] == 0 )
						{
							sIdx = (short)(sIdx+1);
							stmt.SetParameter(sIdx, (DateTime)parms[7]);
						}
						return;
			}
		}

	}

}
