/*
 * Models the reply of the login procedure: an integer error code, a message string and a nested
 * SdtSDT_SEG_USUARIO. initialize sets the code to 0 and the message to empty, and creates a new
 * user object with the same context, so the nested user and its resource collection exist before
 * anyone writes to them.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
	[Serializable]
	public class Sdtsdt_respuesta_logueo : GxUserType
	{
		public Sdtsdt_respuesta_logueo( )
		{
			/* Constructor for serialization */
			initialize();
		}

		public Sdtsdt_respuesta_logueo( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		public int gxTpr_Coderror
		{
			get {
				return gxTv_Sdtsdt_respuesta_logueo_Coderror ;
			}
			set {
				gxTv_Sdtsdt_respuesta_logueo_Coderror = value;
			}
		}

		public string gxTpr_Msgerror
		{
			get {
				return gxTv_Sdtsdt_respuesta_logueo_Msgerror ;
			}
			set {
				gxTv_Sdtsdt_respuesta_logueo_Msgerror = value;
			}
		}

		public SdtSDT_SEG_USUARIO gxTpr_Usuario
		{
			get {
				return gxTv_Sdtsdt_respuesta_logueo_Usuario ;
			}
			set {
				gxTv_Sdtsdt_respuesta_logueo_Usuario = value;
			}
		}

		public void initialize( )
		{
			gxTv_Sdtsdt_respuesta_logueo_Coderror = 0;
			gxTv_Sdtsdt_respuesta_logueo_Msgerror = "";
			gxTv_Sdtsdt_respuesta_logueo_Usuario = new SdtSDT_SEG_USUARIO( context);
		}

		protected int gxTv_Sdtsdt_respuesta_logueo_Coderror ;
		protected string gxTv_Sdtsdt_respuesta_logueo_Msgerror ;
		protected SdtSDT_SEG_USUARIO gxTv_Sdtsdt_respuesta_logueo_Usuario ;
	}

}
