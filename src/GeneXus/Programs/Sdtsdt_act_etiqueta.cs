/*
 * Carries one label row as a serializable user type: two long identifiers plus three strings, all
 * exposed as plain get/set properties with no checks. The first four members match columns read by
 * the tablero_etiqueta cursor in prc_act_cargar_etiqueta_tarea__default. Both constructors call
 * initialize, which sets the longs to 0 and the strings to empty, so a fresh object never holds a
 * null string.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
	[Serializable]
	public class Sdtsdt_act_etiqueta : GxUserType
	{
		public Sdtsdt_act_etiqueta( )
		{
			/* Constructor for serialization */
			initialize();
		}

		public Sdtsdt_act_etiqueta( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		public long gxTpr_Tabl_id
		{
			get {
				return gxTv_Sdtsdt_act_etiqueta_Tabl_id ;
			}
			set {
				gxTv_Sdtsdt_act_etiqueta_Tabl_id = value;
			}
		}

		public long gxTpr_Tabl_etiqueta_id
		{
			get {
				return gxTv_Sdtsdt_act_etiqueta_Tabl_etiqueta_id ;
			}
			set {
				gxTv_Sdtsdt_act_etiqueta_Tabl_etiqueta_id = value;
			}
		}

		public string gxTpr_Tabl_etiqueta_nom
		{
			get {
				return gxTv_Sdtsdt_act_etiqueta_Tabl_etiqueta_nom ;
			}
			set {
				gxTv_Sdtsdt_act_etiqueta_Tabl_etiqueta_nom = value;
			}
		}

		public string gxTpr_Tabl_etiqueta_col
		{
			get {
				return gxTv_Sdtsdt_act_etiqueta_Tabl_etiqueta_col ;
			}
			set {
				gxTv_Sdtsdt_act_etiqueta_Tabl_etiqueta_col = value;
			}
		}

		/// <summary>
		/// The value is stored as given; this type does no encoding or checking on any property.
		/// </summary>
		public string gxTpr_Tabl_etiqueta_html
		{
			get {
				return gxTv_Sdtsdt_act_etiqueta_Tabl_etiqueta_html ;
			}
			set {
				gxTv_Sdtsdt_act_etiqueta_Tabl_etiqueta_html = value;
			}
		}

		public void initialize( )
		{
			// Zero is the starting value of both identifiers until a caller sets them.
			gxTv_Sdtsdt_act_etiqueta_Tabl_id = 0;
			gxTv_Sdtsdt_act_etiqueta_Tabl_etiqueta_id = 0;
			gxTv_Sdtsdt_act_etiqueta_Tabl_etiqueta_nom = "";
			gxTv_Sdtsdt_act_etiqueta_Tabl_etiqueta_col = "";
			gxTv_Sdtsdt_act_etiqueta_Tabl_etiqueta_html = "";
		}

		protected long gxTv_Sdtsdt_act_etiqueta_Tabl_id ;
		protected long gxTv_Sdtsdt_act_etiqueta_Tabl_etiqueta_id ;
		protected string gxTv_Sdtsdt_act_etiqueta_Tabl_etiqueta_nom ;
		protected string gxTv_Sdtsdt_act_etiqueta_Tabl_etiqueta_col ;
		protected string gxTv_Sdtsdt_act_etiqueta_Tabl_etiqueta_html ;
	}

}
