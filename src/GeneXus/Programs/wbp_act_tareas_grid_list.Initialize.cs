/*
 * Sets up the wbp_act_tareas_grid_list page: it registers the client event metadata, gives every
 * field a starting value and releases resources when the request ends. InitializeDynEvents binds
 * each named event to a handler, along with the form values that handler reads and the values it
 * sends back. The events are the grid refresh, row activation, the four paging buttons, the
 * VISUALIZAR, EDITAR and LIMPIAR actions, and several field validations. initialize builds the
 * grid objects, the session and request handles, the list collections, and the one-element buffers
 * that the DataStoreProvider fills from its two statements. cleanup flushes output and closes
 * database connections only when this object is the main one.
 */
using GeneXus.Application;
using GeneXus.Configuration;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.WebControls;
using System;
namespace GeneXus.Programs
{
	public partial class wbp_act_tareas_grid_list : GXDataArea
	{
		/// <summary>
		/// Each event is registered with two calls. The first string opens the object with the
		/// handler and its iparms list. The second starts with a comma, adds oparms and closes the
		/// brace. Only the pair, kept together and in this order, forms one balanced entry. Every
		/// entry, in both its inputs and its outputs, ends with AV6TABL_ID, dynavTare_usuario_reg,
		/// AV24TARE_USUARIO_REG and AV20MostrarBlancoProy, so those four values travel on every
		/// round trip. A new event that follows the pattern would list them too.
		/// </summary>
		public override void InitializeDynEvents( )
		{
			// REFRESH reads the grid paging state (GRID_nFirstRecordOnPage, GRID_nEOF and the GRID
			// Rows property) and the two filters AV16TARE_DESCRIPCION and AV10Fecha. It also reads
			// the TABL_ values flagged hsh:true.
			this.setEventMetadata("REFRESH","{handler:'Refresh',iparms:[{av:'GRID_nFirstRecordOnPage'},{av:'GRID_nEOF'},{av:'subGrid_Rows',ctrl:'GRID',prop:'Rows'},{av:'AV16TARE_DESCRIPCION',fld:'vTARE_DESCRIPCION',pic:''},{av:'AV10Fecha',fld:'vFECHA',pic:''},{av:'AV23TABL_EST_ID',fld:'vTABL_EST_ID',pic:'ZZZZZZZZZ9',hsh:true},{av:'AV26TABL_NOMBRE',fld:'vTABL_NOMBRE',pic:'',hsh:true},{av:'AV27TABL_DESCRIPCION',fld:'vTABL_DESCRIPCION',pic:'',hsh:true},{av:'AV29TABL_USUARIO',fld:'vTABL_USUARIO',pic:'',hsh:true},{av:'AV28TABL_FECHA_VISUALIZACION',fld:'vTABL_FECHA_VISUALIZACION',pic:'',hsh:true},{av:'AV25TABL_COLOR',fld:'vTABL_COLOR',pic:'',hsh:true},{av:'AV6TABL_ID',fld:'vTABL_ID',pic:'ZZZZZZZZZ9',hsh:true},{av:'dynavTare_usuario_reg'},{av:'AV24TARE_USUARIO_REG',fld:'vTARE_USUARIO_REG',pic:''},{av:'AV20MostrarBlancoProy',fld:'vMOSTRARBLANCOPROY',pic:'9'}]");
			// REFRESH sends back the record total, the page total, the current page and three
			// label captions, so a refresh can update the counts and paging text in one response.
			// The record total uses a six-position picture; the page counters use eight.
			setEventMetadata("REFRESH",",oparms:[{av:'lblText_html_Caption',ctrl:'TEXT_HTML',prop:'Caption'},{av:'AV18TotalRegistros',fld:'vTOTALREGISTROS',pic:'ZZZZZ9'},{av:'AV17TotalPage',fld:'vTOTALPAGE',pic:'ZZZZZZZ9'},{av:'AV11PageActual',fld:'vPAGEACTUAL',pic:'ZZZZZZZ9'},{av:'lblTextpaginado_Caption',ctrl:'TEXTPAGINADO',prop:'Caption'},{av:'lblTextblockpaginado_Caption',ctrl:'TEXTBLOCKPAGINADO',prop:'Caption'},{av:'AV6TABL_ID',fld:'vTABL_ID',pic:'ZZZZZZZZZ9',hsh:true},{av:'dynavTare_usuario_reg'},{av:'AV24TARE_USUARIO_REG',fld:'vTARE_USUARIO_REG',pic:''},{av:'AV20MostrarBlancoProy',fld:'vMOSTRARBLANCOPROY',pic:'9'}]}");
			// VISUALIZAR takes the key of the row it was fired on through A122TARE_ID, which is a
			// table column rather than a form variable.
			this.setEventMetadata("'VISUALIZAR'","{handler:'E111X2',iparms:[{av:'A122TARE_ID',fld:'TARE_ID',pic:'ZZZZZZZZZ9',hsh:true},{av:'AV23TABL_EST_ID',fld:'vTABL_EST_ID',pic:'ZZZZZZZZZ9',hsh:true},{av:'AV6TABL_ID',fld:'vTABL_ID',pic:'ZZZZZZZZZ9',hsh:true},{av:'dynavTare_usuario_reg'},{av:'AV24TARE_USUARIO_REG',fld:'vTARE_USUARIO_REG',pic:''},{av:'AV20MostrarBlancoProy',fld:'vMOSTRARBLANCOPROY',pic:'9'}]");
			// The WC control and the HTML_SCRIPT caption are the only outputs besides the shared
			// four, so the handler's visible effect is limited to the embedded component and that
			// script label.
			setEventMetadata("'VISUALIZAR'",",oparms:[{ctrl:'WC'},{av:'lblHtml_script_Caption',ctrl:'HTML_SCRIPT',prop:'Caption'},{av:'AV6TABL_ID',fld:'vTABL_ID',pic:'ZZZZZZZZZ9',hsh:true},{av:'dynavTare_usuario_reg'},{av:'AV24TARE_USUARIO_REG',fld:'vTARE_USUARIO_REG',pic:''},{av:'AV20MostrarBlancoProy',fld:'vMOSTRARBLANCOPROY',pic:'9'}]}");
			// EDITAR reads the same row key as VISUALIZAR and also the row's A124TARE_USUARIO_REG.
			// Its outputs match VISUALIZAR's.
			this.setEventMetadata("'EDITAR'","{handler:'E121X2',iparms:[{av:'A124TARE_USUARIO_REG',fld:'TARE_USUARIO_REG',pic:'',hsh:true},{av:'A122TARE_ID',fld:'TARE_ID',pic:'ZZZZZZZZZ9',hsh:true},{av:'AV23TABL_EST_ID',fld:'vTABL_EST_ID',pic:'ZZZZZZZZZ9',hsh:true},{av:'AV6TABL_ID',fld:'vTABL_ID',pic:'ZZZZZZZZZ9',hsh:true},{av:'dynavTare_usuario_reg'},{av:'AV24TARE_USUARIO_REG',fld:'vTARE_USUARIO_REG',pic:''},{av:'AV20MostrarBlancoProy',fld:'vMOSTRARBLANCOPROY',pic:'9'}]");
			setEventMetadata("'EDITAR'",",oparms:[{ctrl:'WC'},{av:'lblHtml_script_Caption',ctrl:'HTML_SCRIPT',prop:'Caption'},{av:'AV6TABL_ID',fld:'vTABL_ID',pic:'ZZZZZZZZZ9',hsh:true},{av:'dynavTare_usuario_reg'},{av:'AV24TARE_USUARIO_REG',fld:'vTARE_USUARIO_REG',pic:''},{av:'AV20MostrarBlancoProy',fld:'vMOSTRARBLANCOPROY',pic:'9'}]}");
			// LIMPIAR has exactly the same inputs as REFRESH.
			this.setEventMetadata("'LIMPIAR'","{handler:'E131X2',iparms:[{av:'GRID_nFirstRecordOnPage'},{av:'GRID_nEOF'},{av:'subGrid_Rows',ctrl:'GRID',prop:'Rows'},{av:'AV16TARE_DESCRIPCION',fld:'vTARE_DESCRIPCION',pic:''},{av:'AV10Fecha',fld:'vFECHA',pic:''},{av:'AV23TABL_EST_ID',fld:'vTABL_EST_ID',pic:'ZZZZZZZZZ9',hsh:true},{av:'AV26TABL_NOMBRE',fld:'vTABL_NOMBRE',pic:'',hsh:true},{av:'AV27TABL_DESCRIPCION',fld:'vTABL_DESCRIPCION',pic:'',hsh:true},{av:'AV29TABL_USUARIO',fld:'vTABL_USUARIO',pic:'',hsh:true},{av:'AV28TABL_FECHA_VISUALIZACION',fld:'vTABL_FECHA_VISUALIZACION',pic:'',hsh:true},{av:'AV25TABL_COLOR',fld:'vTABL_COLOR',pic:'',hsh:true},{av:'AV6TABL_ID',fld:'vTABL_ID',pic:'ZZZZZZZZZ9',hsh:true},{av:'dynavTare_usuario_reg'},{av:'AV24TARE_USUARIO_REG',fld:'vTARE_USUARIO_REG',pic:''},{av:'AV20MostrarBlancoProy',fld:'vMOSTRARBLANCOPROY',pic:'9'}]");
			// LIMPIAR returns AV16TARE_DESCRIPCION and AV10Fecha on top of everything REFRESH
			// returns. This lets its handler change both filters and the totals in a single
			// response.
			setEventMetadata("'LIMPIAR'",",oparms:[{av:'AV16TARE_DESCRIPCION',fld:'vTARE_DESCRIPCION',pic:''},{av:'AV10Fecha',fld:'vFECHA',pic:''},{av:'lblText_html_Caption',ctrl:'TEXT_HTML',prop:'Caption'},{av:'AV18TotalRegistros',fld:'vTOTALREGISTROS',pic:'ZZZZZ9'},{av:'AV17TotalPage',fld:'vTOTALPAGE',pic:'ZZZZZZZ9'},{av:'AV11PageActual',fld:'vPAGEACTUAL',pic:'ZZZZZZZ9'},{av:'lblTextpaginado_Caption',ctrl:'TEXTPAGINADO',prop:'Caption'},{av:'lblTextblockpaginado_Caption',ctrl:'TEXTBLOCKPAGINADO',prop:'Caption'},{av:'AV6TABL_ID',fld:'vTABL_ID',pic:'ZZZZZZZZZ9',hsh:true},{av:'dynavTare_usuario_reg'},{av:'AV24TARE_USUARIO_REG',fld:'vTARE_USUARIO_REG',pic:''},{av:'AV20MostrarBlancoProy',fld:'vMOSTRARBLANCOPROY',pic:'9'}]}");
			// Row activation reads the activated row's A124TARE_USUARIO_REG and returns the
			// captions of BTNVISUALIZAR and BTNEDITAR, so those two labels can change with the
			// selected row.
			this.setEventMetadata("GRID.ONLINEACTIVATE","{handler:'E201X2',iparms:[{av:'A124TARE_USUARIO_REG',fld:'TARE_USUARIO_REG',pic:'',hsh:true},{av:'AV6TABL_ID',fld:'vTABL_ID',pic:'ZZZZZZZZZ9',hsh:true},{av:'dynavTare_usuario_reg'},{av:'AV24TARE_USUARIO_REG',fld:'vTARE_USUARIO_REG',pic:''},{av:'AV20MostrarBlancoProy',fld:'vMOSTRARBLANCOPROY',pic:'9'}]");
			setEventMetadata("GRID.ONLINEACTIVATE",",oparms:[{av:'lblBtnvisualizar_Caption',ctrl:'BTNVISUALIZAR',prop:'Caption'},{av:'lblBtneditar_Caption',ctrl:'BTNEDITAR',prop:'Caption'},{av:'AV6TABL_ID',fld:'vTABL_ID',pic:'ZZZZZZZZZ9',hsh:true},{av:'dynavTare_usuario_reg'},{av:'AV24TARE_USUARIO_REG',fld:'vTARE_USUARIO_REG',pic:''},{av:'AV20MostrarBlancoProy',fld:'vMOSTRARBLANCOPROY',pic:'9'}]}");
			// PAGE PRIMERA does not read AV11PageActual. Besides the grid state and filters, it
			// reads AV12PageNro, AV17TotalPage and AV18TotalRegistros.
			this.setEventMetadata("'PAGE PRIMERA'","{handler:'E151X2',iparms:[{av:'GRID_nFirstRecordOnPage'},{av:'GRID_nEOF'},{av:'subGrid_Rows',ctrl:'GRID',prop:'Rows'},{av:'AV16TARE_DESCRIPCION',fld:'vTARE_DESCRIPCION',pic:''},{av:'AV10Fecha',fld:'vFECHA',pic:''},{av:'AV23TABL_EST_ID',fld:'vTABL_EST_ID',pic:'ZZZZZZZZZ9',hsh:true},{av:'AV26TABL_NOMBRE',fld:'vTABL_NOMBRE',pic:'',hsh:true},{av:'AV27TABL_DESCRIPCION',fld:'vTABL_DESCRIPCION',pic:'',hsh:true},{av:'AV29TABL_USUARIO',fld:'vTABL_USUARIO',pic:'',hsh:true},{av:'AV28TABL_FECHA_VISUALIZACION',fld:'vTABL_FECHA_VISUALIZACION',pic:'',hsh:true},{av:'AV25TABL_COLOR',fld:'vTABL_COLOR',pic:'',hsh:true},{av:'AV12PageNro',fld:'vPAGENRO',pic:'ZZZZZZZ9'},{av:'AV17TotalPage',fld:'vTOTALPAGE',pic:'ZZZZZZZ9'},{av:'AV18TotalRegistros',fld:'vTOTALREGISTROS',pic:'ZZZZZ9'},{av:'AV6TABL_ID',fld:'vTABL_ID',pic:'ZZZZZZZZZ9',hsh:true},{av:'dynavTare_usuario_reg'},{av:'AV24TARE_USUARIO_REG',fld:'vTARE_USUARIO_REG',pic:''},{av:'AV20MostrarBlancoProy',fld:'vMOSTRARBLANCOPROY',pic:'9'}]");
			// All four paging events send back the same outputs: AV12PageNro, AV11PageActual and
			// the TEXTPAGINADO and TEXTBLOCKPAGINADO captions.
			setEventMetadata("'PAGE PRIMERA'",",oparms:[{av:'AV12PageNro',fld:'vPAGENRO',pic:'ZZZZZZZ9'},{av:'AV11PageActual',fld:'vPAGEACTUAL',pic:'ZZZZZZZ9'},{av:'lblTextpaginado_Caption',ctrl:'TEXTPAGINADO',prop:'Caption'},{av:'lblTextblockpaginado_Caption',ctrl:'TEXTBLOCKPAGINADO',prop:'Caption'},{av:'AV6TABL_ID',fld:'vTABL_ID',pic:'ZZZZZZZZZ9',hsh:true},{av:'dynavTare_usuario_reg'},{av:'AV24TARE_USUARIO_REG',fld:'vTARE_USUARIO_REG',pic:''},{av:'AV20MostrarBlancoProy',fld:'vMOSTRARBLANCOPROY',pic:'9'}]}");
			// PAGE ANTERIOR lists AV11PageActual first, ahead of the grid state, so the handler
			// receives the current page.
			this.setEventMetadata("'PAGE ANTERIOR'","{handler:'E161X2',iparms:[{av:'AV11PageActual',fld:'vPAGEACTUAL',pic:'ZZZZZZZ9'},{av:'GRID_nFirstRecordOnPage'},{av:'GRID_nEOF'},{av:'subGrid_Rows',ctrl:'GRID',prop:'Rows'},{av:'AV16TARE_DESCRIPCION',fld:'vTARE_DESCRIPCION',pic:''},{av:'AV10Fecha',fld:'vFECHA',pic:''},{av:'AV23TABL_EST_ID',fld:'vTABL_EST_ID',pic:'ZZZZZZZZZ9',hsh:true},{av:'AV26TABL_NOMBRE',fld:'vTABL_NOMBRE',pic:'',hsh:true},{av:'AV27TABL_DESCRIPCION',fld:'vTABL_DESCRIPCION',pic:'',hsh:true},{av:'AV29TABL_USUARIO',fld:'vTABL_USUARIO',pic:'',hsh:true},{av:'AV28TABL_FECHA_VISUALIZACION',fld:'vTABL_FECHA_VISUALIZACION',pic:'',hsh:true},{av:'AV25TABL_COLOR',fld:'vTABL_COLOR',pic:'',hsh:true},{av:'AV12PageNro',fld:'vPAGENRO',pic:'ZZZZZZZ9'},{av:'AV17TotalPage',fld:'vTOTALPAGE',pic:'ZZZZZZZ9'},{av:'AV18TotalRegistros',fld:'vTOTALREGISTROS',pic:'ZZZZZ9'},{av:'AV6TABL_ID',fld:'vTABL_ID',pic:'ZZZZZZZZZ9',hsh:true},{av:'dynavTare_usuario_reg'},{av:'AV24TARE_USUARIO_REG',fld:'vTARE_USUARIO_REG',pic:''},{av:'AV20MostrarBlancoProy',fld:'vMOSTRARBLANCOPROY',pic:'9'}]");
			setEventMetadata("'PAGE ANTERIOR'",",oparms:[{av:'AV12PageNro',fld:'vPAGENRO',pic:'ZZZZZZZ9'},{av:'AV11PageActual',fld:'vPAGEACTUAL',pic:'ZZZZZZZ9'},{av:'lblTextpaginado_Caption',ctrl:'TEXTPAGINADO',prop:'Caption'},{av:'lblTextblockpaginado_Caption',ctrl:'TEXTBLOCKPAGINADO',prop:'Caption'},{av:'AV6TABL_ID',fld:'vTABL_ID',pic:'ZZZZZZZZZ9',hsh:true},{av:'dynavTare_usuario_reg'},{av:'AV24TARE_USUARIO_REG',fld:'vTARE_USUARIO_REG',pic:''},{av:'AV20MostrarBlancoProy',fld:'vMOSTRARBLANCOPROY',pic:'9'}]}");
			// PAGE SIGUIENTE receives both AV11PageActual and AV17TotalPage, the two values a
			// forward step needs to compare.
			this.setEventMetadata("'PAGE SIGUIENTE'","{handler:'E171X2',iparms:[{av:'AV11PageActual',fld:'vPAGEACTUAL',pic:'ZZZZZZZ9'},{av:'AV17TotalPage',fld:'vTOTALPAGE',pic:'ZZZZZZZ9'},{av:'GRID_nFirstRecordOnPage'},{av:'GRID_nEOF'},{av:'subGrid_Rows',ctrl:'GRID',prop:'Rows'},{av:'AV16TARE_DESCRIPCION',fld:'vTARE_DESCRIPCION',pic:''},{av:'AV10Fecha',fld:'vFECHA',pic:''},{av:'AV23TABL_EST_ID',fld:'vTABL_EST_ID',pic:'ZZZZZZZZZ9',hsh:true},{av:'AV26TABL_NOMBRE',fld:'vTABL_NOMBRE',pic:'',hsh:true},{av:'AV27TABL_DESCRIPCION',fld:'vTABL_DESCRIPCION',pic:'',hsh:true},{av:'AV29TABL_USUARIO',fld:'vTABL_USUARIO',pic:'',hsh:true},{av:'AV28TABL_FECHA_VISUALIZACION',fld:'vTABL_FECHA_VISUALIZACION',pic:'',hsh:true},{av:'AV25TABL_COLOR',fld:'vTABL_COLOR',pic:'',hsh:true},{av:'AV12PageNro',fld:'vPAGENRO',pic:'ZZZZZZZ9'},{av:'AV18TotalRegistros',fld:'vTOTALREGISTROS',pic:'ZZZZZ9'},{av:'AV6TABL_ID',fld:'vTABL_ID',pic:'ZZZZZZZZZ9',hsh:true},{av:'dynavTare_usuario_reg'},{av:'AV24TARE_USUARIO_REG',fld:'vTARE_USUARIO_REG',pic:''},{av:'AV20MostrarBlancoProy',fld:'vMOSTRARBLANCOPROY',pic:'9'}]");
			setEventMetadata("'PAGE SIGUIENTE'",",oparms:[{av:'AV12PageNro',fld:'vPAGENRO',pic:'ZZZZZZZ9'},{av:'AV11PageActual',fld:'vPAGEACTUAL',pic:'ZZZZZZZ9'},{av:'lblTextpaginado_Caption',ctrl:'TEXTPAGINADO',prop:'Caption'},{av:'lblTextblockpaginado_Caption',ctrl:'TEXTBLOCKPAGINADO',prop:'Caption'},{av:'AV6TABL_ID',fld:'vTABL_ID',pic:'ZZZZZZZZZ9',hsh:true},{av:'dynavTare_usuario_reg'},{av:'AV24TARE_USUARIO_REG',fld:'vTARE_USUARIO_REG',pic:''},{av:'AV20MostrarBlancoProy',fld:'vMOSTRARBLANCOPROY',pic:'9'}]}");
			// PAGE ULTIMA receives AV17TotalPage but not AV11PageActual.
			this.setEventMetadata("'PAGE ULTIMA'","{handler:'E181X2',iparms:[{av:'AV17TotalPage',fld:'vTOTALPAGE',pic:'ZZZZZZZ9'},{av:'GRID_nFirstRecordOnPage'},{av:'GRID_nEOF'},{av:'subGrid_Rows',ctrl:'GRID',prop:'Rows'},{av:'AV16TARE_DESCRIPCION',fld:'vTARE_DESCRIPCION',pic:''},{av:'AV10Fecha',fld:'vFECHA',pic:''},{av:'AV23TABL_EST_ID',fld:'vTABL_EST_ID',pic:'ZZZZZZZZZ9',hsh:true},{av:'AV26TABL_NOMBRE',fld:'vTABL_NOMBRE',pic:'',hsh:true},{av:'AV27TABL_DESCRIPCION',fld:'vTABL_DESCRIPCION',pic:'',hsh:true},{av:'AV29TABL_USUARIO',fld:'vTABL_USUARIO',pic:'',hsh:true},{av:'AV28TABL_FECHA_VISUALIZACION',fld:'vTABL_FECHA_VISUALIZACION',pic:'',hsh:true},{av:'AV25TABL_COLOR',fld:'vTABL_COLOR',pic:'',hsh:true},{av:'AV12PageNro',fld:'vPAGENRO',pic:'ZZZZZZZ9'},{av:'AV18TotalRegistros',fld:'vTOTALREGISTROS',pic:'ZZZZZ9'},{av:'AV6TABL_ID',fld:'vTABL_ID',pic:'ZZZZZZZZZ9',hsh:true},{av:'dynavTare_usuario_reg'},{av:'AV24TARE_USUARIO_REG',fld:'vTARE_USUARIO_REG',pic:''},{av:'AV20MostrarBlancoProy',fld:'vMOSTRARBLANCOPROY',pic:'9'}]");
			setEventMetadata("'PAGE ULTIMA'",",oparms:[{av:'AV12PageNro',fld:'vPAGENRO',pic:'ZZZZZZZ9'},{av:'AV11PageActual',fld:'vPAGEACTUAL',pic:'ZZZZZZZ9'},{av:'lblTextpaginado_Caption',ctrl:'TEXTPAGINADO',prop:'Caption'},{av:'lblTextblockpaginado_Caption',ctrl:'TEXTBLOCKPAGINADO',prop:'Caption'},{av:'AV6TABL_ID',fld:'vTABL_ID',pic:'ZZZZZZZZZ9',hsh:true},{av:'dynavTare_usuario_reg'},{av:'AV24TARE_USUARIO_REG',fld:'vTARE_USUARIO_REG',pic:''},{av:'AV20MostrarBlancoProy',fld:'vMOSTRARBLANCOPROY',pic:'9'}]}");
			// Each validation entry, from here to the end, reads and returns only the shared four
			// values.
			this.setEventMetadata("VALIDV_FECHA","{handler:'Validv_Fecha',iparms:[{av:'AV6TABL_ID',fld:'vTABL_ID',pic:'ZZZZZZZZZ9',hsh:true},{av:'dynavTare_usuario_reg'},{av:'AV24TARE_USUARIO_REG',fld:'vTARE_USUARIO_REG',pic:''},{av:'AV20MostrarBlancoProy',fld:'vMOSTRARBLANCOPROY',pic:'9'}]");
			setEventMetadata("VALIDV_FECHA",",oparms:[{av:'AV6TABL_ID',fld:'vTABL_ID',pic:'ZZZZZZZZZ9',hsh:true},{av:'dynavTare_usuario_reg'},{av:'AV24TARE_USUARIO_REG',fld:'vTARE_USUARIO_REG',pic:''},{av:'AV20MostrarBlancoProy',fld:'vMOSTRARBLANCOPROY',pic:'9'}]}");
			this.setEventMetadata("VALID_TABL_ID","{handler:'Valid_Tabl_id',iparms:[{av:'AV6TABL_ID',fld:'vTABL_ID',pic:'ZZZZZZZZZ9',hsh:true},{av:'dynavTare_usuario_reg'},{av:'AV24TARE_USUARIO_REG',fld:'vTARE_USUARIO_REG',pic:''},{av:'AV20MostrarBlancoProy',fld:'vMOSTRARBLANCOPROY',pic:'9'}]");
			setEventMetadata("VALID_TABL_ID",",oparms:[{av:'AV6TABL_ID',fld:'vTABL_ID',pic:'ZZZZZZZZZ9',hsh:true},{av:'dynavTare_usuario_reg'},{av:'AV24TARE_USUARIO_REG',fld:'vTARE_USUARIO_REG',pic:''},{av:'AV20MostrarBlancoProy',fld:'vMOSTRARBLANCOPROY',pic:'9'}]}");
			this.setEventMetadata("VALID_TARE_PROYID","{handler:'Valid_Tare_proyid',iparms:[{av:'AV6TABL_ID',fld:'vTABL_ID',pic:'ZZZZZZZZZ9',hsh:true},{av:'dynavTare_usuario_reg'},{av:'AV24TARE_USUARIO_REG',fld:'vTARE_USUARIO_REG',pic:''},{av:'AV20MostrarBlancoProy',fld:'vMOSTRARBLANCOPROY',pic:'9'}]");
			setEventMetadata("VALID_TARE_PROYID",",oparms:[{av:'AV6TABL_ID',fld:'vTABL_ID',pic:'ZZZZZZZZZ9',hsh:true},{av:'dynavTare_usuario_reg'},{av:'AV24TARE_USUARIO_REG',fld:'vTARE_USUARIO_REG',pic:''},{av:'AV20MostrarBlancoProy',fld:'vMOSTRARBLANCOPROY',pic:'9'}]}");
			// The event key here is the literal NULL, bound to the Valid_Tare_fecha_reg handler.
			this.setEventMetadata("NULL","{handler:'Valid_Tare_fecha_reg',iparms:[{av:'AV6TABL_ID',fld:'vTABL_ID',pic:'ZZZZZZZZZ9',hsh:true},{av:'dynavTare_usuario_reg'},{av:'AV24TARE_USUARIO_REG',fld:'vTARE_USUARIO_REG',pic:''},{av:'AV20MostrarBlancoProy',fld:'vMOSTRARBLANCOPROY',pic:'9'}]");
			setEventMetadata("NULL",",oparms:[{av:'AV6TABL_ID',fld:'vTABL_ID',pic:'ZZZZZZZZZ9',hsh:true},{av:'dynavTare_usuario_reg'},{av:'AV24TARE_USUARIO_REG',fld:'vTARE_USUARIO_REG',pic:''},{av:'AV20MostrarBlancoProy',fld:'vMOSTRARBLANCOPROY',pic:'9'}]}");
		}

