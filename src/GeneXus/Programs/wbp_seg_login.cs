/*
 * Serves the login page in one pass. webExecute initializes, WS1Y2 reads the posted fields and
 * runs the Ingresar routine when that event was posted, WE1Y2 writes the HTML form and cleanup
 * flushes output. On a GET nothing is read and the empty form is drawn. E111Y2 leaves the
 * credential check to prc_act_login and only sets the message shown in the label.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.WebControls;
namespace GeneXus.Programs
{
	public class wbp_seg_login : GXDataArea
	{
		public wbp_seg_login( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		public wbp_seg_login( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public override void webExecute( )
		{
			initialize();
			WS1Y2( ) ;
			WE1Y2( ) ;
			cleanup();
		}

		protected void WS1Y2( )
		{
			if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
			{
				/* Read variables values. */
				AV8USUA_USUARIO = cgiGet( edtavUsua_usuario_Internalname);
				AV7USUA_CLAVE = cgiGet( edtavUsua_clave_Internalname);
				// The checkbox maps to 1 only when it posts "1"; any other value gives 0.
				AV6NoCerrarSesion = (short)(((StringUtil.StrCmp(cgiGet( chkavNocerrarsesion_Internalname), "1")!=0) ? 0 : 1));
				sEvt = cgiGet( "_EventName");
				// Matches the event name raised by the Ingresar button drawn in WE1Y2.
				if ( StringUtil.StrCmp(sEvt, "E'INGRESAR'.") == 0 )
				{
					/* Execute user event: 'Ingresar' */
					E111Y2 ();
				}
			}
		}

		protected void E111Y2( )
		{
			/* 'Ingresar' Routine */
			new prc_act_login(context ).execute( ref  AV8USUA_USUARIO, ref  AV7USUA_CLAVE, ref  AV6NoCerrarSesion, out  AV5CodError, out  AV9MsgError) ;
			if ( AV5CodError == 0 )
			{
				lblTxtmensaje_Caption = "Bienvenido(a), " + AV10WEBSESSION.Get("SES_NOMBRE_USUARIO");
			}
			else
			{
				lblTxtmensaje_Caption = AV9MsgError;
			}
			// Clearing the password before WE1Y2 runs keeps it out of the value of the rendered
			// password field.
			AV7USUA_CLAVE = "";
		}

		protected void WE1Y2( )
		{
			context.WriteHtmlText( "<!DOCTYPE html>") ;
			context.WriteHtmlText( "<html><head><meta charset=\"utf-8\"/><title>"+System.Net.WebUtility.HtmlEncode( Form.Caption)+"</title></head><body>") ;
			// The form posts back to this same page, which is what WS1Y2 reads.
			context.WriteHtmlText( "<form id=\"MAINFORM\" name=\"MAINFORM\" method=\"post\" action=\""+formatLink("wbp_seg_login.aspx")+"\">") ;
			GxWebStd.gx_div_start( context, "", "login-box");
			GxWebStd.gx_single_line_edit( context, edtavUsua_usuario_Internalname, AV8USUA_USUARIO, "Usuario", 1, 1, "Attribute");
			GxWebStd.gx_password_edit( context, edtavUsua_clave_Internalname, AV7USUA_CLAVE, "Clave", "Attribute");
			GxWebStd.gx_checkbox_ctrl( context, chkavNocerrarsesion_Internalname, StringUtil.Str( (decimal)(AV6NoCerrarSesion), 1, 0), "1", "No cerrar sesión", "Attribute");
			GxWebStd.gx_button_ctrl( context, bttIngresar_Internalname, "", "Ingresar", "", 5, "Ingresar", "", "", "BtnEnter", 1, 1, "standard", "'',false,'"+"E\\'INGRESAR\\'."+"'", "", "", context.GetButtonType( ), "HLP_wbp_seg_login.htm");
			/* Text block */
			GxWebStd.gx_label_ctrl( context, lblTxtmensaje_Internalname, lblTxtmensaje_Caption, "", "", "", "'"+""+"'"+",false,"+"''", "", "TextBlock", 0, "", 1, 1, 0, "HLP_wbp_seg_login.htm");
			GxWebStd.gx_div_end( context);
			context.WriteHtmlText( "</form></body></html>") ;
		}

		public override void cleanup( )
		{
			flushBuffer();
			// Connections are closed only when this page created its own context; an embedded page
			// leaves them to the host.
			if ( IsMain )
			{
				context.CloseConnections() ;
			}
		}

		public override void initialize( )
		{
			AV8USUA_USUARIO = "";
			AV7USUA_CLAVE = "";
			AV9MsgError = "";
			sEvt = "";
			lblTxtmensaje_Caption = "";
			// These names are the keys that WS1Y2 reads with cgiGet and WE1Y2 writes as control
			// names, so both sides must agree.
			edtavUsua_usuario_Internalname = "vUSUA_USUARIO";
			edtavUsua_clave_Internalname = "vUSUA_CLAVE";
			chkavNocerrarsesion_Internalname = "vNOCERRARSESION";
			bttIngresar_Internalname = "INGRESAR";
			lblTxtmensaje_Internalname = "TXTMENSAJE";
			AV10WEBSESSION = context.GetSession();
			Form = new GXWebForm();
			Form.Caption = "Iniciar sesión";
			context.Gx_err = 0;
		}

		private short AV6NoCerrarSesion ;
		private int AV5CodError ;
		private string AV8USUA_USUARIO ;
		private string AV7USUA_CLAVE ;
		private string AV9MsgError ;
		private string sEvt ;
		private string lblTxtmensaje_Caption ;
		private string edtavUsua_usuario_Internalname ;
		private string edtavUsua_clave_Internalname ;
		private string chkavNocerrarsesion_Internalname ;
		private string bttIngresar_Internalname ;
		private string lblTxtmensaje_Internalname ;
		private IGxSession AV10WEBSESSION ;
		private GXWebForm Form ;
	}

}
