/*
 * Makes sure that table TBGRAF10 has a row for the current month, and creates one when it is
 * missing. S111 builds a short month label from today's date and looks it up with cursor 0. When
 * no row comes back, S111 calls S121, which reads the highest MesId with cursor 1 and inserts a
 * row with the next id through cursor 2. Row values move through the P003R2 and P003R3 arrays
 * registered in initialize, and prc_crear_mes__default supplies the SQL, fills those arrays and
 * binds the parameters. The insert is committed in cleanup, which executePrivate always reaches.
 */
using System;
using System.Data;
using GeneXus.Application;
using GeneXus.Http;
using System.Data.SqlTypes;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Programs;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   public class prc_crear_mes : GXProcedure
   {
      /// <summary>
      /// Standalone constructor: it owns its context and both data stores, so IsMain makes cleanup
      /// close the connections.
      /// </summary>
      public prc_crear_mes( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsAFPrivado = context.GetDataStore( "AFPrivado");
         dsDefault = context.GetDataStore( "Default");
         IsMain = true;
         context.SetDefaultTheme("TemaAdminLTE");
      }

      /// <summary>
      /// Uses the caller's context and data stores; cleanup then leaves the caller's connections
      /// open, but it still commits.
      /// </summary>
      public prc_crear_mes( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsAFPrivado = context.GetDataStore( "AFPrivado");
         dsDefault = context.GetDataStore( "Default");
      }

      public void release( )
      {
      }

      public void execute( )
      {
         initialize();
         executePrivate();
      }

      /// <summary>
      /// The queued instance gets its own context, seeded from this one's submit settings, and is
      /// initialized before queueing, so the worker thread only runs executePrivate.
      /// </summary>
      public void executeSubmit( )
      {
         prc_crear_mes objprc_crear_mes;
         objprc_crear_mes = new prc_crear_mes();
         objprc_crear_mes.context.SetSubmitInitialConfig(context);
         objprc_crear_mes.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objprc_crear_mes);
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((prc_crear_mes)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Design", e);
            throw;
         }
      }

      void executePrivate( )
      {
         /* Execute user event: Main Start */
         S111 ();
         // Both paths end in cleanup, so the commit there runs whether or not the routine returns
         // early.
         if ( returnInSub )
         {
            cleanup();
            return;
         }
         /* Execute user event: Main End */
         cleanup();
      }

      protected void S111( )
      {
         /* 'LOAD' Routine */
         AV13MesId = 0;
         AV8Fechahoy = DateTimeUtil.Today( context);
         AV9MesDesc = StringUtil.Upper( DateTimeUtil.CMonth( AV8Fechahoy, "spa"));
         // The short label is the first three letters of the upper-cased month name, a space, and
         // the year from Gx_date, which initialize also sets to today; a month name MARZO in year
         // N gives "MAR N".
         AV10MesDescC = StringUtil.Trim( StringUtil.Substring( AV9MesDesc, 1, 3)) + " " + StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( Gx_date)), 10, 0));
         // Records whether cursor 0 returned a row; it stays 0 when the label is absent, and that
         // triggers S121.
         AV18GXLvl10 = 0;
         /* Using cursor P003R2 */
         pr_default.execute(0, new Object[] {AV10MesDescC});
         // The loop runs until the cursor status becomes 101, but it breaks after the first row,
         // because the query already asks for at most one. Each A field takes the value that
         // getResults wrote into its P003R2 array.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A85MesDescC = P003R2_A85MesDescC[0];
            n85MesDescC = P003R2_n85MesDescC[0];
            A83MesId = P003R2_A83MesId[0];
            A378MesFchIni = P003R2_A378MesFchIni[0];
            n378MesFchIni = P003R2_n378MesFchIni[0];
            A377MesFchFin = P003R2_A377MesFchFin[0];
            n377MesFchFin = P003R2_n377MesFchFin[0];
            AV18GXLvl10 = 1;
            AV13MesId = A83MesId;
            AV12MesFchIni = A378MesFchIni;
            AV11MesFchFin = A377MesFchFin;
            AV10MesDescC = A85MesDescC;
            /* Exiting from a For First loop. */
            if (true) break;
         }
         pr_default.close(0);
         if ( AV18GXLvl10 == 0 )
         {
            S121 ();
            if (returnInSub) return;
         }
      }

      protected void S121( )
      {
         /* 'CREANUEVO' Routine */
         AV9MesDesc = StringUtil.Upper( DateTimeUtil.CMonth( Gx_date, "spa"));
         AV10MesDescC = StringUtil.Trim( StringUtil.Substring( AV9MesDesc, 1, 3)) + " " + StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( Gx_date)), 10, 0));
         // Gets the first day of the month: subtracting the day number lands on the last day of
         // the previous month, and adding one moves to day 1. On day 17, the code goes back 17
         // days to the previous month's end, then forward 1.
         AV12MesFchIni = DateTimeUtil.DAdd( DateTimeUtil.DAdd( Gx_date, -(DateTimeUtil.Day( Gx_date))), 1);
         // The period ends on the last day of Gx_date's month.
         AV11MesFchFin = DateTimeUtil.DateEndOfMonth( Gx_date);
         /* Using cursor P003R3 */
         pr_default.execute(1);
         // Cursor 1 yields at most one row, holding the largest MesId. On an empty table no row
         // comes back, and AV13MesId keeps the 0 set at the start of S111.
         while ( (pr_default.getStatus(1) != 101) )
         {
            A83MesId = P003R3_A83MesId[0];
            AV13MesId = A83MesId;
            /* Exiting from a For First loop. */
            if (true) break;
         }
         pr_default.close(1);
         // The new id is the largest plus one: a largest id of 41 gives 42, and an empty table
         // gives 1.
         AV13MesId = (long)(AV13MesId+1);
         A83MesId = AV13MesId;
         // MesDesc holds the full upper-cased month name plus the year, such as "MARZO N", while
         // MesDescC keeps the three-letter form that S111 looks up.
         A84MesDesc = AV9MesDesc + " " + StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( Gx_date)), 10, 0));
         // Each n flag set to false marks its column as not null; setParameters binds NULL only
         // where a flag is true.
         n84MesDesc = false;
         A85MesDescC = AV10MesDescC;
         n85MesDescC = false;
         A378MesFchIni = AV12MesFchIni;
         n378MesFchIni = false;
         A377MesFchFin = AV11MesFchFin;
         n377MesFchFin = false;
         A380MesFlgCon = "S";
         n380MesFlgCon = false;
         // MesOrd takes the same number as MesId, narrowed to short to fit the SmallInt parameter.
         A86MesOrd = (short)(AV13MesId);
         n86MesOrd = false;
         A376MesEst = "A";
         n376MesEst = false;
         // The registering user comes from the session value SES_CODIGO_USUARIO, and the
         // registration time comes from the database server clock through pr_default.
         A381MesUsuReg = AV14WEBSESSION.Get("SES_CODIGO_USUARIO");
         n381MesUsuReg = false;
         A379MesFchReg = DateTimeUtil.ServerNow( context, pr_default);
         n379MesFchReg = false;
         /* Using cursor P003R4 */
         pr_default.execute(2, new Object[] {A83MesId, n84MesDesc, A84MesDesc, n85MesDescC, A85MesDescC, n378MesFchIni, A378MesFchIni, n377MesFchFin, A377MesFchFin, n380MesFlgCon, A380MesFlgCon, n376MesEst, A376MesEst, n381MesUsuReg, A381MesUsuReg, n379MesFchReg, A379MesFchReg, n86MesOrd, A86MesOrd});
         pr_default.close(2);
         // Marks TBGRAF10 as updated in the smart cache of the Default data store.
         dsDefault.SmartCacheProvider.SetUpdated("TBGRAF10") ;
         // A status of 1 after the insert becomes error 1 with the GXM_noupdate message, and any
         // other status clears the error.
         if ( (pr_default.getStatus(2) == 1) )
         {
            context.Gx_err = 1;
            Gx_emsg = (string)(context.GetMessage( "GXM_noupdate", ""));
         }
         else
         {
            context.Gx_err = 0;
            Gx_emsg = "";
         }
      }

      public override void cleanup( )
      {
         // Commits the work done through pr_default, including any insert from S121, before
         // cursors and connections are closed.
         context.CommitDataStores("prc_crear_mes",pr_default);
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         AV8Fechahoy = (DateTime)(DateTime.MinValue);
         AV9MesDesc = "";
         AV10MesDescC = "";
         Gx_date = DateTime.MinValue;
         scmdbuf = "";
         // These one-element arrays are the row buffers that getResults fills for cursors 0 and 1.
         P003R2_A85MesDescC = new string[] {""} ;
         P003R2_n85MesDescC = new bool[] {false} ;
         P003R2_A83MesId = new long[1] ;
         P003R2_A378MesFchIni = new DateTime[] {DateTime.MinValue} ;
         P003R2_n378MesFchIni = new bool[] {false} ;
         P003R2_A377MesFchFin = new DateTime[] {DateTime.MinValue} ;
         P003R2_n377MesFchFin = new bool[] {false} ;
         A85MesDescC = "";
         A378MesFchIni = DateTime.MinValue;
         A377MesFchFin = DateTime.MinValue;
         AV12MesFchIni = DateTime.MinValue;
         AV11MesFchFin = DateTime.MinValue;
         P003R3_A83MesId = new long[1] ;
         A84MesDesc = "";
         A380MesFlgCon = "";
         A376MesEst = "";
         A381MesUsuReg = "";
         AV14WEBSESSION = context.GetSession();
         A379MesFchReg = (DateTime)(DateTime.MinValue);
         Gx_emsg = "";
         // The provider gets one buffer list per cursor, in cursor order: seven arrays for cursor
         // 0, one for cursor 1 and none for the insert cursor 2. getResults writes into these
         // lists by position.
         pr_default = new DataStoreProvider(context, new prc_crear_mes__default(),
            new Object[][] {
                new Object[] {
               P003R2_A85MesDescC, P003R2_n85MesDescC, P003R2_A83MesId, P003R2_A378MesFchIni, P003R2_n378MesFchIni, P003R2_A377MesFchFin, P003R2_n377MesFchFin
               }
               , new Object[] {
               P003R3_A83MesId
               }
               , new Object[] {
               }
            }
         );
         // Gx_date is fixed to today here, so S111 and S121 both use the date taken at
         // initialization.
         Gx_date = DateTimeUtil.Today( context);
         /* GeneXus formulas. */
         Gx_date = DateTimeUtil.Today( context);
         context.Gx_err = 0;
      }

      private short AV18GXLvl10 ;
      private short A86MesOrd ;
      private int GX_INS9 ;
      private long AV13MesId ;
      private long A83MesId ;
      private String scmdbuf ;
      private String Gx_emsg ;
      private DateTime A379MesFchReg ;
      private DateTime AV8Fechahoy ;
      private DateTime Gx_date ;
      private DateTime A378MesFchIni ;
      private DateTime A377MesFchFin ;
      private DateTime AV12MesFchIni ;
      private DateTime AV11MesFchFin ;
      private bool returnInSub ;
      private bool n85MesDescC ;
      private bool n378MesFchIni ;
      private bool n377MesFchFin ;
      private bool n84MesDesc ;
      private bool n380MesFlgCon ;
      private bool n86MesOrd ;
      private bool n376MesEst ;
      private bool n381MesUsuReg ;
      private bool n379MesFchReg ;
      private String AV9MesDesc ;
      private String AV10MesDescC ;
      private String A85MesDescC ;
      private String A84MesDesc ;
      private String A380MesFlgCon ;
      private String A376MesEst ;
      private String A381MesUsuReg ;
      private IGxSession AV14WEBSESSION ;
      private IGxDataStore dsAFPrivado ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private String[] P003R2_A85MesDescC ;
      private bool[] P003R2_n85MesDescC ;
      private long[] P003R2_A83MesId ;
      private DateTime[] P003R2_A378MesFchIni ;
      private bool[] P003R2_n378MesFchIni ;
      private DateTime[] P003R2_A377MesFchFin ;
      private bool[] P003R2_n377MesFchFin ;
      private long[] P003R3_A83MesId ;
   }

   /// <summary>
   /// Supplies the SQL, the parameter metadata, the result reading and the parameter binding for
   /// the three cursors of prc_crear_mes, indexed 0 to 2 as pr_default calls them.
   /// </summary>
   public class prc_crear_mes__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         // Cursors 0 and 1 are read cursors built on def[0] and def[1]; cursor 2 is the update
         // cursor that runs the INSERT.
         return new Cursor[] {
             new ForEachCursor(def[0])
            ,new ForEachCursor(def[1])
            ,new UpdateCursor(def[2])
         };
      }

      /// <summary>
      /// def is static, so the definitions are built once, on the first getCursors call, and shared
      /// by every instance.
      /// </summary>
      private static CursorDef[] def;

      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP003R2;
            // Each parameter entry lists a name, an SqlDbType and two size values; the lookup
            // label is NVarChar with size 40.
            prmP003R2 = new Object[] {
            new Object[] {"@AV10MesDescC",SqlDbType.NVarChar,40,0}
            };
            Object[] prmP003R3;
            prmP003R3 = new Object[] {
            };
            Object[] prmP003R4;
            prmP003R4 = new Object[] {
            new Object[] {"@MesId",SqlDbType.Decimal,10,0} ,
            new Object[] {"@MesDesc",SqlDbType.NVarChar,40,0} ,
            new Object[] {"@MesDescC",SqlDbType.NVarChar,40,0} ,
            new Object[] {"@MesFchIni",SqlDbType.DateTime,8,0} ,
            new Object[] {"@MesFchFin",SqlDbType.DateTime,8,0} ,
            new Object[] {"@MesFlgCon",SqlDbType.NVarChar,1,0} ,
            new Object[] {"@MesEst",SqlDbType.NVarChar,1,0} ,
            new Object[] {"@MesUsuReg",SqlDbType.NVarChar,40,0} ,
            new Object[] {"@MesFchReg",SqlDbType.DateTime,10,8} ,
            new Object[] {"@MesOrd",SqlDbType.SmallInt,4,0}
            };
            // Cursor 0 finds a month by its short label and cursor 1 finds the highest MesId, each
            // with LIMIT 1. Cursor 1 takes no parameters.
            def= new CursorDef[] {
                new CursorDef("P003R2", "SELECT MesDescC, MesId, MesFchIni, MesFchFin FROM TBGRAF10 WHERE MesDescC = @AV10MesDescC ORDER BY MesDescC LIMIT 1",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP003R2,1, GxCacheFrequency.OFF ,false,true )
               ,new CursorDef("P003R3", "SELECT MesId FROM TBGRAF10 ORDER BY MesId DESC LIMIT 1",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP003R3,1, GxCacheFrequency.OFF ,false,true )
               ,new CursorDef("P003R4", "INSERT INTO TBGRAF10(MesId, MesDesc, MesDescC, MesFchIni, MesFchFin, MesFlgCon, MesEst, MesUsuReg, MesFchReg, MesOrd) VALUES(@MesId, @MesDesc, @MesDescC, @MesFchIni, @MesFchFin, @MesFlgCon, @MesEst, @MesUsuReg, @MesFchReg, @MesOrd)", GxErrorMask.GX_NOMASK,prmP003R4)
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         // Result columns are numbered from 1. The buf slots follow the order of the arrays given
         // in initialize, and each wasNull result goes to the matching n flag array.
         switch ( cursor )
         {
               case 0 :
                  ((String[]) buf[0])[0] = rslt.getVarchar(1);
                  ((bool[]) buf[1])[0] = rslt.wasNull(1);
                  ((long[]) buf[2])[0] = rslt.getLong(2);
                  ((DateTime[]) buf[3])[0] = rslt.getGXDate(3);
                  ((bool[]) buf[4])[0] = rslt.wasNull(3);
                  ((DateTime[]) buf[5])[0] = rslt.getGXDate(4);
                  ((bool[]) buf[6])[0] = rslt.wasNull(4);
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
         // Cursor 1 needs no case because it has no parameters; cursor 0 binds the short label as
         // its only parameter.
         switch ( cursor )
         {
               case 0 :
                  stmt.SetParameter(1, (String)parms[0]);
                  return;
               case 2 :
                  // For the insert, parms holds MesId at 0 and then flag and value pairs. A true
                  // flag at parms[1] binds NULL to parameter 2 and ignores parms[2], and the same
                  // pattern runs up to parameter 10.
                  stmt.SetParameter(1, (long)parms[0]);
                  if ( (bool)parms[1] )
                  {
                     stmt.setNull( 2 , SqlDbType.NVarChar );
                  }
                  else
                  {
                     stmt.SetParameter(2, (String)parms[2]);
                  }
                  if ( (bool)parms[3] )
                  {
                     stmt.setNull( 3 , SqlDbType.NVarChar );
                  }
                  else
                  {
                     stmt.SetParameter(3, (String)parms[4]);
                  }
                  if ( (bool)parms[5] )
                  {
                     stmt.setNull( 4 , SqlDbType.DateTime );
                  }
                  else
                  {
                     stmt.SetParameter(4, (DateTime)parms[6]);
                  }
                  if ( (bool)parms[7] )
                  {
                     stmt.setNull( 5 , SqlDbType.DateTime );
                  }
                  else
                  {
                     stmt.SetParameter(5, (DateTime)parms[8]);
                  }
                  if ( (bool)parms[9] )
                  {
                     stmt.setNull( 6 , SqlDbType.NVarChar );
                  }
                  else
                  {
                     stmt.SetParameter(6, (String)parms[10]);
                  }
                  if ( (bool)parms[11] )
                  {
                     stmt.setNull( 7 , SqlDbType.NVarChar );
                  }
                  else
                  {
                     stmt.SetParameter(7, (String)parms[12]);
                  }
                  if ( (bool)parms[13] )
                  {
                     stmt.setNull( 8 , SqlDbType.NVarChar );
                  }
                  else
                  {
                     stmt.SetParameter(8, (String)parms[14]);
                  }
                  if ( (bool)parms[15] )
                  {
                     stmt.setNull( 9 , SqlDbType.DateTime );
                  }
                  else
                  {
                     stmt.SetParameterDatetime(9, (DateTime)parms[16]);
                  }
                  if ( (bool)parms[17] )
                  {
                     stmt.setNull( 10 , SqlDbType.SmallInt );
                  }
                  else
                  {
                     stmt.SetParameter(10, (short)parms[18]);
                  }
                  return;
         }
      }

   }

}