		/// <summary>
		/// Runs at the end of the request. Buffered output is written first, and cursor and
		/// connection handling follow.
		/// </summary>
		public override void cleanup( )
		{
			base.flushBuffer();
			CloseOpenCursors();
			// When this object is not the main one, its connections are left open for the object
			// that ran it.
			if ( IsMain )
			{
				context.CloseConnections() ;
			}
		}

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Resets every field to a known value before the request is processed. Strings start as
		/// "", dates as DateTime.MinValue, and web objects and collections as fresh instances. Code
		/// that reads these fields can therefore rely on them not being null.
		/// </summary>
		public override void initialize( )
		{
			// The wcpO fields start empty or at DateTime.MinValue, like the AV values they sit
			// beside.
			wcpOAV26TABL_NOMBRE = "";
			wcpOAV27TABL_DESCRIPCION = "";
			wcpOAV29TABL_USUARIO = "";
			wcpOAV28TABL_FECHA_VISUALIZACION = (DateTime)(DateTime.MinValue);
			wcpOAV25TABL_COLOR = "";
			wcpOGx_mode = "";
			gxfirstwebparm = "";
			gxfirstwebparm_bkp = "";
			AV16TARE_DESCRIPCION = "";
			AV24TARE_USUARIO_REG = "";
			AV10Fecha = DateTime.MinValue;
			sDynURL = "";
			FormProcess = "";
			bodyStyle = "";
			GXKey = "";
			GX_FocusControl = "";
			// Form, GridContainer, GridColumn and GridRow are created here, so the rendering code
			// finds them non-null.
			Form = new GXWebForm();
			sPrefix = "";
			lblTxttitulo_Jsonclick = "";
			TempTags = "";
			ClassString = "";
			StyleString = "";
			lblTextblockpaginado_Jsonclick = "";
			// The grid container takes the request context, while GridColumn and GridRow are built
			// without it.
			GridContainer = new GXWebGrid( context);
			sStyleString = "";
			subGrid_Linesclass = "";
			GridColumn = new GXWebColumn();
			A556TABL_NOMBRE = "";
			A598TARE_DESCRIPCION = "";
			A125TARE_PROYID = "";
			A618TARE_PROYNOM = "";
			A124TARE_USUARIO_REG = "";
			A126TARE_FECHA_REG = DateTime.MinValue;
			WebComp_Wc_Component = "";
			OldWc = "";
			lblHtml_script_Jsonclick = "";
			lblText_html_Jsonclick = "";
			sEvt = "";
			EvtGridId = "";
			EvtRowId = "";
			sEvtType = "";
			gxdynajaxctrlcodr = new GxStringCollection();
			gxdynajaxctrldescr = new GxStringCollection();
			gxwrpcisep = "";
			AV34Pgmname = "";
			AV33Pgmdesc = "";
			scmdbuf = "";
			lV16TARE_DESCRIPCION = "";
			A127TARE_EST_REG = "";
			// Each H001X2 field gets a one-element array holding a single value. Most are paired
			// with an n-prefixed bool array of the same field number.
			H001X2_A127TARE_EST_REG = new string[] {""} ;
			H001X2_n127TARE_EST_REG = new bool[] {false} ;
			H001X2_A126TARE_FECHA_REG = new DateTime[] {DateTime.MinValue} ;
			H001X2_n126TARE_FECHA_REG = new bool[] {false} ;
			H001X2_A124TARE_USUARIO_REG = new string[] {""} ;
			H001X2_n124TARE_USUARIO_REG = new bool[] {false} ;
			H001X2_A618TARE_PROYNOM = new string[] {""} ;
			H001X2_n618TARE_PROYNOM = new bool[] {false} ;
			H001X2_A125TARE_PROYID = new string[] {""} ;
			H001X2_n125TARE_PROYID = new bool[] {false} ;
			H001X2_A598TARE_DESCRIPCION = new string[] {""} ;
			H001X2_n598TARE_DESCRIPCION = new bool[] {false} ;
			// TARE_ID and TABL_ID are long buffers with no n-prefixed partner. new long[1] starts
			// them at 0.
			H001X2_A122TARE_ID = new long[1] ;
			H001X2_A556TABL_NOMBRE = new string[] {""} ;
			H001X2_n556TABL_NOMBRE = new bool[] {false} ;
			H001X2_A71TABL_ID = new long[1] ;
			// A single long slot for the H001X3 statement, whose only column is the grid record
			// count.
			H001X3_AGRID_nRecordCount = new long[1] ;
			// The session and request handles are taken from the context once here and kept in
			// fields for the rest of the request.
			AV19WEBSESSION = context.GetSession();
			AV5HttpRequest = new GxHttpRequest( context);
			AV7AActDes = "";
			AV8AActUsu = "";
			AV9AActUsuNom = "";
			// The four collections come in two pairs of matching element types: sdt_act_usuario
			// with its sel_ counterpart, and sdt_act_etiqueta with its sel_ counterpart. The two
			// GXt_ collections below use the same two types.
			AV13sdt_act_usuario = new GXBaseCollection<Sdtsdt_act_usuario>( context, "sdt_act_usuario", "Intranetu8");
			AV21sdt_act_etiqueta = new GXBaseCollection<Sdtsdt_act_etiqueta>( context, "sdt_act_etiqueta", "Intranetu8");
			AV15sel_sdt_act_usuario = new GXBaseCollection<Sdtsdt_act_usuario>( context, "sdt_act_usuario", "Intranetu8");
			AV22sel_sdt_act_etiqueta = new GXBaseCollection<Sdtsdt_act_etiqueta>( context, "sdt_act_etiqueta", "Intranetu8");
			GXt_objcol_Sdtsdt_act_usuario2 = new GXBaseCollection<Sdtsdt_act_usuario>( context, "sdt_act_usuario", "Intranetu8");
			GXt_objcol_Sdtsdt_act_etiqueta3 = new GXBaseCollection<Sdtsdt_act_etiqueta>( context, "sdt_act_etiqueta", "Intranetu8");
			GXt_char1 = "";
			GridRow = new GXWebRow();
			bttPageprimera_Jsonclick = "";
			bttPageanterior_Jsonclick = "";
			lblTextpaginado_Jsonclick = "";
			bttPagesiguiente_Jsonclick = "";
			bttPageultima_Jsonclick = "";
			lblBtnvisualizar_Jsonclick = "";
			lblBtneditar_Jsonclick = "";
			lblBtnbuscar_Jsonclick = "";
			lblBtnlimpiar_Jsonclick = "";
			BackMsgLst = new msglist();
			LclMsgLst = new msglist();
			ROClassString = "";
			// The provider receives one buffer group per statement. The first group holds the
			// sixteen H001X2 arrays; the second holds the single H001X3 count. The arrays are
			// created above, before this call, so the provider is handed existing instances.
			pr_default = new DataStoreProvider(context, new wbp_act_tareas_grid_list__default(),
				new Object[][] {
				new Object[] {
				H001X2_A127TARE_EST_REG, H001X2_n127TARE_EST_REG, H001X2_A126TARE_FECHA_REG, H001X2_n126TARE_FECHA_REG, H001X2_A124TARE_USUARIO_REG, H001X2_n124TARE_USUARIO_REG, H001X2_A618TARE_PROYNOM, H001X2_n618TARE_PROYNOM, H001X2_A125TARE_PROYID, H001X2_n125TARE_PROYID,
				H001X2_A598TARE_DESCRIPCION, H001X2_n598TARE_DESCRIPCION, H001X2_A122TARE_ID, H001X2_A556TABL_NOMBRE, H001X2_n556TABL_NOMBRE, H001X2_A71TABL_ID
				}
				, new Object[] {
				H001X3_AGRID_nRecordCount
				}
			}
			);
			// WebComp_Wc starts as a GXNullWebComponent, and WebComp_Wc_Component and OldWc start
			// as "". The component field is therefore non-null before any component is chosen, and
			// VISUALIZAR and EDITAR list the WC control among their outputs.
			WebComp_Wc = new GeneXus.Http.GXNullWebComponent();
			// These two names replace the "" assigned to them earlier in initialize.
			AV34Pgmname = "wbp_act_tareas_grid_List";
			AV33Pgmdesc = "Lista de Tareas";
			/* GeneXus formulas. */
			AV34Pgmname = "wbp_act_tareas_grid_List";
			AV33Pgmdesc = "Lista de Tareas";
			// Clearing Gx_err as the last step leaves the context with no error code after setup.
			context.Gx_err = 0;
		}

	}

}
