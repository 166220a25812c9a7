/*
 * Drives a paged task list page: a grid of task rows, search filters kept in web-session keys, and
 * first, previous, next and last page buttons. setparameters reads seven positional values into
 * fields, and writes a signed hash hidden field for every one except the mode. getresponse then
 * runs PA1X2, WS1X2 and WE1X2 in that order against a local message list. The refresh handler
 * E141X2 stores the filters in the session and derives the page count from the grid record count
 * at ten rows per page. The page buttons pick a target page and call S122, which moves the grid
 * and rewrites both page captions.
 */
using System;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Html;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Http.Client;
using System.Xml.Serialization;
using System.Web.Services;
using GeneXus.WebControls;
using System.Web;
using System.Web.UI;
using GeneXus.XML;
using GeneXus.Search;
using GeneXus.Programs;
using System.Web.SessionState;
namespace GeneXus.Programs
{
   public partial class wbp_act_tareas_grid_list : GXDataArea
   {
      /// <summary>
      /// Reads the parameters by position 0 to 6, so the caller's array must follow this order.
      /// createObjects and initialize run before any field is assigned.
      /// </summary>
      public override void setparameters( Object[] obj )
      {
         createObjects();
         initialize();
         // A null element gives 0 through Convert.ToInt64, and a value that cannot be converted to
         // a number throws.
         AV6TABL_ID = (long)(Convert.ToInt64(getParm(obj,0)));
         AssignAttri("", false, "AV6TABL_ID", StringUtil.LTrimStr( (decimal)(AV6TABL_ID), 10, 0));
         // The token is signed over the id formatted with the ZZZZZZZZZ9 picture rather than over
         // the raw number, so any comparison against it needs the same formatting.
         GxWebStd.gx_hidden_field( context, "gxhash_vTABL_ID", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV6TABL_ID), "ZZZZZZZZZ9"), context));
         // Direct cast: a null element passes through, and an element that is not a string throws
         // InvalidCastException.
         AV26TABL_NOMBRE = (string)getParm(obj,1);
         AssignAttri("", false, "AV26TABL_NOMBRE", AV26TABL_NOMBRE);
         GxWebStd.gx_hidden_field( context, "gxhash_vTABL_NOMBRE", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV26TABL_NOMBRE, "")), context));
         AV27TABL_DESCRIPCION = (string)getParm(obj,2);
         AssignAttri("", false, "AV27TABL_DESCRIPCION", AV27TABL_DESCRIPCION);
         GxWebStd.gx_hidden_field( context, "gxhash_vTABL_DESCRIPCION", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV27TABL_DESCRIPCION, "")), context));
         AV29TABL_USUARIO = (string)getParm(obj,3);
         AssignAttri("", false, "AV29TABL_USUARIO", AV29TABL_USUARIO);
         GxWebStd.gx_hidden_field( context, "gxhash_vTABL_USUARIO", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV29TABL_USUARIO, "")), context));
         // Unboxing to DateTime throws when the element is null or holds another type.
         AV28TABL_FECHA_VISUALIZACION = (DateTime)getParm(obj,4);
         // The browser value is shown with the 99/99/9999 picture, but the hash on the next line
         // is signed over the DateTime itself.
         AssignAttri("", false, "AV28TABL_FECHA_VISUALIZACION", context.localUtil.Format(AV28TABL_FECHA_VISUALIZACION, "99/99/9999"));
         GxWebStd.gx_hidden_field( context, "gxhash_vTABL_FECHA_VISUALIZACION", GetSecureSignedToken( "", AV28TABL_FECHA_VISUALIZACION, context));
         AV25TABL_COLOR = (string)getParm(obj,5);
         AssignAttri("", false, "AV25TABL_COLOR", AV25TABL_COLOR);
         GxWebStd.gx_hidden_field( context, "gxhash_vTABL_COLOR", GetSecureSignedToken( "", StringUtil.RTrim( context.localUtil.Format( AV25TABL_COLOR, "")), context));
         // The mode is the only parameter published without a hashed hidden field.
         Gx_mode = (string)getParm(obj,6);
         AssignAttri("", false, "Gx_mode", Gx_mode);
      }

      /// <summary>
      /// Saves the context's message list and swaps in LclMsgLst, so messages raised during this
      /// response collect locally until the original list is restored at the end. The returned
      /// string is always empty.
      /// </summary>
      public override string getresponse( string sGXDynURL )
      {
         initialize_properties( ) ;
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         sDynURL = sGXDynURL;
         nGotPars = (short)(1);
         nGXWrapped = (short)(1);
         // The wrapped flag stays on for the three page phases and cleanup, and is switched off
         // again just before the message list is restored.
         context.SetWrapped(true);
         PA1X2( ) ;
         WS1X2( ) ;
         WE1X2( ) ;
         cleanup();
         context.SetWrapped(false);
         context.GX_msglist = BackMsgLst;
         return "";
      }

      public void responsestatic( string sGXDynURL )
      {
      }

      protected void define_styles( )
      {
         AddStyleSheetFile("calendar-system.css", "", false);
         AddThemeStyleSheetFile("", context.GetTheme( )+".css", "?"+GetCacheInvalidationToken( ));
         // Component themes are requested only when the web component object exists and its
         // component name is non-empty.
         if ( ( WebComp_Wc != null ) && ( StringUtil.Len( WebComp_Wc_Component) != 0 ) )
         {
            WebComp_Wc.componentthemes();
         }
         // On a SPA request, output is forced on so the script sources below are registered. It is
         // switched back off afterwards only if it was off before.
         bool outputEnabled = isOutputEnabled( );
         if ( context.isSpaRequest( ) )
         {
            enableOutput();
         }
         // Jscriptsrc is walked from 1 to Count inclusive, so the loop treats the collection as
         // 1-based.
         idxLst = 1;
         while ( idxLst <= Form.Jscriptsrc.Count )
         {
            context.AddJavascriptSource(StringUtil.RTrim( ((string)Form.Jscriptsrc.Item(idxLst))), "?20208610354022", true, true);
            idxLst = (int)(idxLst+1);
         }
         if ( ! outputEnabled && context.isSpaRequest( ))
         {
            disableOutput();
         }
      }

      protected void include_jscripts( )
      {
         context.AddJavascriptSource("messages.spa.js", "?"+GetCacheInvalidationToken( ), false, true);
         context.AddJavascriptSource("wbp_act_tareas_grid_list.js", "?20208610354023", false, true);
      }

      protected void E131X2( )
      {
         // Resets the description, date and blank-project filters to empty, DateTime.MinValue and
         // 0, then writes those values into their session keys.
         AV16TARE_DESCRIPCION = "";
         AssignAttri("", false, "AV16TARE_DESCRIPCION", AV16TARE_DESCRIPCION);
         AV10Fecha = DateTime.MinValue;
         AssignAttri("", false, "AV10Fecha", context.localUtil.Format(AV10Fecha, "99/99/9999"));
         AV20MostrarBlancoProy = 0;
         AssignAttri("", false, "AV20MostrarBlancoProy", StringUtil.Str( (decimal)(AV20MostrarBlancoProy), 1, 0));
         // Emptying SES_TARE_USUARIO_REG makes the next refresh fall back to the session's
         // SES_CODIGO_USUARIO for the user filter.
         AV19WEBSESSION.Set("SES_TARE_USUARIO_REG", "");
         AV19WEBSESSION.Set("SES_TARE_DESCRIPCION", AV16TARE_DESCRIPCION);
         AssignAttri("", false, "AV16TARE_DESCRIPCION", AV16TARE_DESCRIPCION);
         AV19WEBSESSION.Set("SES_Fecha", StringUtil.Trim( context.localUtil.DToC( AV10Fecha, 2, "/")));
         AV19WEBSESSION.Set("SES_MostrarBlancoProy", StringUtil.Trim( StringUtil.Str( (decimal)(AV20MostrarBlancoProy), 1, 0)));
         context.DoAjaxRefresh();
         // The user combo is re-synced from AV24TARE_USUARIO_REG, which this handler does not
         // clear.
         dynavTare_usuario_reg.CurrentValue = StringUtil.RTrim( AV24TARE_USUARIO_REG);
         AssignProp("", false, dynavTare_usuario_reg_Internalname, "Values", dynavTare_usuario_reg.ToJavascriptSource(), true);
      }

      /// <summary>
      /// Runs per grid row. The view caption is set on every row.
      /// </summary>
      protected void E201X2( )
      {
         /* Load Routine */
         lblBtnvisualizar_Caption = "<div class=\"btn Btn_Mnt\" title=\"Visualizar registro\"><i class=\"fa fa-icon fa-search\" aria-hidden=\"true\"></i> "+"Visualizar"+"</div>";
         AssignProp("", false, lblBtnvisualizar_Internalname, "Caption", lblBtnvisualizar_Caption, true);
         // The edit caption is set only when the row's registering user equals the session's
         // SES_CODIGO_USUARIO exactly. For other rows this handler leaves the caption unchanged.
         if ( StringUtil.StrCmp(A124TARE_USUARIO_REG, AV19WEBSESSION.Get("SES_CODIGO_USUARIO")) == 0 )
         {
            lblBtneditar_Caption = "<div class=\"btn Btn_Mnt\" title=\"Editar registro\"><i class=\"fa fa-icon fa-pencil\" aria-hidden=\"true\"></i> "+"Editar"+"</div>";
            AssignProp("", false, lblBtneditar_Internalname, "Caption", lblBtneditar_Caption, true);
         }
      }

      protected void E141X2( )
      {
         // Only the first call runs while gx_refresh_fired is false. The flag is set before any
         // work, so a repeated call within the same request returns at once.
         if ( gx_refresh_fired )
         {
            return  ;
         }
         gx_refresh_fired = true;
         /* Refresh Routine */
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV19WEBSESSION.Get("SES_TARE_USUARIO_REG"))) )
         {
            AV24TARE_USUARIO_REG = AV19WEBSESSION.Get("SES_CODIGO_USUARIO");
            AssignAttri("", false, "AV24TARE_USUARIO_REG", AV24TARE_USUARIO_REG);
            AV19WEBSESSION.Set("SES_TARE_USUARIO_REG", AV24TARE_USUARIO_REG);
            AssignAttri("", false, "AV24TARE_USUARIO_REG", AV24TARE_USUARIO_REG);
         }
         GXt_char1 = "";
         // The format procedure is given the date field's internal name, and its text output
         // becomes the caption of lblText_html.
         new prc_get_formt_fecha(context ).execute( edtavFecha_Internalname, out  GXt_char1) ;
         lblText_html_Caption = GXt_char1;
         AssignProp("", false, lblText_html_Internalname, "Caption", lblText_html_Caption, true);
         // Writes every current filter back to its session key, whether or not it changed. The
         // date is stored through DToC with mode 2 and "/" as separator.
         AV19WEBSESSION.Set("SES_TARE_USUARIO_REG", AV24TARE_USUARIO_REG);
         AssignAttri("", false, "AV24TARE_USUARIO_REG", AV24TARE_USUARIO_REG);
         AV19WEBSESSION.Set("SES_TARE_DESCRIPCION", AV16TARE_DESCRIPCION);
         AssignAttri("", false, "AV16TARE_DESCRIPCION", AV16TARE_DESCRIPCION);
         AV19WEBSESSION.Set("SES_Fecha", StringUtil.Trim( context.localUtil.DToC( AV10Fecha, 2, "/")));
         AV19WEBSESSION.Set("SES_MostrarBlancoProy", StringUtil.Trim( StringUtil.Str( (decimal)(AV20MostrarBlancoProy), 1, 0)));
         // Pages hold ten rows each. For 23 records, 23/10 = 2.3 truncates to 2, and the remainder
         // 3 adds one page, giving 3. For 20 records the remainder is 0, so there are 2 pages. For
         // 0 records there are 0 pages.
         AV18TotalRegistros = (int)(subGrid_fnc_Recordcount( ));
         AssignAttri("", false, "AV18TotalRegistros", StringUtil.LTrimStr( (decimal)(AV18TotalRegistros), 6, 0));
         AV17TotalPage = (int)(AV18TotalRegistros/ (decimal)(10));
         AssignAttri("", false, "AV17TotalPage", StringUtil.LTrimStr( (decimal)(AV17TotalPage), 8, 0));
         if ( AV18TotalRegistros % 10 > 0 )
         {
            AV17TotalPage = (int)(AV17TotalPage+1);
            AssignAttri("", false, "AV17TotalPage", StringUtil.LTrimStr( (decimal)(AV17TotalPage), 8, 0));
         }
         // A refresh always returns to page 1 when there is at least one page. With no records the
         // current page is 0, so the caption reads "Página 0 de 0".
         if ( AV17TotalPage > 0 )
         {
            AV11PageActual = (int)(1);
            AssignAttri("", false, "AV11PageActual", StringUtil.LTrimStr( (decimal)(AV11PageActual), 8, 0));
         }
         else
         {
            AV11PageActual = 0;
            AssignAttri("", false, "AV11PageActual", StringUtil.LTrimStr( (decimal)(AV11PageActual), 8, 0));
         }
         lblTextpaginado_Caption = "Página "+StringUtil.Trim( StringUtil.Str( (decimal)(AV11PageActual), 8, 0))+" de "+StringUtil.Trim( StringUtil.Str( (decimal)(AV17TotalPage), 8, 0));
         AssignProp("", false, lblTextpaginado_Internalname, "Caption", lblTextpaginado_Caption, true);
         // The second caption adds the total record count to the same page text.
         lblTextblockpaginado_Caption = "Página "+StringUtil.Trim( StringUtil.Str( (decimal)(AV11PageActual), 8, 0))+" de "+StringUtil.Trim( StringUtil.Str( (decimal)(AV17TotalPage), 8, 0))+" | Total de registros "+StringUtil.Trim( StringUtil.Str( (decimal)(AV18TotalRegistros), 6, 0));
         AssignProp("", false, lblTextblockpaginado_Internalname, "Caption", lblTextblockpaginado_Caption, true);
         dynavTare_usuario_reg.CurrentValue = StringUtil.RTrim( AV24TARE_USUARIO_REG);
         AssignProp("", false, dynavTare_usuario_reg_Internalname, "Values", dynavTare_usuario_reg.ToJavascriptSource(), true);
      }

      /// <summary>
      /// Jumps straight to page 1 and lets S122 move the grid and update the captions.
      /// </summary>
      protected void E151X2( )
      {
         /* 'Page Primera' Routine */
         AV12PageNro = 1;
         AssignAttri("", false, "AV12PageNro", StringUtil.LTrimStr( (decimal)(AV12PageNro), 8, 0));
         S122( ) ;
         if (returnInSub) return;
      }

      protected void E161X2( )
      {
         /* 'Page Anterior' Routine */
         AV12PageNro = (int)(AV11PageActual-1);
         AssignAttri("", false, "AV12PageNro", StringUtil.LTrimStr( (decimal)(AV12PageNro), 8, 0));
         if ( AV12PageNro < 1 )
         {
            AV12PageNro = 1;
            AssignAttri("", false, "AV12PageNro", StringUtil.LTrimStr( (decimal)(AV12PageNro), 8, 0));
         }
         S122( ) ;
         if (returnInSub) return;
      }

      protected void E171X2( )
      {
         /* 'Page Siguiente' Routine */
         AV12PageNro = (int)(AV11PageActual+1);
         AssignAttri("", false, "AV12PageNro", StringUtil.LTrimStr( (decimal)(AV12PageNro), 8, 0));
         if ( AV12PageNro > AV17TotalPage )
         {
            AV12PageNro = AV17TotalPage;
            AssignAttri("", false, "AV12PageNro", StringUtil.LTrimStr( (decimal)(AV12PageNro), 8, 0));
         }
         S122( ) ;
         if (returnInSub) return;
      }

      protected void E181X2( )
      {
         /* 'Page Ultima' Routine */
         AV12PageNro = AV17TotalPage;
         AssignAttri("", false, "AV12PageNro", StringUtil.LTrimStr( (decimal)(AV12PageNro), 8, 0));
         S122( ) ;
         if (returnInSub) return;
      }

      /// <summary>
      /// Moves the grid to AV12PageNro before recording it as the current page. The captions reuse
      /// AV17TotalPage and AV18TotalRegistros from the last refresh without recounting.
      /// </summary>
      protected void S122( )
      {
         subgrid_gotopage( AV12PageNro) ;
         AV11PageActual = AV12PageNro;
         AssignAttri("", false, "AV11PageActual", StringUtil.LTrimStr( (decimal)(AV11PageActual), 8, 0));
         lblTextpaginado_Caption = "Página "+StringUtil.Trim( StringUtil.Str( (decimal)(AV11PageActual), 8, 0))+" de "+StringUtil.Trim( StringUtil.Str( (decimal)(AV17TotalPage), 8, 0));
         AssignProp("", false, lblTextpaginado_Internalname, "Caption", lblTextpaginado_Caption, true);
         lblTextblockpaginado_Caption = "Página "+StringUtil.Trim( StringUtil.Str( (decimal)(AV11PageActual), 8, 0))+" de "+StringUtil.Trim( StringUtil.Str( (decimal)(AV17TotalPage), 8, 0))+" | Total de registros "+StringUtil.Trim( StringUtil.Str( (decimal)(AV18TotalRegistros), 6, 0));
         AssignProp("", false, lblTextblockpaginado_Internalname, "Caption", lblTextblockpaginado_Caption, true);
      }

      protected void S112( )
      {
         /* 'ABRIRMODAL' Routine */
         lblHtml_script_Caption = "<script>$('#MYMODAL').modal('toggle')</script>";
         AssignProp("", false, lblHtml_script_Internalname, "Caption", lblHtml_script_Caption, true);
      }

      private void E211X2( )
      {
         // Emits the current row and advances the record counter. In full Ajax mode the row is
         // pushed to grid 55 right away, except while that grid is being refreshed.
         sendrow_552( ) ;
         GRID_nCurrentRecord = (long)(GRID_nCurrentRecord+1);
         if ( isFullAjaxMode( ) && ! bGXsfl_55_Refreshing )
         {
            DoAjaxLoad(55, GridRow);
         }
      }

      /// <summary>
      /// Writes the pager as a one-row table: first, previous, the page label, next and last. Each
      /// button targets grid 55 and fires its named page event. With wbgen false, only the closing
      /// method is called.
      /// </summary>
      protected void wb_table3_81_1X2( bool wbgen )
      {
         if ( wbgen )
         {
            sStyleString = "";
            GxWebStd.gx_table_start( context, tblTable9_Internalname, tblTable9_Internalname, "", "Table", 0, "", "", 1, 2, sStyleString, "", "", 0);
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td>") ;
            TempTags = "  onfocus=\"gx.evt.onfocus(this, 84,'',false,'',0)\"";
            ClassString = "Botton_Paginado";
            StyleString = "";
            GxWebStd.gx_button_ctrl( context, bttPageprimera_Internalname, "gx.evt.setGridEvt("+StringUtil.Str( (decimal)(55), 2, 0)+",null);", "<<", bttPageprimera_Jsonclick, 5, "<<", "", StyleString, ClassString, 1, 1, "standard", "'',false,'"+"E\\'PAGE PRIMERA\\'."+"'", TempTags, "", context.GetButtonType( ), "HLP_wbp_act_tareas_grid_List.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            TempTags = "  onfocus=\"gx.evt.onfocus(this, 86,'',false,'',0)\"";
            ClassString = "Botton_Paginado";
            StyleString = "";
            GxWebStd.gx_button_ctrl( context, bttPageanterior_Internalname, "gx.evt.setGridEvt("+StringUtil.Str( (decimal)(55), 2, 0)+",null);", "<", bttPageanterior_Jsonclick, 5, "<", "", StyleString, ClassString, 1, 1, "standard", "'',false,'"+"E\\'PAGE ANTERIOR\\'."+"'", TempTags, "", context.GetButtonType( ), "HLP_wbp_act_tareas_grid_List.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            /* Text block */
            GxWebStd.gx_label_ctrl( context, lblTextpaginado_Internalname, lblTextpaginado_Caption, "", "", lblTextpaginado_Jsonclick, "'"+""+"'"+",false,"+"''", "", "Text_Paginado", 0, "", 1, 1, 0, "HLP_wbp_act_tareas_grid_List.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            TempTags = "  onfocus=\"gx.evt.onfocus(this, 90,'',false,'',0)\"";
            ClassString = "Botton_Paginado";
            StyleString = "";
            GxWebStd.gx_button_ctrl( context, bttPagesiguiente_Internalname, "gx.evt.setGridEvt("+StringUtil.Str( (decimal)(55), 2, 0)+",null);", ">", bttPagesiguiente_Jsonclick, 5, "Siguiente página", "", StyleString, ClassString, 1, 1, "standard", "'',false,'"+"E\\'PAGE SIGUIENTE\\'."+"'", TempTags, "", context.GetButtonType( ), "HLP_wbp_act_tareas_grid_List.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            TempTags = "  onfocus=\"gx.evt.onfocus(this, 92,'',false,'',0)\"";
            ClassString = "Botton_Paginado";
            StyleString = "";
            GxWebStd.gx_button_ctrl( context, bttPageultima_Internalname, "gx.evt.setGridEvt("+StringUtil.Str( (decimal)(55), 2, 0)+",null);", ">>", bttPageultima_Jsonclick, 5, "Ir a la ultima pagina", "", StyleString, ClassString, 1, 1, "standard", "'',false,'"+"E\\'PAGE ULTIMA\\'."+"'", TempTags, "", context.GetButtonType( ), "HLP_wbp_act_tareas_grid_List.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "</table>") ;
            wb_table3_81_1X2e( true) ;
         }
         else
         {
            wb_table3_81_1X2e( false) ;
         }
      }

      /// <summary>
      /// Writes the view and edit labels side by side. Their captions come from the row load
      /// handler, and clicks fire the VISUALIZAR and EDITAR events.
      /// </summary>
      protected void wb_table2_42_1X2( bool wbgen )
      {
         if ( wbgen )
         {
            sStyleString = "";
            GxWebStd.gx_table_start( context, tblTable4_Internalname, tblTable4_Internalname, "", "Table", 0, "", "", 1, 2, sStyleString, "", "", 0);
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td>") ;
            /* Text block */
            GxWebStd.gx_label_ctrl( context, lblBtnvisualizar_Internalname, lblBtnvisualizar_Caption, "", "", lblBtnvisualizar_Jsonclick, "'"+""+"'"+",false,"+"'"+"E\\'VISUALIZAR\\'."+"'", "", "TextBlock", 5, "", 1, 1, 1, "HLP_wbp_act_tareas_grid_List.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            /* Text block */
            GxWebStd.gx_label_ctrl( context, lblBtneditar_Internalname, lblBtneditar_Caption, "", "", lblBtneditar_Jsonclick, "'"+""+"'"+",false,"+"'"+"E\\'EDITAR\\'."+"'", "", "TextBlock", 5, "", 1, 1, 1, "HLP_wbp_act_tareas_grid_List.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "</table>") ;
            wb_table2_42_1X2e( true) ;
         }
         else
         {
            wb_table2_42_1X2e( false) ;
         }
      }

      /// <summary>
      /// Writes the search label, which fires the standard refresh event, and the clear label,
      /// which fires the LIMPIAR event.
      /// </summary>
      protected void wb_table1_31_1X2( bool wbgen )
      {
         if ( wbgen )
         {
            sStyleString = "";
            GxWebStd.gx_table_start( context, tblTable5_Internalname, tblTable5_Internalname, "", "Table", 0, "", "", 1, 2, sStyleString, "", "", 0);
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td>") ;
            /* Text block */
            GxWebStd.gx_label_ctrl( context, lblBtnbuscar_Internalname, lblBtnbuscar_Caption, "", "", lblBtnbuscar_Jsonclick, "'"+""+"'"+",false,"+"'"+"EREFRESH."+"'", "", "TextBlock", 8, "", 1, 1, 2, "HLP_wbp_act_tareas_grid_List.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            /* Text block */
            GxWebStd.gx_label_ctrl( context, lblBtnlimpiar_Internalname, lblBtnlimpiar_Caption, "", "", lblBtnlimpiar_Jsonclick, "'"+""+"'"+",false,"+"'"+"E\\'LIMPIAR\\'."+"'", "", "TextBlock", 5, "", 1, 1, 2, "HLP_wbp_act_tareas_grid_List.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "</table>") ;
            wb_table1_31_1X2e( true) ;
         }
         else
         {
            wb_table1_31_1X2e( false) ;
         }
      }

      /// <summary>
      /// Names each row control by appending the row index to its base name. With a suffix of 0003,
      /// the task id control becomes TARE_ID_0003.
      /// </summary>
      protected void SubsflControlProps_552( )
      {
         edtTABL_ID_Internalname = "TABL_ID_"+sGXsfl_55_idx;
         edtTABL_NOMBRE_Internalname = "TABL_NOMBRE_"+sGXsfl_55_idx;
         edtTARE_ID_Internalname = "TARE_ID_"+sGXsfl_55_idx;
         edtTARE_DESCRIPCION_Internalname = "TARE_DESCRIPCION_"+sGXsfl_55_idx;
         edtTARE_PROYID_Internalname = "TARE_PROYID_"+sGXsfl_55_idx;
         edtTARE_PROYNOM_Internalname = "TARE_PROYNOM_"+sGXsfl_55_idx;
         edtTARE_USUARIO_REG_Internalname = "TARE_USUARIO_REG_"+sGXsfl_55_idx;
         edtTARE_FECHA_REG_Internalname = "TARE_FECHA_REG_"+sGXsfl_55_idx;
      }

      /// <summary>
      /// Builds the same eight control names as SubsflControlProps_552, but takes the suffix from
      /// sGXsfl_55_fel_idx instead of sGXsfl_55_idx.
      /// </summary>
      protected void SubsflControlProps_fel_552( )
      {
         edtTABL_ID_Internalname = "TABL_ID_"+sGXsfl_55_fel_idx;
         edtTABL_NOMBRE_Internalname = "TABL_NOMBRE_"+sGXsfl_55_fel_idx;
         edtTARE_ID_Internalname = "TARE_ID_"+sGXsfl_55_fel_idx;
         edtTARE_DESCRIPCION_Internalname = "TARE_DESCRIPCION_"+sGXsfl_55_fel_idx;
         edtTARE_PROYID_Internalname = "TARE_PROYID_"+sGXsfl_55_fel_idx;
         edtTARE_PROYNOM_Internalname = "TARE_PROYNOM_"+sGXsfl_55_fel_idx;
         edtTARE_USUARIO_REG_Internalname = "TARE_USUARIO_REG_"+sGXsfl_55_fel_idx;
         edtTARE_FECHA_REG_Internalname = "TARE_FECHA_REG_"+sGXsfl_55_fel_idx;
      }

   }

}
