/*
 * Carries a user's identifier, full name, email and profile text, together with a collection of
 * SdtSDT_SEG_RECURSOS items, as one serializable user type. Both constructors call initialize,
 * which sets every string to empty and creates an empty collection, so callers can read any member
 * or add items right after construction. The login procedure fills this object and nests it inside
 * its response object.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
	[Serializable]
	public class SdtSDT_SEG_USUARIO : GxUserType
	{
		public SdtSDT_SEG_USUARIO( )
		{
			/* Constructor for serialization */
			initialize();
		}

		public SdtSDT_SEG_USUARIO( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		public string gxTpr_Usua_id
		{
			get {
				return gxTv_SdtSDT_SEG_USUARIO_Usua_id ;
			}
			set {
				gxTv_SdtSDT_SEG_USUARIO_Usua_id = value;
			}
		}

		public string gxTpr_Usua_nombre_completo
		{
			get {
				return gxTv_SdtSDT_SEG_USUARIO_Usua_nombre_completo ;
			}
			set {
				gxTv_SdtSDT_SEG_USUARIO_Usua_nombre_completo = value;
			}
		}

		public string gxTpr_Usua_email
		{
			get {
				return gxTv_SdtSDT_SEG_USUARIO_Usua_email ;
			}
			set {
				gxTv_SdtSDT_SEG_USUARIO_Usua_email = value;
			}
		}

		public string gxTpr_Usua_perfiles
		{
			get {
				return gxTv_SdtSDT_SEG_USUARIO_Usua_perfiles ;
			}
			set {
				gxTv_SdtSDT_SEG_USUARIO_Usua_perfiles = value;
			}
		}

		/// <summary>
		/// The getter returns the collection object held in the field, so items added through it,
		/// as the login procedure does, change this user directly.
		/// </summary>
		public GXBaseCollection<SdtSDT_SEG_RECURSOS> gxTpr_Recursos
		{
			get {
				return gxTv_SdtSDT_SEG_USUARIO_Recursos ;
			}
			set {
				gxTv_SdtSDT_SEG_USUARIO_Recursos = value;
			}
		}

		public void initialize( )
		{
			gxTv_SdtSDT_SEG_USUARIO_Usua_id = "";
			gxTv_SdtSDT_SEG_USUARIO_Usua_nombre_completo = "";
			gxTv_SdtSDT_SEG_USUARIO_Usua_email = "";
			gxTv_SdtSDT_SEG_USUARIO_Usua_perfiles = "";
			// The collection is created with the current context and the item type name
			// SDT_SEG_RECURSOS.
			gxTv_SdtSDT_SEG_USUARIO_Recursos = new GXBaseCollection<SdtSDT_SEG_RECURSOS>( context, "SDT_SEG_RECURSOS", "");
		}

		protected string gxTv_SdtSDT_SEG_USUARIO_Usua_id ;
		protected string gxTv_SdtSDT_SEG_USUARIO_Usua_nombre_completo ;
		protected string gxTv_SdtSDT_SEG_USUARIO_Usua_email ;
		protected string gxTv_SdtSDT_SEG_USUARIO_Usua_perfiles ;
		protected GXBaseCollection<SdtSDT_SEG_RECURSOS> gxTv_SdtSDT_SEG_USUARIO_Recursos ;
	}

}
