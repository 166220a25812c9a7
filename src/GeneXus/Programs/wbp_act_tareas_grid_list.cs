/*
 * Serves a paged, filtered list of the tasks on one board. A request runs through webExecute:
 * PA1X2 reads the board parameters from the URL, START1X2 and EVT1X2 restore the posted state and
 * dispatch the posted event, RF1X2 loads one page of rows from cursor 0, and WE1X2 writes the HTML
 * page. The filter fields AV16TARE_DESCRIPCION, AV24TARE_USUARIO_REG, AV10Fecha and
 * AV20MostrarBlancoProy, together with AV6TABL_ID, are shared state read by both the page query
 * and the count query in subGrid_fnc_Recordcount. Paging values, captions and the name of the
 * component in slot W0096 last between posts only as hidden form fields: SendCloseFormHiddens
 * writes them and START1X2 reads them back, with signed tokens sent for the HTML caption and the
 * two board ids. The user combobox is filled from a procedure through two parallel string lists.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.WebControls;
namespace GeneXus.Programs
{
	public partial class wbp_act_tareas_grid_list : GXDataArea
	{
		/// <summary>
		/// Constructor for a page served on its own: it creates and keeps its own context, loads
		/// the data stores and sets the theme before any request work starts.
		/// </summary>
		public wbp_act_tareas_grid_list( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		/// <summary>
		/// Constructor for use inside another object's request: it shares the caller's context, so
		/// no data stores are loaded and no theme is set here, and IsMain is false.
		/// </summary>
		public wbp_act_tareas_grid_list( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		/// <summary>
		/// The order matters: properties are set before PA1X2 reads the parameters, and WS1X2 loads
		/// the grid before WE1X2 renders it. Rendering is skipped when GxWebError is set or
		/// context.wjLocDisableFrm is non-zero, and cleanup runs on both paths.
		/// </summary>
		public override void webExecute( )
		{
			createObjects();
			initialize();
			initialize_properties( ) ;
			PA1X2( ) ;
			if ( GxWebError == 0 )
			{
				WS1X2( ) ;
				if ( ( GxWebError == 0 ) && ( context.wjLocDisableFrm == 0 ) )
				{
					WE1X2( ) ;
				}
			}
			cleanup();
		}

		protected void createObjects( )
		{
			dynavTare_usuario_reg = new GXCombobox();
		}

		/// <summary>
		/// Internal names double as HTML ids, and subGrid_Internalname "GRID" also forms the
		/// "GRID_ROW" hidden field that EVT1X2 reads, so renaming one means matching it elsewhere.
		/// </summary>
		protected void initialize_properties( )
		{
			lblTxttitulo_Internalname = "TXTTITULO";
			edtavTare_descripcion_Internalname = "vTARE_DESCRIPCION";
			dynavTare_usuario_reg_Internalname = "vTARE_USUARIO_REG";
			edtavFecha_Internalname = "vFECHA";
			chkavMostrarblancoproy_Internalname = "vMOSTRARBLANCOPROY";
			lblBtnbuscar_Internalname = "BTNBUSCAR";
			lblBtnlimpiar_Internalname = "BTNLIMPIAR";
			tblTable5_Internalname = "TABLE5";
			lblText_html_Internalname = "TEXT_HTML";
			lblTextblockpaginado_Internalname = "TEXTBLOCKPAGINADO";
			lblBtnvisualizar_Internalname = "BTNVISUALIZAR";
			lblBtneditar_Internalname = "BTNEDITAR";
			tblTable4_Internalname = "TABLE4";
			bttPageprimera_Internalname = "PAGEPRIMERA";
			bttPageanterior_Internalname = "PAGEANTERIOR";
			lblTextpaginado_Internalname = "TEXTPAGINADO";
			bttPagesiguiente_Internalname = "PAGESIGUIENTE";
			bttPageultima_Internalname = "PAGEULTIMA";
			tblTable9_Internalname = "TABLE9";
			edtavTotalregistros_Internalname = "vTOTALREGISTROS";
			edtavTotalpage_Internalname = "vTOTALPAGE";
			edtavPageactual_Internalname = "vPAGEACTUAL";
			lblHtml_script_Internalname = "HTML_SCRIPT";
			subGrid_Internalname = "GRID";
			// Ten rows per page, which RF1X2 turns into a fetch limit of eleven through
			// subGrid_fnc_Recordsperpage.
			subGrid_Rows = 10;
			edtavTotalregistros_Visible = 1;
			edtavTotalpage_Visible = 1;
			edtavPageactual_Visible = 1;
			Form.Caption = "Lista de Tareas";
		}

		protected void PA1X2( )
		{
			/* The parameters: TABL_ID,TABL_NOMBRE,TABL_DESCRIPCION,TABL_USUARIO,TABL_FECHA_VISUALIZACION,TABL_COLOR,Gx_mode */
			gxfirstwebparm = GetFirstPar( "TABL_ID");
			gxfirstwebparm_bkp = gxfirstwebparm;
			// The first parameter is parsed as a number with "." as the decimal separator and cast
			// to long, so "15" gives board 15. The rest are taken in the same order that
			// RenderHtmlOpenForm writes them back.
			AV6TABL_ID = (long)(NumberUtil.Val( gxfirstwebparm, "."));
			AV26TABL_NOMBRE = GetNextPar( );
			AV27TABL_DESCRIPCION = GetNextPar( );
			AV29TABL_USUARIO = GetNextPar( );
			// ParseDateParm reads the date in the form that FormatDateParm writes when the form's
			// action URL is built.
			AV28TABL_FECHA_VISUALIZACION = DateTimeUtil.ParseDateParm( GetNextPar( ));
			AV25TABL_COLOR = GetNextPar( );
			Gx_mode = GetNextPar( );
			InitializeDynEvents( ) ;
		}

		/// <summary>
		/// The grid is reloaded only while context.wjLoc is still empty after the posted event has
		/// run.
		/// </summary>
		protected void WS1X2( )
		{
			START1X2( ) ;
			EVT1X2( ) ;
			if ( String.IsNullOrEmpty( context.wjLoc) )
			{
				RF1X2( ) ;
			}
		}

		protected void START1X2( )
		{
			wbLoad = false;
			wbEnd = 0;
			wbStart = 0;
			STRUP1X0( ) ;
			// Posted state is read only on POST, so a GET starts from the field defaults.
			if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
			{
				/* Read saved values */
				lblTextpaginado_Caption = cgiGet( "TEXTPAGINADO_Caption");
				lblTextblockpaginado_Caption = cgiGet( "TEXTBLOCKPAGINADO_Caption");
				lblText_html_Caption = cgiGet( "TEXT_HTML_Caption");
				if ( StringUtil.StrCmp(cgiGet( "gxhash_TEXT_HTML_Caption"), GetSecureSignedToken( "", lblText_html_Caption, context)) != 0 )
				{
					/* The caption is written as HTML: only the one this server signed is kept */
					lblText_html_Caption = "";
				}
				// The W0096 component name comes from the hidden field written by
				// SendCloseFormHiddens. When it is not empty, the component is created by that
				// name in the same namespace, initialised and its state restored, so it carries
				// over from one post to the next.
				OldWc = cgiGet( "W0096");
				WebComp_Wc_Component = OldWc;
				if ( StringUtil.Len( WebComp_Wc_Component) != 0 )
				{
					WebComp_Wc = getWebComponent(GetType(), "GeneXus.Programs", WebComp_Wc_Component, new Object[] {context} );
					WebComp_Wc.ComponentInit();
					WebComp_Wc.Name = WebComp_Wc_Component;
					WebComp_Wc.componentrestorestate("W0096", "");
				}
			}
		}

		protected void EVT1X2( )
		{
			// _EventName holds a one-character type, the event name and one trailing character. A
			// name shorter than two characters, a non-empty context.wjLoc or an earlier error
			// means no event is run.
			sEvt = cgiGet( "_EventName");
			if ( ! String.IsNullOrEmpty( context.wjLoc) || wbErr || ( StringUtil.Len( sEvt) < 2 ) )
			{
				return  ;
			}
			EvtGridId = cgiGet( "_EventGridId");
			EvtRowId = cgiGet( subGrid_Internalname+"_ROW");
			// Example: "E'EDITAR'." (10 characters) gives the type "E" and, taking 8 characters
			// from position 2, the name "'EDITAR'".
			sEvtType = StringUtil.Substring( sEvt, 1, 1);
			sEvt = StringUtil.Substring( sEvt, 2, StringUtil.Len( sEvt)-2);
			// Events whose name starts with W0096 belong to the embedded component and are passed
			// to it. They return here even when no component is loaded, so they never reach the
			// page's own handlers.
			if ( StringUtil.StrCmp(StringUtil.Substring( sEvt, 1, 5), "W0096") == 0 )
			{
				if ( StringUtil.Len( WebComp_Wc_Component) != 0 )
				{
					WebComp_Wc.componentprocess("W0096", "", sEvt);
				}
				return  ;
			}
			// Any name not matched below is ignored without error.
			if ( StringUtil.StrCmp(sEvt, "REFRESH") == 0 )
			{
				/* No code required for Refresh button. It is implemented as the Refresh event. */
				context.DoAjaxRefresh();
			}
			else if ( StringUtil.StrCmp(sEvt, "'VISUALIZAR'") == 0 )
			{
				/* Execute user event: 'Visualizar' */
				E111X2 ();
			}
			else if ( StringUtil.StrCmp(sEvt, "'EDITAR'") == 0 )
			{
				/* Execute user event: 'Editar' */
				E121X2 ();
			}
			else if ( StringUtil.StrCmp(sEvt, "'LIMPIAR'") == 0 )
			{
				/* Execute user event: 'Limpiar' */
				E131X2 ();
			}
			else if ( StringUtil.StrCmp(sEvt, "'PAGE PRIMERA'") == 0 )
			{
				// Each of the four paging buttons has its own handler. RF1X2 resets
				// GRID_nFirstRecordOnPage only on a GET or a requested refresh, so on a plain POST
				// the offset left by these handlers is the one used.
				E151X2 ();
			}
			else if ( StringUtil.StrCmp(sEvt, "'PAGE ANTERIOR'") == 0 )
			{
				E161X2 ();
			}
			else if ( StringUtil.StrCmp(sEvt, "'PAGE SIGUIENTE'") == 0 )
			{
				E171X2 ();
			}
			else if ( StringUtil.StrCmp(sEvt, "'PAGE ULTIMA'") == 0 )
			{
				E181X2 ();
			}
		}

		protected void dynload_actions( )
		{
			/* End function dynload_actions */
		}

		/// <summary>
		/// Rebuilds the user combobox for the given board. After the two lists are filled, one item
		/// is added per 1-based index, with the code from gxdynajaxctrlcodr and the text from
		/// gxdynajaxctrldescr at the same position; an empty result leaves the combobox with no
		/// items.
		/// </summary>
		protected void GXVvTARE_USUARIO_REG_html1X2( long AV6TABL_ID )
		{
			GXDLVvTARE_USUARIO_REG_data1X2( AV6TABL_ID) ;
			gxdynajaxindex = 1;
			dynavTare_usuario_reg.removeAllItems();
			while ( gxdynajaxindex <= gxdynajaxctrlcodr.Count )
			{
				dynavTare_usuario_reg.addItem(((string)gxdynajaxctrlcodr.Item(gxdynajaxindex)), ((string)gxdynajaxctrldescr.Item(gxdynajaxindex)), 0);
				gxdynajaxindex = (int)(gxdynajaxindex+1);
			}
		}

		/// <summary>
		/// Loads the users of board AV6TABL_ID through dtp_act_cargar_usuarios and adds each one to
		/// both lists: a right-trimmed code and an untrimmed display name. This keeps both lists
		/// the same length, which the combobox loop relies on.
		/// </summary>
		protected void GXDLVvTARE_USUARIO_REG_data1X2( long AV6TABL_ID )
		{
			gxdynajaxctrlcodr.Clear();
			gxdynajaxctrldescr.Clear();
			GXt_objcol_Sdtsdt_act_usuario2 = new GXBaseCollection<Sdtsdt_act_usuario>( context, "sdt_act_usuario", "Intranetu8");
			new dtp_act_cargar_usuarios(context ).execute(  AV6TABL_ID, out  GXt_objcol_Sdtsdt_act_usuario2) ;
			gxdynajaxindex = 1;
			while ( gxdynajaxindex <= GXt_objcol_Sdtsdt_act_usuario2.Count )
			{
				gxdynajaxctrlcodr.Add(StringUtil.RTrim( ((Sdtsdt_act_usuario)GXt_objcol_Sdtsdt_act_usuario2.Item(gxdynajaxindex)).gxTpr_Usuario));
				gxdynajaxctrldescr.Add(((Sdtsdt_act_usuario)GXt_objcol_Sdtsdt_act_usuario2.Item(gxdynajaxindex)).gxTpr_Usuario_nombre);
				gxdynajaxindex = (int)(gxdynajaxindex+1);
			}
		}

		/// <summary>
		/// Copies the page size and the four filter values into the fields that RF1X2 and
		/// subGrid_fnc_Recordcount read, reloads the page, then resends the integrity hashes.
		/// </summary>
		protected void gxgrGrid_refresh( int subGrid_Rows ,
										 string AV16TARE_DESCRIPCION ,
										 string AV24TARE_USUARIO_REG ,
										 DateTime AV10Fecha ,
										 short AV20MostrarBlancoProy ,
										 long AV6TABL_ID ,
										 long AV23TABL_EST_ID ,
										 string AV26TABL_NOMBRE ,
										 string AV27TABL_DESCRIPCION ,
										 string AV29TABL_USUARIO ,
										 DateTime AV28TABL_FECHA_VISUALIZACION ,
										 string AV25TABL_COLOR )
		{
			this.subGrid_Rows = subGrid_Rows;
			this.AV16TARE_DESCRIPCION = AV16TARE_DESCRIPCION;
			this.AV24TARE_USUARIO_REG = AV24TARE_USUARIO_REG;
			this.AV10Fecha = AV10Fecha;
			this.AV20MostrarBlancoProy = AV20MostrarBlancoProy;
			// Only GRID_nCurrentRecord restarts at zero here; the page offset
			// GRID_nFirstRecordOnPage is left as it is.
			GRID_nCurrentRecord = 0;
			RF1X2( ) ;
			send_integrity_footer_hashes( ) ;
		}

		/// <summary>
		/// Loads one page: it clears the grid, restarts row numbering at 1 ("0001"), and reads
		/// cursor 0 from GRID_nFirstRecordOnPage, copying each row into the A fields before the
		/// load events run.
		/// </summary>
		protected void RF1X2( )
		{
			GridContainer.Clear();
			wbStart = 55;
			nGXsfl_55_idx = 1;
			sGXsfl_55_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_55_idx), 4, 0), 4, "0");
			SubsflControlProps_552( ) ;
			bGXsfl_55_Refreshing = true;
			if ( ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") != 0 ) || context.RefreshRequested )
			{
				/* The Refresh event lists from the first page. */
				GRID_nFirstRecordOnPage = 0;
				E141X2 ();
			}
			GRID_nCurrentRecord = 0;
			// The description filter becomes a lowercase pattern wrapped in %, so "  Informe "
			// gives "%informe%".
			lV16TARE_DESCRIPCION = "%" + StringUtil.Lower( StringUtil.Trim( AV16TARE_DESCRIPCION)) + "%";
			/* Using cursor H001X2 */
			pr_default.dynParam(0, new Object[]{ new Object[]{
												 AV16TARE_DESCRIPCION ,
												 AV24TARE_USUARIO_REG ,
												 AV10Fecha ,
												 AV20MostrarBlancoProy ,
												 AV6TABL_ID } ,
												 new int[]{ 1, 1, 8, 2, 4 } } );
			// The same five filter values and codes go to cursor 0 here and to cursor 1 in
			// subGrid_fnc_Recordcount, so the page and the count use the same filters. The last
			// two arguments are the starting row and a limit one above the page size: 0 and 11 on
			// the first page of 10 rows.
			pr_default.execute(0, new Object[] {AV6TABL_ID, lV16TARE_DESCRIPCION, AV24TARE_USUARIO_REG, AV10Fecha, GRID_nFirstRecordOnPage, (long)(subGrid_fnc_Recordsperpage( )+1)});
			nGXsfl_55_idx = 1;
			sGXsfl_55_idx = "0001";
			SubsflControlProps_552( ) ;
			GRID_nEOF = 0;
			// The loop stops when the cursor ends (status 101) or when nGXsfl_55_idx passes the
			// page size. That index advances only in sendrow_552, so if each loaded row is sent, a
			// fetched eleventh row ends the loop unshown and leaves the status below 101.
			while ( ( (pr_default.getStatus(0) != 101) ) && ( ( nGXsfl_55_idx <= subGrid_fnc_Recordsperpage( ) ) ) )
			{
				// Each H001X2 array holds the current cursor row at index 0. Values and their null
				// flags are copied into the A fields that sendrow_552 formats.
				A127TARE_EST_REG = H001X2_A127TARE_EST_REG[0];
				A126TARE_FECHA_REG = H001X2_A126TARE_FECHA_REG[0];
				n126TARE_FECHA_REG = H001X2_n126TARE_FECHA_REG[0];
				A124TARE_USUARIO_REG = H001X2_A124TARE_USUARIO_REG[0];
				n124TARE_USUARIO_REG = H001X2_n124TARE_USUARIO_REG[0];
				A618TARE_PROYNOM = H001X2_A618TARE_PROYNOM[0];
				n618TARE_PROYNOM = H001X2_n618TARE_PROYNOM[0];
				A125TARE_PROYID = H001X2_A125TARE_PROYID[0];
				n125TARE_PROYID = H001X2_n125TARE_PROYID[0];
				A598TARE_DESCRIPCION = H001X2_A598TARE_DESCRIPCION[0];
				n598TARE_DESCRIPCION = H001X2_n598TARE_DESCRIPCION[0];
				A122TARE_ID = H001X2_A122TARE_ID[0];
				A556TABL_NOMBRE = H001X2_A556TABL_NOMBRE[0];
				n556TABL_NOMBRE = H001X2_n556TABL_NOMBRE[0];
				A71TABL_ID = H001X2_A71TABL_ID[0];
				/* Execute user event: Grid.Load */
				E201X2 ();
				E211X2 ();
				pr_default.readNext(0);
			}
			// GRID_nEOF is 1 only when the cursor ran out, so a page that stopped on an extra
			// fetched row reports that more rows exist. The flag goes back to the browser as a
			// hidden field.
			GRID_nEOF = (short)(((pr_default.getStatus(0) == 101) ? 1 : 0));
			pr_default.close(0);
			// The index started at 1, so five rows sent leave it at 6 and nRC_GXsfl_55 at 5.
			nRC_GXsfl_55 = (int)(nGXsfl_55_idx-1);
			bGXsfl_55_Refreshing = false;
		}

		/// <summary>
		/// Sets the page size for the cursor limit and the load loop. A subGrid_Rows of zero or
		/// less gives -1, which passes a limit of 0 to the cursor and makes the loop condition
		/// false from the start.
		/// </summary>
		protected int subGrid_fnc_Recordsperpage( )
		{
			if ( subGrid_Rows > 0 )
			{
				return subGrid_Rows*1 ;
			}
			else
			{
				return (int)(-1) ;
			}
		}

		/// <summary>
		/// Counts every row that matches the current filters using cursor 1, which gets cursor 0's
		/// filters but no offset or limit. The pattern is rebuilt here so the count does not depend
		/// on RF1X2 having run first, and the result is also kept in GRID_nRecordCount.
		/// </summary>
		protected long subGrid_fnc_Recordcount( )
		{
			lV16TARE_DESCRIPCION = "%" + StringUtil.Lower( StringUtil.Trim( AV16TARE_DESCRIPCION)) + "%";
			/* Using cursor H001X3 */
			pr_default.dynParam(1, new Object[]{ new Object[]{
												 AV16TARE_DESCRIPCION ,
												 AV24TARE_USUARIO_REG ,
												 AV10Fecha ,
												 AV20MostrarBlancoProy ,
												 AV6TABL_ID } ,
												 new int[]{ 1, 1, 8, 2, 4 } } );
			pr_default.execute(1, new Object[] {AV6TABL_ID, lV16TARE_DESCRIPCION, AV24TARE_USUARIO_REG, AV10Fecha});
			GRID_nRecordCount = H001X3_AGRID_nRecordCount[0];
			pr_default.close(1);
			return GRID_nRecordCount ;
		}

		/// <summary>
		/// Writes one grid row from the A fields, in the same column order as the nine
		/// AddGridColumn calls: eight data columns, then one cell holding what wb_table2_42_1X2
		/// draws. Text values are sent both raw and HTML-encoded, ids as left-trimmed numbers of up
		/// to 10 characters, and the date as "99/99/9999 99:99".
		/// </summary>
		protected void sendrow_552( )
		{
			SubsflControlProps_552( ) ;
			GridRow = new GXWebRow();
			context.GridRowId = sGXsfl_55_idx;
			GridRow.AddColumnProperties(context, edtTABL_ID_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(A71TABL_ID), 10, 0, ".", "")), StringUtil.LTrim( StringUtil.NToC( (decimal)(A71TABL_ID), 10, 0, ".", "")));
			GridRow.AddColumnProperties(context, edtTABL_NOMBRE_Internalname, A556TABL_NOMBRE, System.Net.WebUtility.HtmlEncode( A556TABL_NOMBRE));
			GridRow.AddColumnProperties(context, edtTARE_ID_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(A122TARE_ID), 10, 0, ".", "")), StringUtil.LTrim( StringUtil.NToC( (decimal)(A122TARE_ID), 10, 0, ".", "")));
			GridRow.AddColumnProperties(context, edtTARE_DESCRIPCION_Internalname, A598TARE_DESCRIPCION, System.Net.WebUtility.HtmlEncode( A598TARE_DESCRIPCION));
			GridRow.AddColumnProperties(context, edtTARE_PROYID_Internalname, A125TARE_PROYID, System.Net.WebUtility.HtmlEncode( A125TARE_PROYID));
			GridRow.AddColumnProperties(context, edtTARE_PROYNOM_Internalname, A618TARE_PROYNOM, System.Net.WebUtility.HtmlEncode( A618TARE_PROYNOM));
			GridRow.AddColumnProperties(context, edtTARE_USUARIO_REG_Internalname, A124TARE_USUARIO_REG, System.Net.WebUtility.HtmlEncode( A124TARE_USUARIO_REG));
			GridRow.AddColumnProperties(context, edtTARE_FECHA_REG_Internalname, context.localUtil.Format( A126TARE_FECHA_REG, "99/99/9999 99:99"), context.localUtil.Format( A126TARE_FECHA_REG, "99/99/9999 99:99"));
			GridRow.AddColumnStart(context);
			wb_table2_42_1X2( true) ;
			GridRow.AddColumnEnd(context);
			GridContainer.AddRow(GridRow);
			context.GridRowId = "";
			/* The row's captions go back to their defaults */
			lblBtneditar_Caption = "";
			// The row index then advances and is padded again: after row 9 it becomes 10 and
			// "0010".
			nGXsfl_55_idx = (int)(nGXsfl_55_idx+1);
			sGXsfl_55_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_55_idx), 4, 0), 4, "0");
			SubsflControlProps_552( ) ;
		}

		/// <summary>
		/// Writes signed tokens of the two board ids, each formatted as "ZZZZZZZZZ9" before
		/// signing, as hidden fields. Any comparison against these tokens has to use the same
		/// formatting.
		/// </summary>
		protected void send_integrity_footer_hashes( )
		{
			GxWebStd.gx_hidden_field( context, "gxhash_vTABL_ID", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV6TABL_ID), "ZZZZZZZZZ9"), context));
			GxWebStd.gx_hidden_field( context, "gxhash_vTABL_EST_ID", GetSecureSignedToken( "", context.localUtil.Format( (decimal)(AV23TABL_EST_ID), "ZZZZZZZZZ9"), context));
		}

		/// <summary>
		/// Hidden fields are written by RenderHtmlCloseForm before "&lt;/form&gt;", so they sit
		/// inside the form and are posted back with it.
		/// </summary>
		protected void WE1X2( )
		{
			RenderHtmlHeaders( ) ;
			RenderHtmlOpenForm( ) ;
			WB1X0( ) ;
			RenderHtmlCloseForm( ) ;
		}

		protected void RenderHtmlHeaders( )
		{
			define_styles( ) ;
			include_jscripts( ) ;
			context.WriteHtmlText( "<!DOCTYPE html>") ;
			// The caption is HTML-encoded for the title, while bodyStyle is appended as it stands.
			context.WriteHtmlText( "<html><head><meta charset=\"utf-8\"/><title>"+System.Net.WebUtility.HtmlEncode( Form.Caption)+"</title></head>") ;
			context.WriteHtmlText( "<body class=\""+context.GetTheme( )+"\""+bodyStyle+">") ;
		}

		protected void RenderHtmlOpenForm( )
		{
			// The action URL repeats the request parameters in the order PA1X2 reads them:
			// comma-separated, URL-encoded, strings right-trimmed, so for board 15 the query part
			// starts "?15,". A post therefore comes back with the same board parameters.
			FormProcess = formatLink("wbp_act_tareas_grid_list.aspx") + "?" + UrlEncode(AV6TABL_ID.ToString()) + "," + UrlEncode(StringUtil.RTrim(AV26TABL_NOMBRE)) + "," + UrlEncode(StringUtil.RTrim(AV27TABL_DESCRIPCION)) + "," + UrlEncode(StringUtil.RTrim(AV29TABL_USUARIO)) + "," + UrlEncode(DateTimeUtil.FormatDateParm(AV28TABL_FECHA_VISUALIZACION)) + "," + UrlEncode(StringUtil.RTrim(AV25TABL_COLOR)) + "," + UrlEncode(StringUtil.RTrim(Gx_mode));
			context.WriteHtmlText( "<form id=\"MAINFORM\" name=\"MAINFORM\" method=\"post\" action=\""+System.Net.WebUtility.HtmlEncode( FormProcess)+"\">") ;
		}

		protected void RenderHtmlCloseForm( )
		{
			// Hidden values are HTML-encoded into the value attribute; keys are written as they
			// stand.
			SendCloseFormHiddens( ) ;
			foreach ( var hidden in context.Hiddens )
			{
				context.WriteHtmlText( "<input type=\"hidden\" name=\""+hidden.Key+"\" id=\""+hidden.Key+"\" value=\""+System.Net.WebUtility.HtmlEncode( hidden.Value)+"\"/>") ;
			}
			context.WriteHtmlText( "</form>") ;
			context.WriteHtmlText( "</body></html>") ;
		}

		/// <summary>
		/// Writes everything the next POST reads back: the filter values, the grid's row count,
		/// page offset, end flag and page size, the three captions START1X2 restores, the signed
		/// token of the HTML caption, and the W0096 component name.
		/// </summary>
		protected void SendCloseFormHiddens( )
		{
			/* Send hidden variables. */
			GxWebStd.gx_hidden_field( context, "GXH_vTARE_DESCRIPCION", AV16TARE_DESCRIPCION);
			GxWebStd.gx_hidden_field( context, "GXH_vTARE_USUARIO_REG", StringUtil.RTrim( AV24TARE_USUARIO_REG));
			GxWebStd.gx_hidden_field( context, "GXH_vFECHA", context.localUtil.DToC( AV10Fecha, 2, "/"));
			GxWebStd.gx_hidden_field( context, "GXH_vMOSTRARBLANCOPROY", StringUtil.Str( (decimal)(AV20MostrarBlancoProy), 1, 0));
			GxWebStd.gx_hidden_field( context, "nRC_GXsfl_55", StringUtil.LTrim( StringUtil.NToC( (decimal)(nRC_GXsfl_55), 8, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "GRID_nFirstRecordOnPage", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRID_nFirstRecordOnPage), 15, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "GRID_nEOF", StringUtil.LTrim( StringUtil.NToC( (decimal)(GRID_nEOF), 1, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "GRID_Rows", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGrid_Rows), 6, 0, ".", "")));
			// Sent empty here and read by EVT1X2 into EvtRowId on the next post.
			GxWebStd.gx_hidden_field( context, subGrid_Internalname+"_ROW", "");
			GxWebStd.gx_hidden_field( context, "TEXTPAGINADO_Caption", lblTextpaginado_Caption);
			GxWebStd.gx_hidden_field( context, "TEXTBLOCKPAGINADO_Caption", lblTextblockpaginado_Caption);
			GxWebStd.gx_hidden_field( context, "TEXT_HTML_Caption", lblText_html_Caption);
			// The token is computed from the caption being sent, so START1X2 keeps that caption on
			// the next post only if it comes back unchanged.
			GxWebStd.gx_hidden_field( context, "gxhash_TEXT_HTML_Caption", GetSecureSignedToken( "", lblText_html_Caption, context));
			GxWebStd.gx_hidden_field( context, "W0096", StringUtil.RTrim( WebComp_Wc_Component));
			send_integrity_footer_hashes( ) ;
		}

		/// <summary>
		/// Draws the page body: the title, the message list, and the filter controls bound to the
		/// four filter fields, then hands over to wb_table1_31_1X2.
		/// </summary>
		protected void WB1X0( )
		{
			GxWebStd.gx_div_start( context, "", "content-wrapper");
			/* Text block */
			GxWebStd.gx_label_ctrl( context, lblTxttitulo_Internalname, lblTxttitulo_Caption, "", "", lblTxttitulo_Jsonclick, "'"+""+"'"+",false,"+"''", "", "TextBlock", 0, "", 1, 1, 1, "HLP_wbp_act_tareas_grid_List.htm");
			GxWebStd.gx_div_start( context, "", "ErrorViewer");
			idxLst = 1;
			// GX_msglist is indexed from 0, so idxLst, which counts from 1, is lowered by one;
			// each message is HTML-encoded.
			while ( idxLst <= GX_msglist.Count )
			{
				context.WriteHtmlText( "<div class=\"gx-warning-message\">"+System.Net.WebUtility.HtmlEncode( GX_msglist[idxLst-1])+"</div>") ;
				idxLst = (int)(idxLst+1);
			}
			GxWebStd.gx_div_end( context);
			/* Filters */
			GxWebStd.gx_div_start( context, "", "Table_Filtros");
			GxWebStd.gx_single_line_edit( context, edtavTare_descripcion_Internalname, AV16TARE_DESCRIPCION, "Descripción", 1, 1, "Attribute");
			dynavTare_usuario_reg.Name = dynavTare_usuario_reg_Internalname;
			// The selected value is the right-trimmed user code; the items are those last added,
			// as GXVvTARE_USUARIO_REG_html1X2 does.
			GxWebStd.gx_combobox_ctrl1( context, dynavTare_usuario_reg, dynavTare_usuario_reg_Internalname, StringUtil.RTrim( AV24TARE_USUARIO_REG), "Usuario", "Attribute");
			GxWebStd.gx_single_line_edit( context, edtavFecha_Internalname, context.localUtil.Format(AV10Fecha, "99/99/9999"), "Fecha", 1, 1, "Attribute");
			GxWebStd.gx_checkbox_ctrl( context, chkavMostrarblancoproy_Internalname, StringUtil.Str( (decimal)(AV20MostrarBlancoProy), 1, 0), "1", "Mostrar blanco proyecto", "Attribute");
			wb_table1_31_1X2( true) ;
		}

		/// <summary>
		/// When wbgen is true, it writes the HTML caption as raw markup, which is why START1X2
		/// keeps that caption only with a matching signed token. It then defines the grid columns
		/// and draws the rows RF1X2 placed in GridContainer.
		/// </summary>
		protected void wb_table1_31_1X2e( bool wbgen )
		{
			if ( wbgen )
			{
				GxWebStd.gx_div_end( context);
				/* Text block */
				context.WriteHtmlText( lblText_html_Caption) ;
				GxWebStd.gx_label_ctrl( context, lblTextblockpaginado_Internalname, lblTextblockpaginado_Caption, "", "", lblTextblockpaginado_Jsonclick, "'"+""+"'"+",false,"+"''", "", "TextBlock", 0, "", 1, 1, 0, "HLP_wbp_act_tareas_grid_List.htm");
				/* Grid */
				AddGridColumn( "Tablero", 0) ;
				AddGridColumn( "Tablero", 0) ;
				AddGridColumn( "Código", 1) ;
				AddGridColumn( "Descripción", 1) ;
				AddGridColumn( "Proyecto", 1) ;
				AddGridColumn( "Nombre proyecto", 1) ;
				AddGridColumn( "Registrado por", 1) ;
				AddGridColumn( "Fecha", 1) ;
				AddGridColumn( "", 1) ;
				GridContainer.Draw( subGrid_Internalname, "Grid");
				wb_table3_81_1X2( true) ;
			}
		}

		/// <summary>
		/// Each call appends one column, so the order of the calls decides which row value lands in
		/// which column.
		/// </summary>
		protected void AddGridColumn( string sTitle ,
									  int nVisible )
		{
			GridColumn = new GXWebColumn();
			GridColumn.Title = sTitle;
			GridColumn.Visible = nVisible;
			GridContainer.AddColumnProperties(GridColumn);
		}

		protected void wb_table2_42_1X2e( bool wbgen )
		{
		}

		/// <summary>
		/// Writes the record total, page total and current page as edits, with visibility taken
		/// from the _Visible fields (1 by default). Then comes the modal holding slot W0096, drawn
		/// only when a component name is set, and finally the script caption as raw markup.
		/// </summary>
		protected void wb_table3_81_1X2e( bool wbgen )
		{
			if ( wbgen )
			{
				GxWebStd.gx_single_line_edit( context, edtavTotalregistros_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(AV18TotalRegistros), 6, 0, ".", "")), "", edtavTotalregistros_Visible, 0, "Attribute");
				GxWebStd.gx_single_line_edit( context, edtavTotalpage_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(AV17TotalPage), 8, 0, ".", "")), "", edtavTotalpage_Visible, 0, "Attribute");
				GxWebStd.gx_single_line_edit( context, edtavPageactual_Internalname, StringUtil.LTrim( StringUtil.NToC( (decimal)(AV11PageActual), 8, 0, ".", "")), "", edtavPageactual_Visible, 0, "Attribute");
				/* WebComponent */
				GxWebStd.gx_div_start( context, "MYMODAL", "modal");
				context.WriteHtmlText( "<div class=\"gxwebcomponent\" id=\"gxHTMLWrpW0096\">") ;
				if ( StringUtil.Len( WebComp_Wc_Component) != 0 )
				{
					WebComp_Wc.componentdraw();
				}
				context.WriteHtmlText( "</div>") ;
				GxWebStd.gx_div_end( context);
				context.WriteHtmlText( lblHtml_script_Caption) ;
				GxWebStd.gx_div_end( context);
			}
		}

		private short GxWebError ;
		private short nGotPars ;
		private short nGXWrapped ;
		private short wbEnd ;
		private short wbStart ;
		/// <summary>
		/// 1 when the last load reached the end of the cursor, else 0.
		/// </summary>
		private short GRID_nEOF ;
		private short AV20MostrarBlancoProy ;
		private short nDonePA ;
		/// <summary>
		/// Rows per page: 10 by default, overwritten by gxgrGrid_refresh.
		/// </summary>
		private int subGrid_Rows ;
		/// <summary>
		/// Rows sent in the last load, posted back as nRC_GXsfl_55.
		/// </summary>
		private int nRC_GXsfl_55 ;
		/// <summary>
		/// Index of the next row slot, counting from 1; sGXsfl_55_idx holds the same number padded
		/// to four digits.
		/// </summary>
		private int nGXsfl_55_idx ;
		private int idxLst ;
		private int gxdynajaxindex ;
		private int edtavTotalregistros_Visible ;
		private int edtavTotalpage_Visible ;
		private int edtavPageactual_Visible ;
		private int AV11PageActual ;
		private int AV12PageNro ;
		private int AV17TotalPage ;
		private int AV18TotalRegistros ;
		/// <summary>
		/// Starting row passed to cursor 0; 0 is the first page, and it is reset to 0 on a GET or a
		/// requested refresh.
		/// </summary>
		private long GRID_nFirstRecordOnPage ;
		private long GRID_nCurrentRecord ;
		private long GRID_nRecordCount ;
		private long AV6TABL_ID ;
		private long AV23TABL_EST_ID ;
		private long A71TABL_ID ;
		private long A122TARE_ID ;
		private string gxfirstwebparm ;
		private string gxfirstwebparm_bkp ;
		private string sDynURL ;
		private string FormProcess ;
		private string bodyStyle ;
		private string GXKey ;
		private string GX_FocusControl ;
		private string sPrefix ;
		private string TempTags ;
		private string ClassString ;
		private string StyleString ;
		private string ROClassString ;
		private string sStyleString ;
		private string subGrid_Linesclass ;
		private string sEvt ;
		private string EvtGridId ;
		private string EvtRowId ;
		private string sEvtType ;
		private string gxwrpcisep ;
		private string scmdbuf ;
		private string GXt_char1 ;
		private string Gx_mode ;
		private string wcpOGx_mode ;
		private string AV34Pgmname ;
		private string AV33Pgmdesc ;
		private string sGXsfl_55_idx="0001" ;
		private string sGXsfl_55_fel_idx="0001" ;
		private string WebComp_Wc_Component ;
		private string OldWc ;
		private string lblTxttitulo_Internalname ;
		private string lblTxttitulo_Caption ;
		private string lblTxttitulo_Jsonclick ;
		private string edtavTare_descripcion_Internalname ;
		private string dynavTare_usuario_reg_Internalname ;
		private string edtavFecha_Internalname ;
		private string chkavMostrarblancoproy_Internalname ;
		private string lblBtnbuscar_Internalname ;
		private string lblBtnbuscar_Caption ;
		private string lblBtnbuscar_Jsonclick ;
		private string lblBtnlimpiar_Internalname ;
		private string lblBtnlimpiar_Caption ;
		private string lblBtnlimpiar_Jsonclick ;
		private string tblTable5_Internalname ;
		private string lblText_html_Internalname ;
		private string lblText_html_Caption ;
		private string lblText_html_Jsonclick ;
		private string lblTextblockpaginado_Internalname ;
		private string lblTextblockpaginado_Caption ;
		private string lblTextblockpaginado_Jsonclick ;
		private string lblBtnvisualizar_Internalname ;
		private string lblBtnvisualizar_Caption ;
		private string lblBtnvisualizar_Jsonclick ;
		private string lblBtneditar_Internalname ;
		private string lblBtneditar_Caption ;
		private string lblBtneditar_Jsonclick ;
		private string tblTable4_Internalname ;
		private string bttPageprimera_Internalname ;
		private string bttPageprimera_Jsonclick ;
		private string bttPageanterior_Internalname ;
		private string bttPageanterior_Jsonclick ;
		private string lblTextpaginado_Internalname ;
		private string lblTextpaginado_Caption ;
		private string lblTextpaginado_Jsonclick ;
		private string bttPagesiguiente_Internalname ;
		private string bttPagesiguiente_Jsonclick ;
		private string bttPageultima_Internalname ;
		private string bttPageultima_Jsonclick ;
		private string tblTable9_Internalname ;
		private string edtavTotalregistros_Internalname ;
		private string edtavTotalpage_Internalname ;
		private string edtavPageactual_Internalname ;
		private string lblHtml_script_Internalname ;
		private string lblHtml_script_Caption ;
		private string lblHtml_script_Jsonclick ;
		private string subGrid_Internalname ;
		private string edtTABL_ID_Internalname ;
		private string edtTABL_NOMBRE_Internalname ;
		private string edtTARE_ID_Internalname ;
		private string edtTARE_DESCRIPCION_Internalname ;
		private string edtTARE_PROYID_Internalname ;
		private string edtTARE_PROYNOM_Internalname ;
		private string edtTARE_USUARIO_REG_Internalname ;
		private string edtTARE_FECHA_REG_Internalname ;
		private string AV16TARE_DESCRIPCION ;
		/// <summary>
		/// The description filter as a lowercase pattern wrapped in %, rebuilt before each cursor
		/// run.
		/// </summary>
		private string lV16TARE_DESCRIPCION ;
		private string AV24TARE_USUARIO_REG ;
		private string AV26TABL_NOMBRE ;
		private string wcpOAV26TABL_NOMBRE ;
		private string AV27TABL_DESCRIPCION ;
		private string wcpOAV27TABL_DESCRIPCION ;
		private string AV29TABL_USUARIO ;
		private string wcpOAV29TABL_USUARIO ;
		private string AV25TABL_COLOR ;
		private string wcpOAV25TABL_COLOR ;
		private string AV7AActDes ;
		private string AV8AActUsu ;
		private string AV9AActUsuNom ;
		private string A556TABL_NOMBRE ;
		private string A598TARE_DESCRIPCION ;
		private string A125TARE_PROYID ;
		private string A618TARE_PROYNOM ;
		private string A124TARE_USUARIO_REG ;
		private string A127TARE_EST_REG ;
		private DateTime AV10Fecha ;
		private DateTime AV28TABL_FECHA_VISUALIZACION ;
		private DateTime wcpOAV28TABL_FECHA_VISUALIZACION ;
		private DateTime A126TARE_FECHA_REG ;
		private bool wbLoad ;
		private bool wbErr ;
		private bool returnInSub ;
		private bool gx_refresh_fired ;
		private bool bGXsfl_55_Refreshing=false ;
		private bool n556TABL_NOMBRE ;
		private bool n598TARE_DESCRIPCION ;
		private bool n125TARE_PROYID ;
		private bool n618TARE_PROYNOM ;
		private bool n124TARE_USUARIO_REG ;
		private bool n126TARE_FECHA_REG ;
		private GXWebComponent WebComp_Wc ;
		private GXWebForm Form ;
		private GXWebGrid GridContainer ;
		private GXWebRow GridRow ;
		private GXWebColumn GridColumn ;
		private GXCombobox dynavTare_usuario_reg ;
		/// <summary>
		/// Parallel lists of user codes and names: the same index in each describes one user.
		/// </summary>
		private GxStringCollection gxdynajaxctrlcodr ;
		private GxStringCollection gxdynajaxctrldescr ;
		private msglist BackMsgLst ;
		private msglist LclMsgLst ;
		private IGxSession AV19WEBSESSION ;
		private GxHttpRequest AV5HttpRequest ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		/// <summary>
		/// Cursor 0 row buffers: index 0 holds the current row, and the n arrays hold its null
		/// flags.
		/// </summary>
		private string[] H001X2_A127TARE_EST_REG ;
		private bool[] H001X2_n127TARE_EST_REG ;
		private DateTime[] H001X2_A126TARE_FECHA_REG ;
		private bool[] H001X2_n126TARE_FECHA_REG ;
		private string[] H001X2_A124TARE_USUARIO_REG ;
		private bool[] H001X2_n124TARE_USUARIO_REG ;
		private string[] H001X2_A618TARE_PROYNOM ;
		private bool[] H001X2_n618TARE_PROYNOM ;
		private string[] H001X2_A125TARE_PROYID ;
		private bool[] H001X2_n125TARE_PROYID ;
		private string[] H001X2_A598TARE_DESCRIPCION ;
		private bool[] H001X2_n598TARE_DESCRIPCION ;
		private long[] H001X2_A122TARE_ID ;
		private string[] H001X2_A556TABL_NOMBRE ;
		private bool[] H001X2_n556TABL_NOMBRE ;
		private long[] H001X2_A71TABL_ID ;
		/// <summary>
		/// Cursor 1 result: the number of matching rows at index 0.
		/// </summary>
		private long[] H001X3_AGRID_nRecordCount ;
		private GXBaseCollection<Sdtsdt_act_usuario> AV13sdt_act_usuario ;
		private GXBaseCollection<Sdtsdt_act_etiqueta> AV21sdt_act_etiqueta ;
		private GXBaseCollection<Sdtsdt_act_usuario> AV15sel_sdt_act_usuario ;
		private GXBaseCollection<Sdtsdt_act_etiqueta> AV22sel_sdt_act_etiqueta ;
		private GXBaseCollection<Sdtsdt_act_usuario> GXt_objcol_Sdtsdt_act_usuario2 ;
		private GXBaseCollection<Sdtsdt_act_etiqueta> GXt_objcol_Sdtsdt_act_etiqueta3 ;
	}

}
