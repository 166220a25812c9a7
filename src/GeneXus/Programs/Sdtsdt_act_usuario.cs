/*
 * Carries one user entry as a serializable user type: four strings and a short Usuario_nuevo
 * value, exposed through plain get/set properties. Both constructors call initialize, which sets
 * the strings to empty and the short to 0, so a new object holds no null strings.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
	[Serializable]
	public class Sdtsdt_act_usuario : GxUserType
	{
		public Sdtsdt_act_usuario( )
		{
			/* Constructor for serialization */
			initialize();
		}

		public Sdtsdt_act_usuario( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		public string gxTpr_Usuario
		{
			get {
				return gxTv_Sdtsdt_act_usuario_Usuario ;
			}
			set {
				gxTv_Sdtsdt_act_usuario_Usuario = value;
			}
		}

		public string gxTpr_Usuario_nombre
		{
			get {
				return gxTv_Sdtsdt_act_usuario_Usuario_nombre ;
			}
			set {
				gxTv_Sdtsdt_act_usuario_Usuario_nombre = value;
			}
		}

		public string gxTpr_Usuario_email
		{
			get {
				return gxTv_Sdtsdt_act_usuario_Usuario_email ;
			}
			set {
				gxTv_Sdtsdt_act_usuario_Usuario_email = value;
			}
		}

		public string gxTpr_Usuario_html
		{
			get {
				return gxTv_Sdtsdt_act_usuario_Usuario_html ;
			}
			set {
				gxTv_Sdtsdt_act_usuario_Usuario_html = value;
			}
		}

		/// <summary>
		/// This is a short rather than a bool; the only value this type assigns is 0 in initialize,
		/// and any other values are set by callers.
		/// </summary>
		public short gxTpr_Usuario_nuevo
		{
			get {
				return gxTv_Sdtsdt_act_usuario_Usuario_nuevo ;
			}
			set {
				gxTv_Sdtsdt_act_usuario_Usuario_nuevo = value;
			}
		}

		public void initialize( )
		{
			gxTv_Sdtsdt_act_usuario_Usuario = "";
			gxTv_Sdtsdt_act_usuario_Usuario_nombre = "";
			gxTv_Sdtsdt_act_usuario_Usuario_email = "";
			gxTv_Sdtsdt_act_usuario_Usuario_html = "";
			gxTv_Sdtsdt_act_usuario_Usuario_nuevo = 0;
		}

		protected string gxTv_Sdtsdt_act_usuario_Usuario ;
		protected string gxTv_Sdtsdt_act_usuario_Usuario_nombre ;
		protected string gxTv_Sdtsdt_act_usuario_Usuario_email ;
		protected string gxTv_Sdtsdt_act_usuario_Usuario_html ;
		protected short gxTv_Sdtsdt_act_usuario_Usuario_nuevo ;
	}

}
