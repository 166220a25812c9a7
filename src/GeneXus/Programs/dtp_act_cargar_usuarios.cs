/*
 * Builds a list of Sdtsdt_act_usuario items for one TABL_ID. It calls
 * prc_act_usuario_permitidos_tablero and copies five fields of each returned item into a new item
 * of the result collection. execute runs synchronously and returns the filled collection through
 * its out parameter, and executeUdp wraps it to return the collection directly. executeSubmit
 * prepares a separate instance and queues its executePrivate on the thread pool, where exceptions
 * are logged and rethrown. initialize has to run before executePrivate, because it creates the
 * working collections the loop reads.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Web.Security;
namespace GeneXus.Programs {
	public class dtp_act_cargar_usuarios : GXProcedure
	{
		public dtp_act_cargar_usuarios( )
		{
			// Standalone use: the procedure creates and owns its context, and IsMain makes cleanup
			// close that context's connections.
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		public dtp_act_cargar_usuarios( IGxContext context )
		{
			// Shares the caller's context, so cleanup leaves the caller's connections open.
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( long aP0_TABL_ID ,
							 out GXBaseCollection<Sdtsdt_act_usuario> aP1_Gxm2rootcol )
		{
			this.AV6TABL_ID = aP0_TABL_ID;
			// A fresh result collection on each call, so calling execute twice on one instance
			// doesn't pile up items from the earlier call.
			this.Gxm2rootcol = new GXBaseCollection<Sdtsdt_act_usuario>( context, "sdt_act_usuario", "Intranetu8") ;
			initialize();
			executePrivate();
			aP1_Gxm2rootcol=this.Gxm2rootcol;
		}

		public GXBaseCollection<Sdtsdt_act_usuario> executeUdp( long aP0_TABL_ID )
		{
			execute(aP0_TABL_ID, out aP1_Gxm2rootcol);
			return Gxm2rootcol ;
		}

		public void executeSubmit( long aP0_TABL_ID ,
								   out GXBaseCollection<Sdtsdt_act_usuario> aP1_Gxm2rootcol )
		{
			dtp_act_cargar_usuarios objdtp_act_cargar_usuarios;
			objdtp_act_cargar_usuarios = new dtp_act_cargar_usuarios();
			objdtp_act_cargar_usuarios.AV6TABL_ID = aP0_TABL_ID;
			objdtp_act_cargar_usuarios.Gxm2rootcol = new GXBaseCollection<Sdtsdt_act_usuario>( context, "sdt_act_usuario", "Intranetu8") ;
			objdtp_act_cargar_usuarios.context.SetSubmitInitialConfig(context);
			objdtp_act_cargar_usuarios.initialize();
			// The queued instance runs on a pool thread, and this method returns without waiting
			// for it.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objdtp_act_cargar_usuarios);
			aP1_Gxm2rootcol=this.Gxm2rootcol;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((dtp_act_cargar_usuarios)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("Design", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// The loop index is 1-based and runs while it is <= Count. For example, three returned
			// items give indexes 1, 2 and 3, and an empty result leaves the output empty.
			AV12GXV2 = 1;
			GXt_objcol_Sdtsdt_act_usuario1 = AV11GXV1;
			new prc_act_usuario_permitidos_tablero(context ).execute( AV6TABL_ID, out GXt_objcol_Sdtsdt_act_usuario1) ;
			AV11GXV1 = GXt_objcol_Sdtsdt_act_usuario1;
			while ( AV12GXV2 <= AV11GXV1.Count )
			{
				AV5sdt_act_usuario = ((Sdtsdt_act_usuario)AV11GXV1.Item(AV12GXV2));
				// The item is added to the output first and filled afterwards, so the output holds
				// new items built from the source fields, not the objects the called procedure
				// returned.
				Gxm1sdt_act_usuario = new Sdtsdt_act_usuario(context);
				Gxm2rootcol.Add(Gxm1sdt_act_usuario, 0);
				Gxm1sdt_act_usuario.gxTpr_Usuario = AV5sdt_act_usuario.gxTpr_Usuario;
				Gxm1sdt_act_usuario.gxTpr_Usuario_nombre = AV5sdt_act_usuario.gxTpr_Usuario_nombre;
				Gxm1sdt_act_usuario.gxTpr_Usuario_email = AV5sdt_act_usuario.gxTpr_Usuario_email;
				Gxm1sdt_act_usuario.gxTpr_Usuario_html = AV5sdt_act_usuario.gxTpr_Usuario_html;
				Gxm1sdt_act_usuario.gxTpr_Usuario_nuevo = AV5sdt_act_usuario.gxTpr_Usuario_nuevo;
				AV12GXV2 = (int)(AV12GXV2+1);
			}
			// cleanup closes connections only for a standalone instance, then calls
			// exitApplication.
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
			// Working objects are created here rather than in the constructor, so every execute
			// path that calls initialize starts from empty collections.
			AV11GXV1 = new GXBaseCollection<Sdtsdt_act_usuario>( context, "sdt_act_usuario", "Intranetu8");
			GXt_objcol_Sdtsdt_act_usuario1 = new GXBaseCollection<Sdtsdt_act_usuario>( context, "sdt_act_usuario", "Intranetu8");
			AV5sdt_act_usuario = new Sdtsdt_act_usuario(context);
			Gxm1sdt_act_usuario = new Sdtsdt_act_usuario(context);
			context.Gx_err = 0;
		}

		private int AV12GXV2 ;
		private long AV6TABL_ID ;
		private GXBaseCollection<Sdtsdt_act_usuario> aP1_Gxm2rootcol ;
		private GXBaseCollection<Sdtsdt_act_usuario> Gxm2rootcol ;
		private GXBaseCollection<Sdtsdt_act_usuario> AV11GXV1 ;
		private GXBaseCollection<Sdtsdt_act_usuario> GXt_objcol_Sdtsdt_act_usuario1 ;
		private Sdtsdt_act_usuario AV5sdt_act_usuario ;
		private Sdtsdt_act_usuario Gxm1sdt_act_usuario ;
	}

}
