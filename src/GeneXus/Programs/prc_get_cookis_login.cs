/*
 * Reads remembered login data from cookies. It decrypts ID_CERRAR_SESION through
 * prc_seg_desencripta_fija and reads it as a number. Only when that number is 1 does it decrypt
 * ID_USER and ID_CLAVE into the user and password outputs and set CodError to 0. In every other
 * case CodError stays 1 and both strings stay empty.
 */
using GeneXus;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GeneXus.Programs{
	public class prc_get_cookis_login : GXProcedure
	{
		public prc_get_cookis_login( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		public prc_get_cookis_login( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// Outputs are reset before initialize, so a caller never sees values left from an earlier
		/// call on the same instance.
		/// </summary>
		public void execute( out string aP0_USUA_USUARIO ,
							 out string aP1_USUA_CLAVE ,
							 out short aP2_NoCerrarSesion ,
							 out int aP3_CodError )
		{
			this.AV11USUA_USUARIO = "" ;
			this.AV10USUA_CLAVE = "" ;
			this.AV9NoCerrarSesion = 0 ;
			this.AV8CodError = 0 ;
			initialize();
			executePrivate();
			aP0_USUA_USUARIO=this.AV11USUA_USUARIO;
			aP1_USUA_CLAVE=this.AV10USUA_CLAVE;
			aP2_NoCerrarSesion=this.AV9NoCerrarSesion;
			aP3_CodError=this.AV8CodError;
		}

		/// <summary>
		/// Returns CodError directly (0 = values loaded, 1 = none); the other three values still
		/// come back through out parameters.
		/// </summary>
		public int executeUdp( out string aP0_USUA_USUARIO ,
							   out string aP1_USUA_CLAVE ,
							   out short aP2_NoCerrarSesion )
		{
			execute(out aP0_USUA_USUARIO, out aP1_USUA_CLAVE, out aP2_NoCerrarSesion, out aP3_CodError);
			return AV8CodError ;
		}

		/// <summary>
		/// Starts a separate instance on the thread pool and returns without waiting for it.
		/// </summary>
		public void executeSubmit( out string aP0_USUA_USUARIO ,
								   out string aP1_USUA_CLAVE ,
								   out short aP2_NoCerrarSesion ,
								   out int aP3_CodError )
		{
			prc_get_cookis_login objprc_get_cookis_login;
			objprc_get_cookis_login = new prc_get_cookis_login();
			objprc_get_cookis_login.AV11USUA_USUARIO = "" ;
			objprc_get_cookis_login.AV10USUA_CLAVE = "" ;
			objprc_get_cookis_login.AV9NoCerrarSesion = 0 ;
			objprc_get_cookis_login.AV8CodError = 0 ;
			objprc_get_cookis_login.context.SetSubmitInitialConfig(context);
			objprc_get_cookis_login.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objprc_get_cookis_login);
			aP0_USUA_USUARIO=this.AV11USUA_USUARIO;
			aP1_USUA_CLAVE=this.AV10USUA_CLAVE;
			aP2_NoCerrarSesion=this.AV9NoCerrarSesion;
			aP3_CodError=this.AV8CodError;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((prc_get_cookis_login)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("Design", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// Starts at 1, so any path other than a flag of 1 reports failure.
			AV8CodError = 1;
			GXt_char1 = "";
			new prc_seg_desencripta_fija(context).execute( context.GetCookie( "ID_CERRAR_SESION"), out  GXt_char1) ;
			// NumberUtil.Val parses the decrypted text with "." as the decimal separator, and the
			// result is cast to short. For example, "1" gives 1 and enables the branch below.
			AV9NoCerrarSesion = (short)(NumberUtil.Val( GXt_char1, "."));
			if ( AV9NoCerrarSesion == 1 )
			{
				// GXt_char1 is a shared scratch string reused for each decryption; each result is
				// copied out before the next call overwrites it.
				GXt_char1 = AV11USUA_USUARIO;
				new prc_seg_desencripta_fija(context).execute( context.GetCookie( "ID_USER"), out  GXt_char1) ;
				AV11USUA_USUARIO = GXt_char1;
				GXt_char1 = AV10USUA_CLAVE;
				new prc_seg_desencripta_fija(context).execute( context.GetCookie( "ID_CLAVE"), out  GXt_char1) ;
				AV10USUA_CLAVE = GXt_char1;
				AV8CodError = 0;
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
			GXt_char1 = "";
			context.Gx_err = 0;
		}

		private short AV9NoCerrarSesion ;
		private int AV8CodError ;
		private string GXt_char1 ;
		private string AV11USUA_USUARIO ;
		private string AV10USUA_CLAVE ;
		private string aP0_USUA_USUARIO ;
		private string aP1_USUA_CLAVE ;
		private short aP2_NoCerrarSesion ;
		private int aP3_CodError ;
	}

}
