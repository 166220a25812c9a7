/*
 * Logs a user in by passing the user name, password and this context's workstation string to
 * prc_get_login_usuario and unpacking the JSON text it returns. executePrivate parses that text
 * into an Sdtsdt_respuesta_logueo and copies its error code, error message and user object to the
 * three outputs. execute and executeUdp run on the calling thread, while executeSubmit prepares a
 * separate instance and queues its executePrivate on the thread pool. No cursor is opened, so
 * cleanup only closes connections, and only for a standalone instance.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Threading;
namespace GeneXus.Programs {
	public class prc_seg_get_usuario : GXProcedure {
		public prc_seg_get_usuario( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		public prc_seg_get_usuario( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( string aP0_USUA_USUARIO ,
									string aP1_USUA_CLAVE ,
									out int aP2_CodError ,
									out string aP3_MsgError ,
									out SdtSDT_SEG_USUARIO aP4_SDTSEG_Usuario )
		{
			this.AV23USUA_USUARIO = aP0_USUA_USUARIO;
			this.AV18USUA_CLAVE = aP1_USUA_CLAVE;
			this.AV9CodError = 0 ;
			this.AV12MsgError = "" ;
			// The user object created here is replaced in executePrivate by the one taken from the
			// parsed response.
			this.AV17SDTSEG_Usuario = new SdtSDT_SEG_USUARIO(context) ;
			initialize();
			executePrivate();
			aP2_CodError=this.AV9CodError;
			aP3_MsgError=this.AV12MsgError;
			aP4_SDTSEG_Usuario=this.AV17SDTSEG_Usuario;
		}

		public SdtSDT_SEG_USUARIO executeUdp( string aP0_USUA_USUARIO ,
											  string aP1_USUA_CLAVE ,
											  out int aP2_CodError ,
											  out string aP3_MsgError )
		{
			// Returns the user object and still reports the error code and message through its out
			// parameters.
			execute(aP0_USUA_USUARIO, aP1_USUA_CLAVE, out aP2_CodError, out aP3_MsgError, out aP4_SDTSEG_Usuario);
			return AV17SDTSEG_Usuario ;
		}

		public void executeSubmit( string aP0_USUA_USUARIO ,
									string aP1_USUA_CLAVE ,
									out int aP2_CodError ,
									out string aP3_MsgError ,
									out SdtSDT_SEG_USUARIO aP4_SDTSEG_Usuario )
		{
			prc_seg_get_usuario objprc_seg_get_usuario;
			objprc_seg_get_usuario = new prc_seg_get_usuario();
			objprc_seg_get_usuario.AV23USUA_USUARIO = aP0_USUA_USUARIO;
			objprc_seg_get_usuario.AV18USUA_CLAVE = aP1_USUA_CLAVE;
			objprc_seg_get_usuario.AV9CodError = 0 ;
			objprc_seg_get_usuario.AV12MsgError = "" ;
			objprc_seg_get_usuario.AV17SDTSEG_Usuario = new SdtSDT_SEG_USUARIO(context) ;
			objprc_seg_get_usuario.context.SetSubmitInitialConfig(context);
			objprc_seg_get_usuario.initialize();
			// Returns without waiting for the worker to finish.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objprc_seg_get_usuario);
			aP2_CodError=this.AV9CodError;
			aP3_MsgError=this.AV12MsgError;
			aP4_SDTSEG_Usuario=this.AV17SDTSEG_Usuario;
		}

		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((prc_seg_get_usuario)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("Design", e);
				throw e;
			}
		}

		void executePrivate( )
		{
			// The error outputs are reset first, so values left from an earlier call on this
			// instance are not kept.
			AV9CodError = 0;
			AV12MsgError = "";
			// GXUtil.WrkSt yields the workstation string for this context, which is sent along
			// with the credentials.
			AV25WrkSt = GXUtil.WrkSt( context);
			GXt_char1 = AV14respuesta;
			// The login procedure shares this context and returns its answer as a single JSON
			// string through the temporary GXt_char1.
			new prc_get_login_usuario(context ).execute( AV23USUA_USUARIO, AV18USUA_CLAVE, AV25WrkSt, out  GXt_char1) ;
			AV14respuesta = GXt_char1;
			// Parsing fills the response object created in initialize, and its three members are
			// then copied out unchanged, so whatever code and message the login procedure wrote
			// reach the caller as they are.
			AV8sdt_respuesta_logueo.FromJSonString(AV14respuesta, null);
			AV9CodError = AV8sdt_respuesta_logueo.gxTpr_Coderror;
			AV12MsgError = AV8sdt_respuesta_logueo.gxTpr_Msgerror;
			AV17SDTSEG_Usuario = AV8sdt_respuesta_logueo.gxTpr_Usuario;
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
			AV25WrkSt = "";
			AV14respuesta = "";
			GXt_char1 = "";
			// A new response object is made on each initialize, so each call parses into a fresh
			// object.
			AV8sdt_respuesta_logueo = new Sdtsdt_respuesta_logueo(context);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private int AV9CodError ;
		private string GXt_char1 ;
		private string AV14respuesta ;
		private string AV23USUA_USUARIO ;
		private string AV18USUA_CLAVE ;
		private string AV12MsgError ;
		private string AV25WrkSt ;
		private int aP2_CodError ;
		private string aP3_MsgError ;
		private SdtSDT_SEG_USUARIO aP4_SDTSEG_Usuario ;
		private Sdtsdt_respuesta_logueo AV8sdt_respuesta_logueo ;
		private SdtSDT_SEG_USUARIO AV17SDTSEG_Usuario ;
	}

}
