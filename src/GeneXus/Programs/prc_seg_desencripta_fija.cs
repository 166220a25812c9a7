/*
 * Decrypts a string with a fixed key. executePrivate fetches the key from prc_seg_key_fija,
 * passing its own context, and hands the input and the key to Decrypt64, whose result becomes the
 * only output. execute and executeUdp run this on the calling thread, while executeSubmit runs it
 * on a pool thread from a separately initialized instance. No cursor is opened, so cleanup has
 * only connections to close, and only for a standalone instance.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Threading;
namespace GeneXus.Programs {
	public class prc_seg_desencripta_fija : GXProcedure {
		public prc_seg_desencripta_fija( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		public prc_seg_desencripta_fija( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( string aP0_CAD1 ,
									out string aP1_CAD2 )
		{
			this.AV8CAD1 = aP0_CAD1;
			this.AV9CAD2 = "" ;
			initialize();
			executePrivate();
			aP1_CAD2=this.AV9CAD2;
		}

		public string executeUdp( string aP0_CAD1 )
		{
			execute(aP0_CAD1, out aP1_CAD2);
			return AV9CAD2 ;
		}

		public void executeSubmit( string aP0_CAD1 ,
									out string aP1_CAD2 )
		{
			prc_seg_desencripta_fija objprc_seg_desencripta_fija;
			objprc_seg_desencripta_fija = new prc_seg_desencripta_fija();
			objprc_seg_desencripta_fija.AV8CAD1 = aP0_CAD1;
			objprc_seg_desencripta_fija.AV9CAD2 = "" ;
			objprc_seg_desencripta_fija.context.SetSubmitInitialConfig(context);
			objprc_seg_desencripta_fija.initialize();
			// Returns without waiting; the worker instance holds its own copy of the input.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objprc_seg_desencripta_fija);
			aP1_CAD2=this.AV9CAD2;
		}

		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((prc_seg_desencripta_fija)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("Design", e);
				throw e;
			}
		}

		void executePrivate( )
		{
			GXt_char1 = AV10Key;
			new prc_seg_key_fija(context ).execute( out  GXt_char1) ;
			AV10Key = GXt_char1;
			// The key is fetched on every call, and initialize empties AV10Key beforehand, so no
			// key from an earlier call is reused.
			AV9CAD2 = Decrypt64( AV8CAD1,  AV10Key);
			cleanup();
		}

		public override void cleanup( )
		{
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
			AV10Key = "";
			GXt_char1 = "";
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private string GXt_char1 ;
		private string AV8CAD1 ;
		private string AV9CAD2 ;
		private string AV10Key ;
		private string aP1_CAD2 ;
	}

}
