/*
 * Handles a login. It requires a non-blank user name and password, looks the user up through
 * prc_seg_get_usuario, and on success fills the web session with the user's id, name, email,
 * profiles, permitted resources as JSON and a fixed module code. When NoCerrarSesion is 1, it
 * first writes three cookies that expire in 30 days and hold values passed through
 * prc_seg_encripta_fija. After a successful lookup it also runs three setup procedures, records a
 * LOGIN audit entry and reads a GRP_SUPERVISOR setting. The outcome comes back as CodError and
 * MsgError, and executeUdp returns only the message.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Web.Security;
using GeneXus.Programs;
namespace GeneXus.Programs {
	public class prc_act_login : GXProcedure
	{
		public prc_act_login( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		public prc_act_login( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( ref string aP0_USUA_USUARIO ,
							 ref string aP1_USUA_CLAVE ,
							 ref short aP2_NoCerrarSesion ,
							 out int aP3_CodError ,
							 out string aP4_MsgError )
		{
			this.AV20USUA_USUARIO = aP0_USUA_USUARIO;
			this.AV19USUA_CLAVE = aP1_USUA_CLAVE;
			this.AV17NoCerrarSesion = aP2_NoCerrarSesion;
			// Outputs start as success (0, empty message). They are overwritten either by
			// prc_seg_get_usuario or by the blank-input branch.
			this.AV9CodError = 0 ;
			this.AV16MsgError = "" ;
			initialize();
			executePrivate();
			// S111 and S121 only read the three ref values, so the caller gets them back as
			// passed.
			aP0_USUA_USUARIO=this.AV20USUA_USUARIO;
			aP1_USUA_CLAVE=this.AV19USUA_CLAVE;
			aP2_NoCerrarSesion=this.AV17NoCerrarSesion;
			aP3_CodError=this.AV9CodError;
			aP4_MsgError=this.AV16MsgError;
		}

		public string executeUdp( ref string aP0_USUA_USUARIO ,
								  ref string aP1_USUA_CLAVE ,
								  ref short aP2_NoCerrarSesion ,
								  out int aP3_CodError )
		{
			// Same as execute, but the message is returned and the code comes back through the out
			// parameter.
			execute(ref aP0_USUA_USUARIO, ref aP1_USUA_CLAVE, ref aP2_NoCerrarSesion, out aP3_CodError, out aP4_MsgError);
			return AV16MsgError ;
		}

		public void executeSubmit( ref string aP0_USUA_USUARIO ,
								   ref string aP1_USUA_CLAVE ,
								   ref short aP2_NoCerrarSesion ,
								   out int aP3_CodError ,
								   out string aP4_MsgError )
		{
			prc_act_login objprc_act_login;
			objprc_act_login = new prc_act_login();
			objprc_act_login.AV20USUA_USUARIO = aP0_USUA_USUARIO;
			objprc_act_login.AV19USUA_CLAVE = aP1_USUA_CLAVE;
			objprc_act_login.AV17NoCerrarSesion = aP2_NoCerrarSesion;
			objprc_act_login.AV9CodError = 0 ;
			objprc_act_login.AV16MsgError = "" ;
			objprc_act_login.context.SetSubmitInitialConfig(context);
			objprc_act_login.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objprc_act_login);
			aP0_USUA_USUARIO=this.AV20USUA_USUARIO;
			aP1_USUA_CLAVE=this.AV19USUA_CLAVE;
			aP2_NoCerrarSesion=this.AV17NoCerrarSesion;
			aP3_CodError=this.AV9CodError;
			aP4_MsgError=this.AV16MsgError;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((prc_act_login)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("Design", e);
				throw;
			}
		}

		void executePrivate( )
		{
			/* Execute user subroutine: S111 */
			S111 ();
			cleanup();
		}

		/// <summary>
		/// Blank input means an empty value or one made only of trailing spaces, since RTrim is
		/// applied before comparing with "". For example, a user name of "   " gets code 1 without
		/// any lookup.
		/// </summary>
		protected void S111( )
		{
			/* 'EJECUTAR LOGIN' Routine */
			if ( ! ( StringUtil.StrCmp(StringUtil.RTrim( AV20USUA_USUARIO), "") == 0 ) && ! ( StringUtil.StrCmp(StringUtil.RTrim( AV19USUA_CLAVE), "") == 0 ) )
			{
				AV23WrkSt = GXUtil.WrkSt( context);
				new prc_seg_get_usuario(context ).execute(  AV20USUA_USUARIO,  AV19USUA_CLAVE, out  AV9CodError, out  AV16MsgError, out  AV8SDT_SEG_USUARIO) ;
				// The user keys are cleared before the result is checked, so a failed attempt
				// leaves no earlier user name or code in the session.
				AV22WEBSESSION.Set("SES_NOMBRE_USUARIO", "");
				AV22WEBSESSION.Set("SES_CODIGO_USUARIO", "");
				if ( AV9CodError == 0 )
				{
					// The cookies are written only when the flag is exactly 1. Any other value
					// skips them.
					if ( AV17NoCerrarSesion == 1 )
					{
						/* Execute user subroutine: S121 */
						S121 ();
						if ( returnInSub )
						{
							return;
						}
					}
					// These three procedures run before the session is filled, so they see the
					// session without the new user's keys.
					new prc_seg_borrar_file(context ).execute( ) ;
					new prc_completardatos(context ).execute( ) ;
					new prc_crear_mes(context ).execute( ) ;
					AV22WEBSESSION.Set("Ses_Menu_Desplegado", "N");
					// The user id is trimmed before it is stored. prc_seg_guardar_auditoria later
					// parses this key back into a number.
					AV22WEBSESSION.Set("SES_CODIGO_USUARIO", StringUtil.Trim( AV8SDT_SEG_USUARIO.gxTpr_Usua_id));
					AV22WEBSESSION.Set("SES_NOMBRE_USUARIO", AV8SDT_SEG_USUARIO.gxTpr_Usua_nombre_completo);
					AV22WEBSESSION.Set("SES_EMAIL_USUARIO", AV8SDT_SEG_USUARIO.gxTpr_Usua_email);
					// Resources are stored as one JSON string, because session values here are
					// strings.
					AV22WEBSESSION.Set("SES_PROGRAMAS_PERM", AV8SDT_SEG_USUARIO.gxTpr_Recursos.ToJSonString(false));
					AV22WEBSESSION.Set("SES_USUA_PERFILES", AV8SDT_SEG_USUARIO.gxTpr_Usua_perfiles);
					// The module code must be set before the audit call below, which reads
					// SES_CODIGO_MODULO from the session.
					AV22WEBSESSION.Set("SES_CODIGO_MODULO", "AC000000000");
					AV22WEBSESSION.Set("SES_CODIGO_MODULO_DES", "Módulo de Actividades");
					// AV26Pgmname holds "prc_act_login" from initialize and is recorded as the
					// audit program.
					new prc_seg_guardar_auditoria(context ).execute(  AV26Pgmname,  "LOGIN",  "Ha iniciado sesión") ;
					new prseg_leer_webconfig(context ).execute(  "GRP_SUPERVISOR", out  AV21VALOR, out  AV10ERROR) ;
				}
			}
			else
			{
				// Code 1 with a fixed message. No lookup is made and the session is left
				// untouched.
				AV9CodError = 1;
				AV16MsgError = "Ingrese ambos datos para poder iniciar sesión";
			}
		}

		/// <summary>
		/// The three cookie values are derived one by one through the shared GXt_char1 buffer, and
		/// each result is saved before the buffer is reused.
		/// </summary>
		protected void S121( )
		{
			// The expiry is today plus 30 days, where Gx_date was set in initialize from
			// DateTimeUtil.Today.
			GxFecha = DateTimeUtil.DAdd( Gx_date, 30);
			GXt_char1 = Gx_NoCerrarSesion;
			// The short flag is formatted as a 10-character numeric string with no decimals before
			// it is transformed.
			new prc_seg_encripta_fija(context ).execute(  StringUtil.Str( (decimal)(AV17NoCerrarSesion), 10, 0), out  GXt_char1) ;
			Gx_NoCerrarSesion = GXt_char1;
			GXt_char1 = Gx_USUA_USUARIO;
			new prc_seg_encripta_fija(context ).execute(  AV20USUA_USUARIO, out  GXt_char1) ;
			Gx_USUA_USUARIO = GXt_char1;
			GXt_char1 = Gx_USUA_CLAVE_DES;
			new prc_seg_encripta_fija(context ).execute(  AV19USUA_CLAVE, out  GXt_char1) ;
			Gx_USUA_CLAVE_DES = GXt_char1;
			// All three cookies use path "/" and the same expiry. The secure flag follows
			// context.GetHttpSecure, and the returned status in Gx_i is not checked.
			Gx_i = context.SetCookie( "ID_CERRAR_SESION", Gx_NoCerrarSesion, "/", GxFecha, "", context.GetHttpSecure( ));
			Gx_i = context.SetCookie( "ID_USER", Gx_USUA_USUARIO, "/", GxFecha, "", context.GetHttpSecure( ));
			Gx_i = context.SetCookie( "ID_CLAVE", Gx_USUA_CLAVE_DES, "/", GxFecha, "", context.GetHttpSecure( ));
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

		/// <summary>
		/// Gets the session handle, today's date and the program name that S111 and S121 rely on.
		/// executePrivate needs this to run first.
		/// </summary>
		public override void initialize( )
		{
			AV23WrkSt = "";
			AV8SDT_SEG_USUARIO = new SdtSDT_SEG_USUARIO(context);
			AV22WEBSESSION = context.GetSession();
			AV26Pgmname = "";
			AV21VALOR = "";
			AV10ERROR = "";
			GxFecha = (DateTime)(DateTime.MinValue);
			Gx_date = DateTime.MinValue;
			Gx_NoCerrarSesion = "";
			Gx_USUA_USUARIO = "";
			Gx_USUA_CLAVE_DES = "";
			GXt_char1 = "";
			/* GeneXus formulas. */
			Gx_date = DateTimeUtil.Today( context);
			AV26Pgmname = "prc_act_login";
			Gx_date = DateTimeUtil.Today( context);
			AV26Pgmname = "prc_act_login";
			context.Gx_err = 0;
		}

		private short AV17NoCerrarSesion ;
		private short Gx_i ;
		private int AV9CodError ;
		private string AV26Pgmname ;
		private string GXt_char1 ;
		private DateTime GxFecha ;
		private DateTime Gx_date ;
		private bool returnInSub ;
		private string AV20USUA_USUARIO ;
		private string AV19USUA_CLAVE ;
		private string AV16MsgError ;
		private string AV23WrkSt ;
		private string AV21VALOR ;
		private string AV10ERROR ;
		private string Gx_NoCerrarSesion ;
		private string Gx_USUA_USUARIO ;
		private string Gx_USUA_CLAVE_DES ;
		private string aP0_USUA_USUARIO ;
		private string aP1_USUA_CLAVE ;
		private short aP2_NoCerrarSesion ;
		private int aP3_CodError ;
		private string aP4_MsgError ;
		private IGxSession AV22WEBSESSION ;
		private SdtSDT_SEG_USUARIO AV8SDT_SEG_USUARIO ;
	}

}
