/*
 * Forwards five audit strings to a procedure named apract_guardar_auditoria, which is loaded by
 * name at run time through ClassLoader.Execute. The current context is passed as the constructor
 * argument and the strings as the arguments of execute. Both constructors look up the AFPrivado
 * and Default data stores. execute calls initialize and then executePrivate, and executeSubmit
 * does the same on a new instance queued to the thread pool.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Web.Security;
using GeneXus.Programs;
namespace GeneXus.Programs {
	public class pract_guardar_auditoria : GXProcedure
	{
		private string AV2AActUsu ;
		private string AV3AActUsuNom ;
		private string AV4AActPgmNom ;
		private string AV5AActPgmDes ;
		private string AV6AActDes ;
		private IGxDataStore dsAFPrivado ;
		private IGxDataStore dsDefault ;
		private Object[] args ;

		public pract_guardar_auditoria( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			dsAFPrivado = this.context.GetDataStore("AFPrivado");
			dsDefault = this.context.GetDataStore("Default");
			IsMain = true;
		}

		public pract_guardar_auditoria( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsAFPrivado = this.context.GetDataStore("AFPrivado");
			dsDefault = this.context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		public void execute( string aP0_AActUsu ,
							 string aP1_AActUsuNom ,
							 string aP2_AActPgmNom ,
							 string aP3_AActPgmDes ,
							 string aP4_AActDes )
		{
			this.AV2AActUsu = aP0_AActUsu;
			this.AV3AActUsuNom = aP1_AActUsuNom;
			this.AV4AActPgmNom = aP2_AActPgmNom;
			this.AV5AActPgmDes = aP3_AActPgmDes;
			this.AV6AActDes = aP4_AActDes;
			initialize();
			executePrivate();
		}

		public void executeSubmit( string aP0_AActUsu ,
								   string aP1_AActUsuNom ,
								   string aP2_AActPgmNom ,
								   string aP3_AActPgmDes ,
								   string aP4_AActDes )
		{
			pract_guardar_auditoria objpract_guardar_auditoria;
			objpract_guardar_auditoria = new pract_guardar_auditoria();
			objpract_guardar_auditoria.AV2AActUsu = aP0_AActUsu;
			objpract_guardar_auditoria.AV3AActUsuNom = aP1_AActUsuNom;
			objpract_guardar_auditoria.AV4AActPgmNom = aP2_AActPgmNom;
			objpract_guardar_auditoria.AV5AActPgmDes = aP3_AActPgmDes;
			objpract_guardar_auditoria.AV6AActDes = aP4_AActDes;
			objpract_guardar_auditoria.context.SetSubmitInitialConfig(context);
			objpract_guardar_auditoria.initialize();
			// Returns at once, and the forwarded call runs later on a pool thread with its own
			// context configured from this one.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpract_guardar_auditoria);
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((pract_guardar_auditoria)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("Design", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// The array order must match the parameter order of the target's execute method,
			// because the arguments are passed positionally.
			args = new Object[] {AV2AActUsu, AV3AActUsuNom, AV4AActPgmNom, AV5AActPgmDes, AV6AActDes};
			// The assembly, namespace, class and method are given as strings, so a renamed or
			// missing target fails only at run time, inside this call.
			ClassLoader.Execute("apract_guardar_auditoria","GeneXus.Programs","apract_guardar_auditoria", new Object[] {context }, "execute", args);
			cleanup();
		}

		/// <summary>
		/// Closes connections only when the instance owns its context. This cleanup does not call
		/// exitApplication.
		/// </summary>
		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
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
