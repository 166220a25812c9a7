/*
 * Runs the procedure aprc_get_formt_fecha, which is found by name at run time, passing it an
 * attribute name and returning the script string it produces. Callers use execute, or executeUdp
 * for the same call with the script as the return value, or executeSubmit, which queues a fresh
 * instance on the thread pool. Each path calls initialize before executePrivate, and
 * executePrivate ends in cleanup.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Utils;

namespace GeneXus.Programs
{
	public class prc_get_formt_fecha : GXProcedure
	{
		public prc_get_formt_fecha( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores(context);
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
			// IsMain marks an instance that owns its context, so cleanup closes that context's
			// connections; the constructor that takes a context leaves the caller's connections
			// open.
			IsMain = true;
		}

		public prc_get_formt_fecha( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		public void execute( string aP0_GxAtributoName ,
							out string aP1_GxScript )
		{
			this.GxAtributoName = aP0_GxAtributoName;
			this.GxScript = "" ;
			initialize();
			executePrivate();
			aP1_GxScript=this.GxScript;
		}

		public string executeUdp( string aP0_GxAtributoName )
		{
			execute(aP0_GxAtributoName, out aP1_GxScript);
			return GxScript ;
		}

		public void executeSubmit( string aP0_GxAtributoName ,
								   out string aP1_GxScript )
		{
			prc_get_formt_fecha objprc_get_formt_fecha;
			objprc_get_formt_fecha = new prc_get_formt_fecha();
			objprc_get_formt_fecha.GxAtributoName = aP0_GxAtributoName;
			objprc_get_formt_fecha.GxScript = "" ;
			objprc_get_formt_fecha.context.SetSubmitInitialConfig(context);
			objprc_get_formt_fecha.initialize();
			// The queued copy runs under its own context, seeded from this one, and an exception
			// there is logged under Design and rethrown on the pool thread.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objprc_get_formt_fecha);
			aP1_GxScript=this.GxScript;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((prc_get_formt_fecha)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("Design", e);
				throw;
			}
		}

		private void executePrivate( )
		{
			// The out value comes back through args: after the call the second slot holds the
			// script, and if args is null or not two long, GxScript stays empty.
			args = new Object[] {(string)GxAtributoName,(string)GxScript} ;
			ClassLoader.Execute("aprc_get_formt_fecha","GeneXus.Programs","aprc_get_formt_fecha", new Object[] {context }, "execute", args);
			if ( ( args != null ) && ( args.Length == 2 ) )
			{
				GxScript = (string)(args[1]) ;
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
		}

		protected void CloseOpenCursors()
		{
		}

		public override void initialize( )
		{
			context.Gx_err = 0;
		}

		private string GxAtributoName ;
		private string GxScript ;
		private IGxDataStore dsAFPrivado ;
		private IGxDataStore dsDefault ;
		private object[] args ;
		private string aP1_GxScript ;
	}

}
