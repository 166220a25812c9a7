/*
 * Deletes every stored file record whose date is not today, along with the file it names on disk.
 * executePrivate walks the rows of cursor 0 from prc_seg_borrar_file__default. For each old row it
 * removes the file if present, then deletes the row through cursor 1. cleanup then commits and
 * closes connections when this instance owns its context. initialize must run first, since it
 * builds the cursor provider, the file object and today's date used by the loop.
 */
using System;
using System.Data;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;

namespace GeneXus.Programs
{
	public class prc_seg_borrar_file : GXProcedure
	{
		public prc_seg_borrar_file( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores(context);
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		public prc_seg_borrar_file( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		public void execute( )
		{
			initialize();
			executePrivate();
		}

		public void executeSubmit( )
		{
			prc_seg_borrar_file objprc_seg_borrar_file;
			objprc_seg_borrar_file = new prc_seg_borrar_file();
			objprc_seg_borrar_file.context.SetSubmitInitialConfig(context);
			objprc_seg_borrar_file.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objprc_seg_borrar_file);
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((prc_seg_borrar_file)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("Design", e);
				throw;
			}
		}

		private void executePrivate( )
		{
			AV10Dia = (short)(DateTimeUtil.Day( Gx_date));
			/* Using cursor P003P2 */
			pr_default.execute(0);
			// Rows are read until the cursor reports status 101, and each fetch overwrites the
			// one-slot P003P2 arrays, so their values are copied out first.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A195ArcFch = P003P2_A195ArcFch[0];
				A8ArcID = P003P2_A8ArcID[0];
				A196ArcNom = P003P2_A196ArcNom[0];
				// ResetTime drops the time part, so only the day counts: a row stamped yesterday
				// at any hour is deleted, and one stamped today at any hour is kept.
				if ( DateTimeUtil.ResetTime( A195ArcFch) != Gx_date )
				{
					AV8FILE.Source = A196ArcNom;
					if ( AV8FILE.Exists() )
					{
						// The row is deleted below whether or not the file still existed.
						AV8FILE.Delete();
					}
					/* Using cursor P003P3 */
					pr_default.execute(1, new Object[] {A8ArcID});
					pr_default.close(1);
					dsDefault.SmartCacheProvider.SetUpdated("ACMARC10") ;
				}
				pr_default.readNext(0);
			}
			pr_default.close(0);
			cleanup();
		}

		public override void cleanup( )
		{
			// Commits the row deletions made by the loop before any connection is closed.
			context.CommitDataStores("prc_seg_borrar_file",pr_default);
			 CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors()
		{
		}

		public override void initialize( )
		{
			Gx_date = DateTime.MinValue;
			scmdbuf = "";
			P003P2_A195ArcFch = new DateTime[] {DateTime.MinValue} ;
			P003P2_A8ArcID = new string[] {""} ;
			P003P2_A196ArcNom = new string[] {""} ;
			A195ArcFch = DateTime.MinValue;
			A8ArcID = "";
			A196ArcNom = "";
			AV8FILE = new GxFile(context.GetPhysicalPath());
			// Each inner array lists the output buffers for the cursor of the same index: cursor 0
			// fills the three P003P2 arrays, and the delete cursor has none.
			pr_default = new DataStoreProvider(context, new prc_seg_borrar_file__default(),
				new Object[][] {
					new Object[] {
					P003P2_A195ArcFch, P003P2_A8ArcID, P003P2_A196ArcNom
					}
					, new Object[] {
					}
				}
			);
			/* GeneXus formulas. */
			Gx_date = DateTimeUtil.Today( context);
			Gx_date = DateTimeUtil.Today( context);
			context.Gx_err = 0;
		}

		private short AV10Dia ;
		private string scmdbuf ;
		private DateTime A195ArcFch ;
		private DateTime Gx_date ;
		private string A196ArcNom ;
		private string A8ArcID ;
		private IGxDataStore dsAFPrivado ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private DateTime[] P003P2_A195ArcFch ;
		private string[] P003P2_A8ArcID ;
		private string[] P003P2_A196ArcNom ;
		private GxFile AV8FILE ;
	}

	public class prc_seg_borrar_file__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			// Array order fixes the cursor numbers used in executePrivate: index 0 is the select
			// loop and index 1 the delete.
			return new Cursor[] {
				new ForEachCursor(def[0])
				,new UpdateCursor(def[1])
			};
		}

		private static CursorDef[] def ;
		private void cursorDefinitions()
		{
			// def is static, so the definitions are built once and shared by every helper
			// instance.
			if ( def == null )
			{
				Object[] prmP003P2 ;
				prmP003P2 = new Object[] {
				} ;
				Object[] prmP003P3 ;
				prmP003P3 = new Object[] {
				new Object[] {"@ArcID",SqlDbType.NVarChar,100,0}
				} ;
				 // The SELECT locks its rows for update and orders them by ArcID, and the DELETE
				 // binds ArcID as a 100-character NVarChar.
				 def = new CursorDef[] {
					 new CursorDef("P003P2", "SELECT ArcFch, ArcID, ArcNom FROM ACMARC10 ORDER BY ArcID FOR UPDATE",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP003P2,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("P003P3", "DELETE FROM ACMARC10  WHERE ArcID = @ArcID", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP003P3)
				 };
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
					// Columns are read by position, in SELECT order, into buf slots 0 to 2, which
					// are the P003P2 arrays given in initialize.
					case 0 :
						((DateTime[]) buf[0])[0] = rslt.getGXDateTime(1);
						((string[]) buf[1])[0] = rslt.getVarchar(2);
						((string[]) buf[2])[0] = rslt.getLongVarchar(3);
						return;
			}
		}

		public void setParameters( int cursor ,
									IFieldSetter stmt ,
									Object[] parms )
		{
			switch ( cursor )
			{
					// Only cursor 1 takes a parameter, and parms[0] is the ArcID passed in
					// executePrivate.
					case 1 :
						stmt.SetParameter(1, (string)parms[0]);
						return;
			}
		}

	}

}
