/*
 * A procedure with no work of its own: executePrivate only calls cleanup, so execute resets the
 * error code, closes connections when run as the main program, and exits.
 */
using GeneXus;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GeneXus.Programs{
	public class prc_completardatos : GXProcedure
	{
		public prc_completardatos( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		public prc_completardatos( IGxContext context )
		{
			this.context = context;
			IsMain = false;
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
		/// Queues the empty body on a thread pool thread in a separate instance and returns at
		/// once.
		/// </summary>
		public void executeSubmit( )
		{
			prc_completardatos objprc_completardatos;
			objprc_completardatos = new prc_completardatos();
			objprc_completardatos.context.SetSubmitInitialConfig(context);
			objprc_completardatos.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objprc_completardatos);
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((prc_completardatos)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("Design", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// Nothing runs before cleanup, so execute and executeSubmit have no effect beyond
			// cleanup and exitApplication.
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

	}

}
