/*
 * Returns the fixed key by asking prseg_leer_webconfig for the KEY_FIJA setting. The error text
 * that call returns is kept only in AV9ERROR, so callers get the key alone through the out
 * parameter or executeUdp.
 */
using GeneXus;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GeneXus.Programs{
	public class prc_seg_key_fija : GXProcedure
	{
		public prc_seg_key_fija( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		public prc_seg_key_fija( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( out string aP0_Key )
		{
			this.AV8Key = "" ;
			initialize();
			executePrivate();
			aP0_Key=this.AV8Key;
		}

		/// <summary>
		/// Returns the key directly; the out slot it passes to execute is a private field.
		/// </summary>
		public string executeUdp( )
		{
			execute(out aP0_Key );
			return AV8Key ;
		}

		public void executeSubmit( out string aP0_Key )
		{
			prc_seg_key_fija objprc_seg_key_fija;
			objprc_seg_key_fija = new prc_seg_key_fija();
			objprc_seg_key_fija.AV8Key = "" ;
			objprc_seg_key_fija.context.SetSubmitInitialConfig(context);
			objprc_seg_key_fija.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objprc_seg_key_fija);
			aP0_Key=this.AV8Key;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((prc_seg_key_fija)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("Design", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// Reads the KEY_FIJA setting straight into AV8Key; AV9ERROR receives the reader's
			// error text and goes no further.
			new prseg_leer_webconfig(context ).execute(  "KEY_FIJA", out  AV8Key, out  AV9ERROR) ;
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
			AV9ERROR = "";
			context.Gx_err = 0;
		}

		private string AV8Key ;
		private string AV9ERROR ;
		private string aP0_Key ;
	}

}
