/*
 * Handles the paging, startup and row events of a web page that lists tasks in a grid. The four
 * paging methods move GRID_nFirstRecordOnPage and write it to a hidden field. On the next POST,
 * STRUP1X0 reads it back together with the filters, counters and the clicked row. STRUP1X0 first
 * runs the start event E191X2, which sets the title, checks permission, restores the filters from
 * the web session, fixes ten rows per page and logs an audit entry on GET. E111X2 and E121X2 share
 * one sequence. They load the users and tags of the board and of the task into session as JSON,
 * then embed trn_act_tareas in display or update mode.
 */
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Encryption;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Http;
using System;
using System.Drawing.Imaging;
using System.Xml.Serialization;
using GeneXus.Programs;
using GeneXus.Http.Server;
namespace GeneXus.Programs {
   public partial class wbp_act_tareas_grid_list : GXDataArea
   {
      /// <summary>
      /// Moves forward one page only when the current count fills at least a whole page and
      /// GRID_nEOF is 0. With 10 rows per page, a count of 10 and a first record of 20, the first
      /// record becomes 30. Otherwise it returns 2 and changes nothing. After a move it returns 0,
      /// or 2 if GRID_nEOF is nonzero.
      /// </summary>
      protected short subgrid_nextpage( )
      {
         GRID_nRecordCount = subGrid_fnc_Recordcount( );
         if ( ( GRID_nRecordCount >= subGrid_fnc_Recordsperpage( ) ) && ( GRID_nEOF == 0 ) )
         {
            GRID_nFirstRecordOnPage = (long)(GRID_nFirstRecordOnPage+subGrid_fnc_Recordsperpage( ));
         }
         else
         {
            return 2 ;
         }
         // The new offset is written to a hidden field because STRUP1X0 reads
         // GRID_nFirstRecordOnPage back from the form on the next POST. Without this, the page
         // position would be lost between requests.
         GxWebStd.gx_hidden_field( context, "GRID_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRID_nFirstRecordOnPage), 15, 0, ".", "")));
         // Of the four paging methods, only the forward step also copies the offset onto the grid
         // container.
         GridContainer.AddObjectProperty("GRID_nFirstRecordOnPage", GRID_nFirstRecordOnPage);
         if ( isFullAjaxMode( ) )
         {
            // Only a full AJAX request redraws the grid here. It passes every filter and board
            // variable, so the new page keeps the filters now in effect.
            gxgrGrid_refresh( subGrid_Rows, AV16TARE_DESCRIPCION, AV24TARE_USUARIO_REG, AV10Fecha, AV20MostrarBlancoProy, AV6TABL_ID, AV23TABL_EST_ID, AV26TABL_NOMBRE, AV27TABL_DESCRIPCION, AV29TABL_USUARIO, AV28TABL_FECHA_VISUALIZACION, AV25TABL_COLOR) ;
         }
         // Every paging path that changes the offset ends by sending the integrity hashes,
         // including the paths that do no refresh.
         send_integrity_footer_hashes( ) ;
         return (short)(((GRID_nEOF==0) ? 0 : 2)) ;
      }

      /// <summary>
      /// Steps back one page only when the first record is at least one page deep. With 10 per
      /// page, 20 becomes 10. With a first record of 5 it returns 2 and leaves the offset as it is.
      /// </summary>
      protected short subgrid_previouspage( )
      {
         if ( ( GRID_nFirstRecordOnPage >= subGrid_fnc_Recordsperpage( ) ) )
         {
            GRID_nFirstRecordOnPage = (long)(GRID_nFirstRecordOnPage-subGrid_fnc_Recordsperpage( ));
         }
         else
         {
            return 2 ;
         }
         GxWebStd.gx_hidden_field( context, "GRID_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRID_nFirstRecordOnPage), 15, 0, ".", "")));
         if ( isFullAjaxMode( ) )
         {
            gxgrGrid_refresh( subGrid_Rows, AV16TARE_DESCRIPCION, AV24TARE_USUARIO_REG, AV10Fecha, AV20MostrarBlancoProy, AV6TABL_ID, AV23TABL_EST_ID, AV26TABL_NOMBRE, AV27TABL_DESCRIPCION, AV29TABL_USUARIO, AV28TABL_FECHA_VISUALIZACION, AV25TABL_COLOR) ;
         }
         send_integrity_footer_hashes( ) ;
         return 0 ;
      }

      /// <summary>
      /// Puts the offset at the start of the last, possibly partial, page. With 10 per page, 25
      /// records give 25 - 5 = 20, and 30 records give 30 - 10 = 20. A count of 10 or fewer gives
      /// 0.
      /// </summary>
      protected short subgrid_lastpage( )
      {
         GRID_nRecordCount = subGrid_fnc_Recordcount( );
         if ( GRID_nRecordCount > subGrid_fnc_Recordsperpage( ) )
         {
            // An exact multiple of the page size has no partial page, so the last full page is
            // taken instead of subtracting a remainder of 0.
            if ( (int)(GRID_nRecordCount%(subGrid_fnc_Recordsperpage( )))==0 )
            {
               GRID_nFirstRecordOnPage = (long)(GRID_nRecordCount-subGrid_fnc_Recordsperpage( ));
            }
            else
            {
               GRID_nFirstRecordOnPage = (long)(GRID_nRecordCount-(int)(GRID_nRecordCount%(subGrid_fnc_Recordsperpage( ))));
            }
         }
         else
         {
            GRID_nFirstRecordOnPage = 0;
         }
         GxWebStd.gx_hidden_field( context, "GRID_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRID_nFirstRecordOnPage), 15, 0, ".", "")));
         if ( isFullAjaxMode( ) )
         {
            gxgrGrid_refresh( subGrid_Rows, AV16TARE_DESCRIPCION, AV24TARE_USUARIO_REG, AV10Fecha, AV20MostrarBlancoProy, AV6TABL_ID, AV23TABL_EST_ID, AV26TABL_NOMBRE, AV27TABL_DESCRIPCION, AV29TABL_USUARIO, AV28TABL_FECHA_VISUALIZACION, AV25TABL_COLOR) ;
         }
         send_integrity_footer_hashes( ) ;
         return 0 ;
      }

      /// <summary>
      /// Page numbers start at 1, so page n starts at (n-1) times the rows per page. Page 3 with 10
      /// rows starts at 20. Zero or a negative number goes to offset 0. No upper limit is checked
      /// against the record count.
      /// </summary>
      protected int subgrid_gotopage( int nPageNo )
      {
         if ( nPageNo > 0 )
         {
            GRID_nFirstRecordOnPage = (long)(subGrid_fnc_Recordsperpage( )*(nPageNo-1));
         }
         else
         {
            GRID_nFirstRecordOnPage = 0;
         }
         GxWebStd.gx_hidden_field( context, "GRID_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRID_nFirstRecordOnPage), 15, 0, ".", "")));
         if ( isFullAjaxMode( ) )
         {
            gxgrGrid_refresh( subGrid_Rows, AV16TARE_DESCRIPCION, AV24TARE_USUARIO_REG, AV10Fecha, AV20MostrarBlancoProy, AV6TABL_ID, AV23TABL_EST_ID, AV26TABL_NOMBRE, AV27TABL_DESCRIPCION, AV29TABL_USUARIO, AV28TABL_FECHA_VISUALIZACION, AV25TABL_COLOR) ;
         }
         send_integrity_footer_hashes( ) ;
         return 0 ;
      }

      /// <summary>
      /// Sets the program name and description before anything else reads them. E191X2 uses the
      /// description for the title, the no-permission redirect and the audit text, and the audit
      /// call also uses the name.
      /// </summary>
      protected void before_start_formulas( )
      {
         AV34Pgmname = "wbp_act_tareas_grid_List";
         AssignAttri("", false, "AV34Pgmname", AV34Pgmname);
         AV33Pgmdesc = "Lista de Tareas";
         AssignAttri("", false, "AV33Pgmdesc", AV33Pgmdesc);
         context.Gx_err = 0;
         // Called with the board id AV6TABL_ID. At this point, on a POST, the user filter has not
         // yet been read from the form.
         GXVvTARE_USUARIO_REG_html1X2( AV6TABL_ID) ;
      }

      /// <summary>
      /// Startup runs in a fixed order: standalone formulas, then the start event, then, only for
      /// POST, reading the form back into variables. Because of this order, a posted filter value
      /// overwrites the value E191X2 just restored from the session.
      /// </summary>
      protected void STRUP1X0( )
      {
         /* Before Start, stand alone formulas. */
         before_start_formulas( ) ;
         // wbGlbDoneStart stays 0 while the start event runs and becomes 1 once it finishes.
         context.wbGlbDoneStart = 0;
         E191X2 ();
         context.wbGlbDoneStart = 1;
         if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
         {
            // These grid values come from hidden fields written on the previous response, such as
            // the offset from the paging methods and GRID_Rows from E191X2. A missing field is
            // converted by CToN rather than skipped.
            nRC_GXsfl_55 = (int)(context.localUtil.CToN( cgiGet( "nRC_GXsfl_55"), ".", ","));
            GRID_nFirstRecordOnPage = (long)(context.localUtil.CToN( cgiGet( "GRID_nFirstRecordOnPage"), ".", ","));
            GRID_nEOF = (short)(context.localUtil.CToN( cgiGet( "GRID_nEOF"), ".", ","));
            subGrid_Rows = (int)(context.localUtil.CToN( cgiGet( "GRID_Rows"), ".", ","));
            // GRID_Rows is written out again so the page size survives one more round trip.
            GxWebStd.gx_hidden_field( context, "GRID_Rows", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGrid_Rows), 6, 0, ".", "")));
            AV16TARE_DESCRIPCION = cgiGet( edtavTare_descripcion_Internalname);
            AssignAttri("", false, "AV16TARE_DESCRIPCION", AV16TARE_DESCRIPCION);
            dynavTare_usuario_reg.Name = dynavTare_usuario_reg_Internalname;
            dynavTare_usuario_reg.CurrentValue = cgiGet( dynavTare_usuario_reg_Internalname);
            AV24TARE_USUARIO_REG = cgiGet( dynavTare_usuario_reg_Internalname);
            AssignAttri("", false, "AV24TARE_USUARIO_REG", AV24TARE_USUARIO_REG);
            // A date that fails the VCDate check with format 2 adds an error message for vFECHA
            // and moves focus there. It also sets wbErr and stores DateTime.MinValue, so a bad
            // date never reaches the filter as a parsed value.
            if ( context.localUtil.VCDate( cgiGet( edtavFecha_Internalname), 2) == 0 )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_faildate", new   object[]  {"Fecha"}), 1, "vFECHA");
               GX_FocusControl = edtavFecha_Internalname;
               AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
               wbErr = true;
               AV10Fecha = DateTime.MinValue;
               AssignAttri("", false, "AV10Fecha", context.localUtil.Format(AV10Fecha, "99/99/9999"));
            }
            else
            {
               AV10Fecha = context.localUtil.CToD( cgiGet( edtavFecha_Internalname), 2);
               AssignAttri("", false, "AV10Fecha", context.localUtil.Format(AV10Fecha, "99/99/9999"));
            }
            if ( ( ( StringUtil.StrCmp(cgiGet( chkavMostrarblancoproy_Internalname), "1") != 0 ) ? 0 : 1 ) < 0 )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "vMOSTRARBLANCOPROY");
               GX_FocusControl = chkavMostrarblancoproy_Internalname;
               AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
               wbErr = true;
               AV20MostrarBlancoProy = 0;
               AssignAttri("", false, "AV20MostrarBlancoProy", StringUtil.Str( (decimal)(AV20MostrarBlancoProy), 1, 0));
            }
            else if ( ( ( StringUtil.StrCmp(cgiGet( chkavMostrarblancoproy_Internalname), "1") != 0 ) ? 0 : 1 ) > 9 )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "vMOSTRARBLANCOPROY");
               GX_FocusControl = chkavMostrarblancoproy_Internalname;
               AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
               wbErr = true;
               AV20MostrarBlancoProy = 0;
               AssignAttri("", false, "AV20MostrarBlancoProy", StringUtil.Str( (decimal)(AV20MostrarBlancoProy), 1, 0));
            }
            else
            {
               // The checkbox maps the posted text "1" to 1 and any other text, including an empty
               // field, to 0.
               AV20MostrarBlancoProy = (short)(((StringUtil.StrCmp(cgiGet( chkavMostrarblancoproy_Internalname), "1")!=0) ? 0 : 1));
               AssignAttri("", false, "AV20MostrarBlancoProy", StringUtil.Str( (decimal)(AV20MostrarBlancoProy), 1, 0));
            }
            // The total must lie between 0 and 999999. A value outside that range is recorded as
            // an error and replaced by 0 instead of being rejected outright.
            if ( ( context.localUtil.CToN( cgiGet( edtavTotalregistros_Internalname), ".", ",") < 0 ) || ( context.localUtil.CToN( cgiGet( edtavTotalregistros_Internalname), ".", ",") > 999999 ) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "vTOTALREGISTROS");
               GX_FocusControl = edtavTotalregistros_Internalname;
               AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
               wbErr = true;
               AV18TotalRegistros = 0;
               AssignAttri("", false, "AV18TotalRegistros", StringUtil.LTrimStr( (decimal)(AV18TotalRegistros), 6, 0));
            }
            else
            {
               AV18TotalRegistros = (int)(context.localUtil.CToN( cgiGet( edtavTotalregistros_Internalname), ".", ","));
               AssignAttri("", false, "AV18TotalRegistros", StringUtil.LTrimStr( (decimal)(AV18TotalRegistros), 6, 0));
            }
            // The current page is limited to 0 through 99999999 and is set to 0 on error. The
            // total page count below uses the same limits.
            if ( ( context.localUtil.CToN( cgiGet( edtavPageactual_Internalname), ".", ",") < 0 ) || ( context.localUtil.CToN( cgiGet( edtavPageactual_Internalname), ".", ",") > 99999999 ) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "vPAGEACTUAL");
               GX_FocusControl = edtavPageactual_Internalname;
               AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
               wbErr = true;
               AV11PageActual = 0;
               AssignAttri("", false, "AV11PageActual", StringUtil.LTrimStr( (decimal)(AV11PageActual), 8, 0));
            }
            else
            {
               AV11PageActual = (int)(context.localUtil.CToN( cgiGet( edtavPageactual_Internalname), ".", ","));
               AssignAttri("", false, "AV11PageActual", StringUtil.LTrimStr( (decimal)(AV11PageActual), 8, 0));
            }
            if ( ( context.localUtil.CToN( cgiGet( edtavTotalpage_Internalname), ".", ",") < 0 ) || ( context.localUtil.CToN( cgiGet( edtavTotalpage_Internalname), ".", ",") > 99999999 ) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "vTOTALPAGE");
               GX_FocusControl = edtavTotalpage_Internalname;
               AssignAttri("", false, "GX_FocusControl", GX_FocusControl);
               wbErr = true;
               AV17TotalPage = 0;
               AssignAttri("", false, "AV17TotalPage", StringUtil.LTrimStr( (decimal)(AV17TotalPage), 8, 0));
            }
            else
            {
               AV17TotalPage = (int)(context.localUtil.CToN( cgiGet( edtavTotalpage_Internalname), ".", ","));
               AssignAttri("", false, "AV17TotalPage", StringUtil.LTrimStr( (decimal)(AV17TotalPage), 8, 0));
            }
            // The posted row index is padded to four digits, so row 3 becomes "0003". This suffix
            // is formed before SubsflControlProps_552 is called.
            nGXsfl_55_idx = (int)(context.localUtil.CToN( cgiGet( subGrid_Internalname+"_ROW"), ".", ","));
            sGXsfl_55_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_55_idx), 4, 0), 4, "0");
            SubsflControlProps_552( ) ;
            // Row columns are read only when a row index above 0 was posted. These A-variables,
            // especially A122TARE_ID and A124TARE_USUARIO_REG, are what E111X2 and E121X2 then act
            // on.
            if ( nGXsfl_55_idx > 0 )
            {
               A71TABL_ID = (long)(context.localUtil.CToN( cgiGet( edtTABL_ID_Internalname), ".", ","));
               A556TABL_NOMBRE = cgiGet( edtTABL_NOMBRE_Internalname);
               // Each n-flag is cleared right after its column value is read from the form.
               n556TABL_NOMBRE = false;
               A122TARE_ID = (long)(context.localUtil.CToN( cgiGet( edtTARE_ID_Internalname), ".", ","));
               A598TARE_DESCRIPCION = cgiGet( edtTARE_DESCRIPCION_Internalname);
               n598TARE_DESCRIPCION = false;
               A125TARE_PROYID = cgiGet( edtTARE_PROYID_Internalname);
               n125TARE_PROYID = false;
               A618TARE_PROYNOM = cgiGet( edtTARE_PROYNOM_Internalname);
               n618TARE_PROYNOM = false;
               A124TARE_USUARIO_REG = cgiGet( edtTARE_USUARIO_REG_Internalname);
               n124TARE_USUARIO_REG = false;
               A126TARE_FECHA_REG = context.localUtil.CToT( cgiGet( edtTARE_FECHA_REG_Internalname));
               n126TARE_FECHA_REG = false;
            }
            // GXKey is derived by decrypting the GX_SESSION_ID cookie with the server key.
            GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
            // Each GXH_ field holds a filter value from the previous response. If any filter now
            // differs, the offset goes back to 0, so a new search starts on the first page instead
            // of keeping an old offset that may lie past the end.
            if ( StringUtil.StrCmp(cgiGet( "GXH_vTARE_DESCRIPCION"), AV16TARE_DESCRIPCION) != 0 )
            {
               GRID_nFirstRecordOnPage = 0;
            }
            if ( StringUtil.StrCmp(cgiGet( "GXH_vTARE_USUARIO_REG"), AV24TARE_USUARIO_REG) != 0 )
            {
               GRID_nFirstRecordOnPage = 0;
            }
            if ( context.localUtil.CToD( cgiGet( "GXH_vFECHA"), 2) != AV10Fecha )
            {
               GRID_nFirstRecordOnPage = 0;
            }
            if ( context.localUtil.CToN( cgiGet( "GXH_vMOSTRARBLANCOPROY"), ".", ",") != Convert.ToDecimal( AV20MostrarBlancoProy) )
            {
               GRID_nFirstRecordOnPage = 0;
               return  ;
            }
         }
         else
         {
            // A non-POST request skips all form reading and runs only dynload_actions.
            dynload_actions( ) ;
         }
      }

      /// <summary>
      /// Runs the start event again and stops early if a subroutine has set returnInSub.
      /// </summary>
      protected void GXStart( )
      {
         /* Execute user event: e191X2 */
         E191X2 ();
         if (returnInSub) return;
      }

      /// <summary>
      /// The start event prepares the whole page state from the session and checks permission
      /// before any grid data is used.
      /// </summary>
      protected void E191X2( )
      {
         /* Start Routine */
         GXt_char1 = "";
         // prc_seg_gettitulo builds the title from the description and a link back to
         // wbp_act_tareas02.aspx. The link carries the board fields and Gx_mode, each URL-encoded
         // and separated by commas, and the result is returned through GXt_char1.
         new prc_seg_gettitulo(context ).execute(  AV33Pgmdesc,  "Lista de Tareas",  "Tablero",  formatLink("wbp_act_tareas02.aspx") + "?" + UrlEncode(AV6TABL_ID.ToString()) + "," + UrlEncode(StringUtil.RTrim(AV26TABL_NOMBRE)) + "," + UrlEncode(StringUtil.RTrim(AV27TABL_DESCRIPCION)) + "," + UrlEncode(StringUtil.RTrim(AV29TABL_USUARIO)) + "," + UrlEncode(DateTimeUtil.FormatDateParm(AV28TABL_FECHA_VISUALIZACION)) + "," + UrlEncode(StringUtil.RTrim(AV25TABL_COLOR)) + "," + UrlEncode(StringUtil.RTrim(Gx_mode)),  "",  "",  "",  "",  "",  "",  "",  "",  "",  "",  "",  "", AV33Pgmdesc, out  GXt_char1) ;
         lblTxttitulo_Caption = GXt_char1;
         AssignProp("", false, lblTxttitulo_Internalname, "Caption", lblTxttitulo_Caption, true);
         // When action AC600000000 is not permitted, the page goes to wpact_no_autorizado.aspx
         // with its description and disables the form through wjLocDisableFrm. The rest of this
         // routine still runs.
         if ( ! new pract_accion_permitida(context).executeUdp( "AC600000000") )
         {
            CallWebObject(formatLink("wpact_no_autorizado.aspx") + "?" + UrlEncode(StringUtil.RTrim(AV33Pgmdesc)));
            context.wjLocDisableFrm = 1;
         }
         // The search and clear buttons are icon HTML placed in label captions. The edit, view and
         // script labels start empty.
         lblBtnbuscar_Caption = "<div class=\"btn Btn_Mnt bottom-filtro\" title=\"Realizar búsqueda\"><i class=\"fa fa-icon fa-color-black fa-search\" aria-hidden=\"true\"></i></div>";
         AssignProp("", false, lblBtnbuscar_Internalname, "Caption", lblBtnbuscar_Caption, true);
         lblBtnlimpiar_Caption = "<div class=\"btn Btn_Mnt bottom-filtro\" title=\"Limpiar filtros de búsqueda\"><i class=\"fa fa-icon fa-color-black fa-eraser\" aria-hidden=\"true\"></i></div>";
         AssignProp("", false, lblBtnlimpiar_Internalname, "Caption", lblBtnlimpiar_Caption, true);
         lblBtneditar_Caption = "";
         AssignProp("", false, lblBtneditar_Internalname, "Caption", lblBtneditar_Caption, true);
         lblBtnvisualizar_Caption = "";
         AssignProp("", false, lblBtnvisualizar_Internalname, "Caption", lblBtnvisualizar_Caption, true);
         lblHtml_script_Caption = "";
         AssignProp("", false, lblHtml_script_Internalname, "Caption", lblHtml_script_Caption, true);
         // The filters are restored from session keys. The date is parsed with the same format
         // code 2 as the posted date, and the checkbox value is parsed as a number and cast to
         // short.
         AV24TARE_USUARIO_REG = AV19WEBSESSION.Get("SES_TARE_USUARIO_REG");
         AssignAttri("", false, "AV24TARE_USUARIO_REG", AV24TARE_USUARIO_REG);
         AV16TARE_DESCRIPCION = AV19WEBSESSION.Get("SES_TARE_DESCRIPCION");
         AssignAttri("", false, "AV16TARE_DESCRIPCION", AV16TARE_DESCRIPCION);
         AV10Fecha = context.localUtil.CToD( AV19WEBSESSION.Get("SES_Fecha"), 2);
         AssignAttri("", false, "AV10Fecha", context.localUtil.Format(AV10Fecha, "99/99/9999"));
         AV20MostrarBlancoProy = (short)(NumberUtil.Val( AV19WEBSESSION.Get("SES_MostrarBlancoProy"), "."));
         AssignAttri("", false, "AV20MostrarBlancoProy", StringUtil.Str( (decimal)(AV20MostrarBlancoProy), 1, 0));
         // Ten rows per page is fixed here and written to the GRID_Rows hidden field, which
         // STRUP1X0 reads back on every POST.
         subGrid_Rows = 10;
         GxWebStd.gx_hidden_field( context, "GRID_Rows", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGrid_Rows), 6, 0, ".", "")));
         // The three counter fields are hidden but stay in the form, which is why STRUP1X0 still
         // validates them.
         edtavTotalregistros_Visible = 0;
         AssignProp("", false, edtavTotalregistros_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtavTotalregistros_Visible), 5, 0), true);
         edtavTotalpage_Visible = 0;
         AssignProp("", false, edtavTotalpage_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtavTotalpage_Visible), 5, 0), true);
         edtavPageactual_Visible = 0;
         AssignProp("", false, edtavPageactual_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtavPageactual_Visible), 5, 0), true);
         // The audit entry is written only for GET, so postbacks and AJAX events on the page do
         // not log the visit again. The user code and name come from the session.
         if ( StringUtil.StrCmp(AV5HttpRequest.Method, "GET") == 0 )
         {
            AV7AActDes = "Se ha ingresado a la ventana " + AV33Pgmdesc;
            AV8AActUsu = AV19WEBSESSION.Get("SES_CODIGO_USUARIO");
            AV9AActUsuNom = AV19WEBSESSION.Get("SES_NOMBRE_USUARIO");
            new pract_guardar_auditoria(context ).executeSubmit(  AV8AActUsu,  AV9AActUsuNom,  AV34Pgmname,  AV33Pgmdesc,  AV7AActDes) ;
         }
      }

      /// <summary>
      /// Display action for the clicked row. It loads four collections for board AV6TABL_ID, namely
      /// the task's users and tags (using A122TARE_ID) and the board's users and tags. It stores
      /// each one in session as JSON, then shows trn_act_tareas in DSP mode.
      /// </summary>
      protected void E111X2( )
      {
         /* 'DoDsp_Tareas' Routine */
         GXt_objcol_Sdtsdt_act_usuario2 = AV13sdt_act_usuario;
         // The out parameter replaces the temporary, so the value copied into it on the line
         // before is not what the procedure receives.
         new prc_act_cargar_tarea_usuarios(context ).execute(  AV6TABL_ID,  A122TARE_ID, out  GXt_objcol_Sdtsdt_act_usuario2) ;
         AssignAttri("", false, "AV6TABL_ID", StringUtil.LTrimStr( (decimal)(AV6TABL_ID), 10, 0));
         // After each procedure call, the board id is published again together with a signed token
         // of its formatted value, ZZZZZZZZZ9, in the gxhash_vTABL_ID hidden field. This repeats
         // after all four calls.
         GxWebStd.gx_hidden_field( context, "gxhash_vTABL_ID", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV6TABL_ID), "ZZZZZZZZZ9"), context));
         AV13sdt_act_usuario = GXt_objcol_Sdtsdt_act_usuario2;
         // The session keys ses_sdt_act_usuario, ses_sdt_act_etiqueta and their _xsel versions are
         // filled in this order before the component is prepared.
         AV19WEBSESSION.Set("ses_sdt_act_usuario", AV13sdt_act_usuario.ToJSonString(false));
         GXt_objcol_Sdtsdt_act_etiqueta3 = AV21sdt_act_etiqueta;
         new prc_act_cargar_tarea_etiquetas(context ).execute(  AV6TABL_ID,  A122TARE_ID, out  GXt_objcol_Sdtsdt_act_etiqueta3) ;
         AssignAttri("", false, "AV6TABL_ID", StringUtil.LTrimStr( (decimal)(AV6TABL_ID), 10, 0));
         GxWebStd.gx_hidden_field( context, "gxhash_vTABL_ID", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV6TABL_ID), "ZZZZZZZZZ9"), context));
         AV21sdt_act_etiqueta = GXt_objcol_Sdtsdt_act_etiqueta3;
         AV19WEBSESSION.Set("ses_sdt_act_etiqueta", AV21sdt_act_etiqueta.ToJSonString(false));
         GXt_objcol_Sdtsdt_act_usuario2 = AV15sel_sdt_act_usuario;
         new prc_act_usuarios_tablero(context ).execute(  AV6TABL_ID, out  GXt_objcol_Sdtsdt_act_usuario2) ;
         AssignAttri("", false, "AV6TABL_ID", StringUtil.LTrimStr( (decimal)(AV6TABL_ID), 10, 0));
         GxWebStd.gx_hidden_field( context, "gxhash_vTABL_ID", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV6TABL_ID), "ZZZZZZZZZ9"), context));
         AV15sel_sdt_act_usuario = GXt_objcol_Sdtsdt_act_usuario2;
         AV19WEBSESSION.Set("ses_sdt_act_usuario_xsel", AV15sel_sdt_act_usuario.ToJSonString(false));
         GXt_objcol_Sdtsdt_act_etiqueta3 = AV22sel_sdt_act_etiqueta;
         new prc_act_cargar_etiqueta_tarea(context ).execute(  AV6TABL_ID, out  GXt_objcol_Sdtsdt_act_etiqueta3) ;
         AssignAttri("", false, "AV6TABL_ID", StringUtil.LTrimStr( (decimal)(AV6TABL_ID), 10, 0));
         GxWebStd.gx_hidden_field( context, "gxhash_vTABL_ID", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV6TABL_ID), "ZZZZZZZZZ9"), context));
         AV22sel_sdt_act_etiqueta = GXt_objcol_Sdtsdt_act_etiqueta3;
         AV19WEBSESSION.Set("ses_sdt_act_etiqueta_xsel", AV22sel_sdt_act_etiqueta.ToJSonString(false));
         // The component is created only when the current one is not already trn_act_tareas,
         // compared without regard to case. Repeated clicks reuse the same instance.
         if ( StringUtil.StrCmp(StringUtil.Lower( WebComp_Wc_Component), StringUtil.Lower( "trn_act_tareas")) != 0 )
         {
            WebComp_Wc = getWebComponent(GetType(), "GeneXus.Programs", "trn_act_tareas", new Object[] {context} );
            WebComp_Wc.ComponentInit();
            WebComp_Wc.Name = "trn_act_tareas";
            WebComp_Wc_Component = "trn_act_tareas";
         }
         if ( StringUtil.Len( WebComp_Wc_Component) != 0 )
         {
            WebComp_Wc.setjustcreated();
            // The component is prepared with prefix W0096, the board id, the task id,
            // AV23TABL_EST_ID and mode "DSP".
            WebComp_Wc.componentprepare(new Object[] {(string)"W0096",(string)"",(long)AV6TABL_ID,(long)A122TARE_ID,(short)AV23TABL_EST_ID,(string)"DSP"});
            WebComp_Wc.componentbind(new Object[] {(string)"",(string)"",(string)"",(string)""});
         }
         // On a full AJAX request the component is drawn inside the gxHTMLWrpW0096 wrapper, so
         // only that area of the page is replaced.
         if ( isFullAjaxMode( ) )
         {
            context.httpAjaxContext.ajax_rspStartCmp("gxHTMLWrpW0096");
            WebComp_Wc.componentdraw();
            context.httpAjaxContext.ajax_rspEndCmp();
         }
         // S112 runs after the component is set up. Its returnInSub flag ends the event early.
         S112 ();
         if (returnInSub) return;
      }

      /// <summary>
      /// Runs the same loading sequence as E111X2 but opens the component in "UPD" mode. It does so
      /// only when the row's registering user equals SES_CODIGO_USUARIO from the session. For any
      /// other user, or an empty session value that does not match, the event does nothing.
      /// </summary>
      protected void E121X2( )
      {
         /* 'Do Editar' Routine */
         if ( StringUtil.StrCmp(A124TARE_USUARIO_REG, AV19WEBSESSION.Get("SES_CODIGO_USUARIO")) == 0 )
         {
            GXt_objcol_Sdtsdt_act_usuario2 = AV13sdt_act_usuario;
            new prc_act_cargar_tarea_usuarios(context ).execute(  AV6TABL_ID,  A122TARE_ID, out  GXt_objcol_Sdtsdt_act_usuario2) ;
            AssignAttri("", false, "AV6TABL_ID", StringUtil.LTrimStr( (decimal)(AV6TABL_ID), 10, 0));
            GxWebStd.gx_hidden_field( context, "gxhash_vTABL_ID", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV6TABL_ID), "ZZZZZZZZZ9"), context));
            AV13sdt_act_usuario = GXt_objcol_Sdtsdt_act_usuario2;
            AV19WEBSESSION.Set("ses_sdt_act_usuario", AV13sdt_act_usuario.ToJSonString(false));
            GXt_objcol_Sdtsdt_act_etiqueta3 = AV21sdt_act_etiqueta;
            new prc_act_cargar_tarea_etiquetas(context ).execute(  AV6TABL_ID,  A122TARE_ID, out  GXt_objcol_Sdtsdt_act_etiqueta3) ;
            AssignAttri("", false, "AV6TABL_ID", StringUtil.LTrimStr( (decimal)(AV6TABL_ID), 10, 0));
            GxWebStd.gx_hidden_field( context, "gxhash_vTABL_ID", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV6TABL_ID), "ZZZZZZZZZ9"), context));
            AV21sdt_act_etiqueta = GXt_objcol_Sdtsdt_act_etiqueta3;
            AV19WEBSESSION.Set("ses_sdt_act_etiqueta", AV21sdt_act_etiqueta.ToJSonString(false));
            GXt_objcol_Sdtsdt_act_usuario2 = AV15sel_sdt_act_usuario;
            new prc_act_usuarios_tablero(context ).execute(  AV6TABL_ID, out  GXt_objcol_Sdtsdt_act_usuario2) ;
            AssignAttri("", false, "AV6TABL_ID", StringUtil.LTrimStr( (decimal)(AV6TABL_ID), 10, 0));
            GxWebStd.gx_hidden_field( context, "gxhash_vTABL_ID", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV6TABL_ID), "ZZZZZZZZZ9"), context));
            AV15sel_sdt_act_usuario = GXt_objcol_Sdtsdt_act_usuario2;
            AV19WEBSESSION.Set("ses_sdt_act_usuario_xsel", AV15sel_sdt_act_usuario.ToJSonString(false));
            GXt_objcol_Sdtsdt_act_etiqueta3 = AV22sel_sdt_act_etiqueta;
            new prc_act_cargar_etiqueta_tarea(context ).execute(  AV6TABL_ID, out  GXt_objcol_Sdtsdt_act_etiqueta3) ;
            AssignAttri("", false, "AV6TABL_ID", StringUtil.LTrimStr( (decimal)(AV6TABL_ID), 10, 0));
            GxWebStd.gx_hidden_field( context, "gxhash_vTABL_ID", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV6TABL_ID), "ZZZZZZZZZ9"), context));
            AV22sel_sdt_act_etiqueta = GXt_objcol_Sdtsdt_act_etiqueta3;
            AV19WEBSESSION.Set("ses_sdt_act_etiqueta_xsel", AV22sel_sdt_act_etiqueta.ToJSonString(false));
            if ( StringUtil.StrCmp(StringUtil.Lower( WebComp_Wc_Component), StringUtil.Lower( "trn_act_tareas")) != 0 )
            {
               WebComp_Wc = getWebComponent(GetType(), "GeneXus.Programs", "trn_act_tareas", new Object[] {context} );
               WebComp_Wc.ComponentInit();
               WebComp_Wc.Name = "trn_act_tareas";
               WebComp_Wc_Component = "trn_act_tareas";
            }
            if ( StringUtil.Len( WebComp_Wc_Component) != 0 )
            {
               WebComp_Wc.setjustcreated();
               // The only difference from the display event is the mode argument "UPD" instead of
               // "DSP".
               WebComp_Wc.componentprepare(new Object[] {(string)"W0096",(string)"",(long)AV6TABL_ID,(long)A122TARE_ID,(short)AV23TABL_EST_ID,(string)"UPD"});
               WebComp_Wc.componentbind(new Object[] {(string)"",(string)"",(string)"",(string)""});
            }
            if ( isFullAjaxMode( ) )
            {
               context.httpAjaxContext.ajax_rspStartCmp("gxHTMLWrpW0096");
               WebComp_Wc.componentdraw();
               context.httpAjaxContext.ajax_rspEndCmp();
            }
            S112 ();
            if (returnInSub) return;
         }
      }

   }

}
