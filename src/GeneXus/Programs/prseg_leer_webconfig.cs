/*
 * Looks up one application setting by key and reports the result with a flag: "N" when the lookup
 * completed, or "S" when it threw, in which case the value holds the exception message. No data
 * stores are fetched, and executePrivate ends with cleanup.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using GeneXus.Http;
using System.Threading;
using System.Net.Security;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	public class prseg_leer_webconfig : GXProcedure
	{
		public prseg_leer_webconfig( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		/// <summary>
		/// Nested form: it uses the caller's context, so cleanup leaves its connections open.
		/// </summary>
		public prseg_leer_webconfig( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// Value and flag start empty and get their final contents in executePrivate.
		/// </summary>
		public void execute( string aP0_KEY ,
							 out string aP1_VALOR ,
							 out string aP2_ERROR )
		{
			this.AV9KEY = aP0_KEY;
			this.AV10VALOR = "" ;
			this.AV8ERROR = "" ;
			initialize();
			executePrivate();
			aP1_VALOR=this.AV10VALOR;
			aP2_ERROR=this.AV8ERROR;
		}

		/// <summary>
		/// Returns the outcome flag and passes the setting value back through the out parameter.
		/// </summary>
		public string executeUdp( string aP0_KEY ,
								  out string aP1_VALOR )
		{
			execute(aP0_KEY, out aP1_VALOR, out aP2_ERROR);
			return AV8ERROR ;
		}

		/// <summary>
		/// Runs the lookup on a new instance on the thread pool and returns without waiting for it.
		/// </summary>
		public void executeSubmit( string aP0_KEY ,
								   out string aP1_VALOR ,
								   out string aP2_ERROR )
		{
			prseg_leer_webconfig objprseg_leer_webconfig;
			objprseg_leer_webconfig = new prseg_leer_webconfig();
			objprseg_leer_webconfig.AV9KEY = aP0_KEY;
			objprseg_leer_webconfig.AV10VALOR = "" ;
			objprseg_leer_webconfig.AV8ERROR = "" ;
			objprseg_leer_webconfig.context.SetSubmitInitialConfig(context);
			objprseg_leer_webconfig.initialize();
			ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback( executePrivateCatch )), objprseg_leer_webconfig);
			aP1_VALOR=this.AV10VALOR;
			aP2_ERROR=this.AV8ERROR;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((prseg_leer_webconfig)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("Design", e);
				throw;
			}
		}

		void executePrivate( )
		{
			try
			{
				NameValueCollection appSettings = ConfigurationManager.AppSettings;
				// NameValueCollection.Get returns null for a key that is not present, so a missing
				// key gives a null value together with flag "N".
				AV10VALOR = appSettings.Get(AV9KEY);
				AV8ERROR = "N";
			}
			catch ( Exception e )
			{
				// On any exception the message replaces the value and the flag becomes "S";
				// cleanup still runs after the catch.
				AV10VALOR = e.Message;
				AV8ERROR = "S";
			}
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
			context.Gx_err = 0;
		}

		private string AV8ERROR ;
		private string AV9KEY ;
		private string AV10VALOR ;
		private string aP1_VALOR ;
		private string aP2_ERROR ;
	}
}
