/*
 * Edits or shows one task of a board as an embedded web component. componentprepare or
 * componentrestorestate supplies the board id, task id and mode. componentdraw reads the task row
 * and the member and label lists kept as JSON in the web session, then renders them. When
 * CONFIRMAR is posted in update mode, componentprocess reads the inputs and E111P2 saves them
 * through the cursors of trn_act_tareas__default, refreshes the session lists and switches to
 * display mode. Ids and mode travel between requests in hidden fields that componentdraw writes
 * and componentrestorestate reads.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	public class trn_act_tareas : GXWebComponent
	{
		/// <summary>
		/// Standalone constructor: it creates its own context, loads the data stores and marks the
		/// component as main. The other constructor reuses the host's context and sets IsMain to
		/// false.
		/// </summary>
		public trn_act_tareas( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		public trn_act_tareas( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore("Default");
		}

		public override void ComponentInit( )
		{
			initialize();
		}

		/// <summary>
		/// The host passes parameters in this order: prefix, subfile prefix, board id, task id,
		/// board state id, mode. A Gx_mode of "UPD" makes the description, members and labels
		/// editable; any other value renders them read-only.
		/// </summary>
		public override void componentprepare( Object[] obj )
		{
			sPrefix = (string)getParm(obj,0);
			sSFPrefix = (string)getParm(obj,1);
			AV7TABL_ID = Convert.ToInt64(getParm(obj,2));
			AV8TARE_ID = Convert.ToInt64(getParm(obj,3));
			AV9TABL_EST_ID = Convert.ToInt64(getParm(obj,4));
			Gx_mode = (string)getParm(obj,5);
		}

		public override void componentbind( Object[] obj )
		{
		}

		/// <summary>
		/// Restores the ids and the mode from the hidden fields that componentdraw writes under the
		/// same prefix, so a postback sees the values of the previous render.
		/// </summary>
		public override void componentrestorestate( string sPPrefix ,
													string sPSFPrefix )
		{
			sPrefix = sPPrefix;
			sSFPrefix = sPSFPrefix;
			/* Read saved values. */
			AV7TABL_ID = (long)(context.localUtil.CToN( cgiGet( sPrefix+"vTABL_ID"), ".", ","));
			AV8TARE_ID = (long)(context.localUtil.CToN( cgiGet( sPrefix+"vTARE_ID"), ".", ","));
			AV9TABL_EST_ID = (long)(context.localUtil.CToN( cgiGet( sPrefix+"vTABL_EST_ID"), ".", ","));
			Gx_mode = cgiGet( sPrefix+"Gx_mode");
		}

		public override void componentprocess( string sPPrefix ,
											   string sPSFPrefix ,
											   string sCompEvt )
		{
			sPrefix = sPPrefix;
			sSFPrefix = sPSFPrefix;
			// Removes the component prefix from the event name. StringUtil.Substring counts from
			// 1, so with a five-character prefix the comparison starts at the sixth character.
			sEvt = StringUtil.Substring( sCompEvt, StringUtil.Len( sPrefix)+1, StringUtil.Len( sCompEvt));
			// The save runs only in update mode; a CONFIRMAR event in any other mode is ignored
			// and the component redraws unchanged.
			if ( ( StringUtil.StrCmp(sEvt, "'CONFIRMAR'") == 0 ) && ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 ) )
			{
				/* Read variables values. */
				AV10TARE_DESCRIPCION = cgiGet( sPrefix+"vTARE_DESCRIPCION");
				// Members and labels arrive as comma-separated strings, which E111P2 splits.
				AV11Miembros = cgiGet( sPrefix+"vMIEMBRO");
				AV12Etiquetas = cgiGet( sPrefix+"vETIQUETA");
				/* Execute user event: 'Confirmar' */
				E111P2 ();
			}
		}

		/// <summary>
		/// Updates the description, then replaces the member and label sets: it deletes all rows
		/// for the task and inserts one row per checked value. Deleting before inserting is what
		/// drops unchecked entries. Cursor indexes 1 to 5 match the order in
		/// trn_act_tareas__default.
		/// </summary>
		protected void E111P2( )
		{
			/* 'Confirmar' Routine */
			A598TARE_DESCRIPCION = AV10TARE_DESCRIPCION;
			/* Using cursor T001P3 */
			pr_default.execute(1, new Object[] {A598TARE_DESCRIPCION, AV7TABL_ID, AV8TARE_ID});
			pr_default.close(1);
			/* Using cursor T001P4 */
			pr_default.execute(2, new Object[] {AV7TABL_ID, AV8TARE_ID});
			pr_default.close(2);
			// RemoveEmptyEntries skips blank entries, so "u1,,u2" inserts two rows and an empty
			// string leaves the task with no members.
			foreach ( string sMiembro in AV11Miembros.Split(new char[] {','}, StringSplitOptions.RemoveEmptyEntries) )
			{
				A129TARE_RESP_USUARIO = StringUtil.Trim( sMiembro);
				/* Using cursor T001P5 */
				pr_default.execute(3, new Object[] {AV7TABL_ID, AV8TARE_ID, A129TARE_RESP_USUARIO});
				pr_default.close(3);
			}
			dsDefault.SmartCacheProvider.SetUpdated("TAREA_RESPONSABLE") ;
			/* Using cursor T001P6 */
			pr_default.execute(4, new Object[] {AV7TABL_ID, AV8TARE_ID});
			pr_default.close(4);
			foreach ( string sEtiqueta in AV12Etiquetas.Split(new char[] {','}, StringSplitOptions.RemoveEmptyEntries) )
			{
				// Each label is parsed as a number with '.' as the decimal separator and cast to
				// long, so "12" becomes 12. T001P7 then copies that label's name and colour from
				// the board.
				A135TABL_ETI_TAR_ID = (long)(NumberUtil.Val( sEtiqueta, "."));
				/* Using cursor T001P7 */
				pr_default.execute(5, new Object[] {AV7TABL_ID, AV8TARE_ID, A135TABL_ETI_TAR_ID});
				pr_default.close(5);
			}
			dsDefault.SmartCacheProvider.SetUpdated("TAREA_TABLA_ETIQUETA") ;
			// One commit after all five statements, so the description, members and labels are
			// committed together.
			context.CommitDataStores("trn_act_tareas",pr_default);
			/* The saved task is shown */
			GXt_objcol_Sdtsdt_act_usuario1 = AV13sdt_act_usuario;
			new prc_act_cargar_tarea_usuarios(context ).execute(  AV7TABL_ID,  AV8TARE_ID, out  GXt_objcol_Sdtsdt_act_usuario1) ;
			AV13sdt_act_usuario = GXt_objcol_Sdtsdt_act_usuario1;
			AV16WEBSESSION.Set("ses_sdt_act_usuario", AV13sdt_act_usuario.ToJSonString(false));
			GXt_objcol_Sdtsdt_act_etiqueta2 = AV14sdt_act_etiqueta;
			new prc_act_cargar_tarea_etiquetas(context ).execute(  AV7TABL_ID,  AV8TARE_ID, out  GXt_objcol_Sdtsdt_act_etiqueta2) ;
			AV14sdt_act_etiqueta = GXt_objcol_Sdtsdt_act_etiqueta2;
			AV16WEBSESSION.Set("ses_sdt_act_etiqueta", AV14sdt_act_etiqueta.ToJSonString(false));
			// DSP makes the next draw read-only and hides the Confirmar button.
			Gx_mode = "DSP";
		}

		/// <summary>
		/// Reads the task row and restores both lists from the session, then draws the fields. In
		/// update mode it draws checkboxes; in other modes it writes the stored HTML. Last, it
		/// writes the hidden fields that componentrestorestate reads back.
		/// </summary>
		public override void componentdraw( )
		{
			/* Using cursor T001P2 */
			pr_default.execute(0, new Object[] {AV7TABL_ID, AV8TARE_ID});
			// Status 101 means no row matched this board and task; the A fields then keep their
			// earlier values, which are the empty values set by initialize on a first draw.
			if ( pr_default.getStatus(0) != 101 )
			{
				A122TARE_ID = T001P2_A122TARE_ID[0];
				A598TARE_DESCRIPCION = T001P2_A598TARE_DESCRIPCION[0];
				A125TARE_PROYID = T001P2_A125TARE_PROYID[0];
				A618TARE_PROYNOM = T001P2_A618TARE_PROYNOM[0];
				A124TARE_USUARIO_REG = T001P2_A124TARE_USUARIO_REG[0];
				A126TARE_FECHA_REG = T001P2_A126TARE_FECHA_REG[0];
			}
			pr_default.close(0);
			AV13sdt_act_usuario.FromJSonString(AV16WEBSESSION.Get("ses_sdt_act_usuario"), null);
			AV14sdt_act_etiqueta.FromJSonString(AV16WEBSESSION.Get("ses_sdt_act_etiqueta"), null);
			GxWebStd.gx_div_start( context, sPrefix+"TRN_ACT_TAREAS", "Section");
			GxWebStd.gx_single_line_edit( context, sPrefix+"TARE_ID", StringUtil.LTrimStr( (decimal)(A122TARE_ID), 10, 0), "Código", 1, 0, "Attribute");
			GxWebStd.gx_single_line_edit( context, sPrefix+"vTARE_DESCRIPCION", A598TARE_DESCRIPCION, "Descripción", 1, ((StringUtil.StrCmp(Gx_mode, "UPD")==0) ? 1 : 0), "Attribute");
			GxWebStd.gx_single_line_edit( context, sPrefix+"TARE_PROYID", A125TARE_PROYID, "Proyecto", 1, 0, "Attribute");
			GxWebStd.gx_single_line_edit( context, sPrefix+"TARE_PROYNOM", A618TARE_PROYNOM, "Nombre proyecto", 1, 0, "Attribute");
			GxWebStd.gx_single_line_edit( context, sPrefix+"TARE_USUARIO_REG", A124TARE_USUARIO_REG, "Registrado por", 1, 0, "Attribute");
			GxWebStd.gx_single_line_edit( context, sPrefix+"TARE_FECHA_REG", context.localUtil.Format( A126TARE_FECHA_REG, "99/99/9999 99:99"), "Fecha", 1, 0, "Attribute");
			/* Members */
			GxWebStd.gx_div_start( context, sPrefix+"MIEMBROS", "Miembros");
			if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
			{
				// The candidate users come from the session key ses_sdt_act_usuario_xsel. Each
				// checkbox gets the user id as its current value only when IsMiembro finds the id
				// in the saved list, so current members render checked.
				AV15sel_sdt_act_usuario.FromJSonString(AV16WEBSESSION.Get("ses_sdt_act_usuario_xsel"), null);
				foreach ( Sdtsdt_act_usuario AV17Usuario in AV15sel_sdt_act_usuario )
				{
					GxWebStd.gx_checkbox_ctrl( context, sPrefix+"vMIEMBRO", (IsMiembro( AV17Usuario.gxTpr_Usuario) ? AV17Usuario.gxTpr_Usuario : ""), AV17Usuario.gxTpr_Usuario, AV17Usuario.gxTpr_Usuario_nombre, "Attribute");
				}
			}
			else
			{
				foreach ( Sdtsdt_act_usuario AV17Usuario in AV13sdt_act_usuario )
				{
					context.WriteHtmlText( AV17Usuario.gxTpr_Usuario_html) ;
				}
			}
			GxWebStd.gx_div_end( context);
			/* Labels */
			GxWebStd.gx_div_start( context, sPrefix+"ETIQUETAS", "Etiquetas");
			if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
			{
				AV18sel_sdt_act_etiqueta.FromJSonString(AV16WEBSESSION.Get("ses_sdt_act_etiqueta_xsel"), null);
				foreach ( Sdtsdt_act_etiqueta AV19Etiqueta in AV18sel_sdt_act_etiqueta )
				{
					// Same pattern for labels; the numeric id is formatted with up to 10 digits
					// and no decimals, so 7 becomes "7".
					GxWebStd.gx_checkbox_ctrl( context, sPrefix+"vETIQUETA", (IsEtiqueta( AV19Etiqueta.gxTpr_Tabl_etiqueta_id) ? StringUtil.LTrimStr( (decimal)(AV19Etiqueta.gxTpr_Tabl_etiqueta_id), 10, 0) : ""), StringUtil.LTrimStr( (decimal)(AV19Etiqueta.gxTpr_Tabl_etiqueta_id), 10, 0), AV19Etiqueta.gxTpr_Tabl_etiqueta_nom, "Attribute");
				}
			}
			else
			{
				foreach ( Sdtsdt_act_etiqueta AV19Etiqueta in AV14sdt_act_etiqueta )
				{
					context.WriteHtmlText( AV19Etiqueta.gxTpr_Tabl_etiqueta_html) ;
				}
			}
			GxWebStd.gx_div_end( context);
			if ( StringUtil.StrCmp(Gx_mode, "UPD") == 0 )
			{
				// Drawn only in update mode; the button raises the prefixed CONFIRMAR event that
				// componentprocess handles.
				GxWebStd.gx_button_ctrl( context, sPrefix+"BTN_ENTER", "", "Confirmar", "", 5, "Confirmar", "", "", "BtnEnter", 1, 1, "standard", "'"+sPrefix+"',false,'"+"E"+sPrefix+"\\'CONFIRMAR\\'."+"'", "", "", context.GetButtonType( ), "HLP_trn_act_tareas.htm");
			}
			GxWebStd.gx_div_end( context);
			/* Send saved values. */
			GxWebStd.gx_hidden_field( context, sPrefix+"vTABL_ID", StringUtil.LTrimStr( (decimal)(AV7TABL_ID), 10, 0));
			GxWebStd.gx_hidden_field( context, sPrefix+"vTARE_ID", StringUtil.LTrimStr( (decimal)(AV8TARE_ID), 10, 0));
			GxWebStd.gx_hidden_field( context, sPrefix+"vTABL_EST_ID", StringUtil.LTrimStr( (decimal)(AV9TABL_EST_ID), 10, 0));
			GxWebStd.gx_hidden_field( context, sPrefix+"Gx_mode", StringUtil.RTrim( Gx_mode));
		}

		/// <summary>
		/// Linear search of the saved members that compares trimmed ids, so "u1 " matches "u1". An
		/// empty list returns false.
		/// </summary>
		protected bool IsMiembro( string sUsuario )
		{
			foreach ( Sdtsdt_act_usuario AV17Usuario in AV13sdt_act_usuario )
			{
				if ( StringUtil.StrCmp(StringUtil.Trim( AV17Usuario.gxTpr_Usuario), StringUtil.Trim( sUsuario)) == 0 )
				{
					return true ;
				}
			}
			return false ;
		}

		protected bool IsEtiqueta( long nEtiqueta )
		{
			foreach ( Sdtsdt_act_etiqueta AV19Etiqueta in AV14sdt_act_etiqueta )
			{
				if ( AV19Etiqueta.gxTpr_Tabl_etiqueta_id == nEtiqueta )
				{
					return true ;
				}
			}
			return false ;
		}

		public override void initialize( )
		{
			sEvt = "";
			Gx_mode = "";
			AV10TARE_DESCRIPCION = "";
			AV11Miembros = "";
			AV12Etiquetas = "";
			A598TARE_DESCRIPCION = "";
			A125TARE_PROYID = "";
			A618TARE_PROYNOM = "";
			A124TARE_USUARIO_REG = "";
			A126TARE_FECHA_REG = DateTime.MinValue;
			A129TARE_RESP_USUARIO = "";
			AV16WEBSESSION = context.GetSession();
			AV13sdt_act_usuario = new GXBaseCollection<Sdtsdt_act_usuario>( context, "sdt_act_usuario", "Intranetu8");
			AV14sdt_act_etiqueta = new GXBaseCollection<Sdtsdt_act_etiqueta>( context, "sdt_act_etiqueta", "Intranetu8");
			AV15sel_sdt_act_usuario = new GXBaseCollection<Sdtsdt_act_usuario>( context, "sdt_act_usuario", "Intranetu8");
			AV18sel_sdt_act_etiqueta = new GXBaseCollection<Sdtsdt_act_etiqueta>( context, "sdt_act_etiqueta", "Intranetu8");
			GXt_objcol_Sdtsdt_act_usuario1 = new GXBaseCollection<Sdtsdt_act_usuario>( context, "sdt_act_usuario", "Intranetu8");
			GXt_objcol_Sdtsdt_act_etiqueta2 = new GXBaseCollection<Sdtsdt_act_etiqueta>( context, "sdt_act_etiqueta", "Intranetu8");
			// One-element buffers that getResults fills for cursor 0; componentdraw reads index 0
			// after the execute.
			T001P2_A122TARE_ID = new long[1] ;
			T001P2_A598TARE_DESCRIPCION = new string[] {""} ;
			T001P2_A125TARE_PROYID = new string[] {""} ;
			T001P2_A618TARE_PROYNOM = new string[] {""} ;
			T001P2_A124TARE_USUARIO_REG = new string[] {""} ;
			T001P2_A126TARE_FECHA_REG = new DateTime[] {DateTime.MinValue} ;
			// The buffer list has one entry per cursor of trn_act_tareas__default, in the same
			// order. Only the select gets result buffers; the five update cursors get empty
			// arrays.
			pr_default = new DataStoreProvider(context, new trn_act_tareas__default(),
				new Object[][] {
					new Object[] {
					T001P2_A122TARE_ID, T001P2_A598TARE_DESCRIPCION, T001P2_A125TARE_PROYID, T001P2_A618TARE_PROYNOM, T001P2_A124TARE_USUARIO_REG, T001P2_A126TARE_FECHA_REG
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
				}
			);
			context.Gx_err = 0;
		}

		private long AV7TABL_ID ;
		private long AV8TARE_ID ;
		private long AV9TABL_EST_ID ;
		private long A122TARE_ID ;
		private long A135TABL_ETI_TAR_ID ;
		private string sEvt ;
		private string Gx_mode ;
		private string AV10TARE_DESCRIPCION ;
		private string AV11Miembros ;
		private string AV12Etiquetas ;
		private string A598TARE_DESCRIPCION ;
		private string A125TARE_PROYID ;
		private string A618TARE_PROYNOM ;
		private string A124TARE_USUARIO_REG ;
		private string A129TARE_RESP_USUARIO ;
		private DateTime A126TARE_FECHA_REG ;
		private IGxSession AV16WEBSESSION ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private long[] T001P2_A122TARE_ID ;
		private string[] T001P2_A598TARE_DESCRIPCION ;
		private string[] T001P2_A125TARE_PROYID ;
		private string[] T001P2_A618TARE_PROYNOM ;
		private string[] T001P2_A124TARE_USUARIO_REG ;
		private DateTime[] T001P2_A126TARE_FECHA_REG ;
		private GXBaseCollection<Sdtsdt_act_usuario> AV13sdt_act_usuario ;
		private GXBaseCollection<Sdtsdt_act_etiqueta> AV14sdt_act_etiqueta ;
		private GXBaseCollection<Sdtsdt_act_usuario> AV15sel_sdt_act_usuario ;
		private GXBaseCollection<Sdtsdt_act_etiqueta> AV18sel_sdt_act_etiqueta ;
		private GXBaseCollection<Sdtsdt_act_usuario> GXt_objcol_Sdtsdt_act_usuario1 ;
		private GXBaseCollection<Sdtsdt_act_etiqueta> GXt_objcol_Sdtsdt_act_etiqueta2 ;
	}

}
