/*
 * Shows a not-authorized message for the program named in the PgmDes request parameter. PA1Z2
 * reads the parameter, WS1Z2 runs the start routine that builds the label text, WE1Z2 writes the
 * HTML page and cleanup flushes output.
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
	public class wpact_no_autorizado : GXDataArea
	{
		public wpact_no_autorizado( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		public wpact_no_autorizado( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public override void webExecute( )
		{
			initialize();
			PA1Z2( ) ;
			WS1Z2( ) ;
			WE1Z2( ) ;
			cleanup();
		}

		protected void PA1Z2( )
		{
			/* The parameter: the description of the program that the user may not open */
			gxfirstwebparm = GetFirstPar( "PgmDes");
			AV5PgmDes = gxfirstwebparm;
		}

		protected void WS1Z2( )
		{
			/* Start Routine */
			E111Z2 ();
		}

		protected void E111Z2( )
		{
			// Trimmed so padding in the parameter does not show in the message; an empty
			// description leaves only the fixed text.
			lblTxtmensaje_Caption = "Usted no tiene autorización para ingresar al programa: " + StringUtil.Trim( AV5PgmDes);
		}

		protected void WE1Z2( )
		{
			context.WriteHtmlText( "<!DOCTYPE html>") ;
			context.WriteHtmlText( "<html><head><meta charset=\"utf-8\"/><title>"+System.Net.WebUtility.HtmlEncode( Form.Caption)+"</title></head><body>") ;
			GxWebStd.gx_div_start( context, "", "content-wrapper");
			/* Text block */
			GxWebStd.gx_label_ctrl( context, lblTxtmensaje_Internalname, lblTxtmensaje_Caption, "", "", "", "'"+""+"'"+",false,"+"''", "", "TextBlock", 0, "", 1, 1, 0, "HLP_wpact_no_autorizado.htm");
			GxWebStd.gx_div_end( context);
			context.WriteHtmlText( "</body></html>") ;
		}

		public override void cleanup( )
		{
			flushBuffer();
			// Closes connections only when this page created its own context; when embedded in
			// another page, it leaves them open for the host.
			if ( IsMain )
			{
				context.CloseConnections() ;
			}
		}

		public override void initialize( )
		{
			gxfirstwebparm = "";
			AV5PgmDes = "";
			lblTxtmensaje_Caption = "";
			lblTxtmensaje_Internalname = "TXTMENSAJE";
			Form = new GXWebForm();
			Form.Caption = "No autorizado";
			context.Gx_err = 0;
		}

		private string gxfirstwebparm ;
		private string AV5PgmDes ;
		private string lblTxtmensaje_Caption ;
		private string lblTxtmensaje_Internalname ;
		private GXWebForm Form ;
	}

}
