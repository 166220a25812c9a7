/*
 * Checks a login name and password against the usuario table and returns the outcome as a JSON
 * string. executePrivate starts from error code 2, reads at most one user row by login name, and
 * either sets code 3 for a user who is not ACTIVO or, on an exact password match, fills the nested
 * user with trimmed fields and resource ids. Whichever branch runs, the response object is
 * serialized and returned through the out parameter.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
	public class aprc_get_login_usuario : GXProcedure
	{
		public aprc_get_login_usuario( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
		}

		public aprc_get_login_usuario( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( string aP0_UseCod ,
							 string aP1_UsuCla ,
							 string aP2_IPAct ,
							 out string aP3_respuesta )
		{
			this.AV2UseCod = aP0_UseCod;
			this.AV3UsuCla = aP1_UsuCla;
			this.AV4IPAct = aP2_IPAct;
			this.AV5respuesta = "" ;
			initialize();
			executePrivate();
			aP3_respuesta=this.AV5respuesta;
		}

		void executePrivate( )
		{
			// Code 2 is the default result, so both an unknown login name and a wrong password for
			// an active user end with this code and message.
			AV6sdt_respuesta_logueo.gxTpr_Coderror = 2;
			AV6sdt_respuesta_logueo.gxTpr_Msgerror = "Usuario o clave incorrectos";
			/* Using cursor P00012 */
			pr_default.execute(0, new Object[] {AV2UseCod});
			// Status 101 marks the end of the result set. The cursor returns at most one row, and
			// the break at the end of the body stops after the first row in any case.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A1USUA_ID = P00012_A1USUA_ID[0];
				A2USUA_CLAVE = P00012_A2USUA_CLAVE[0];
				A3USUA_NOMBRE = P00012_A3USUA_NOMBRE[0];
				A4USUA_APE_PAT = P00012_A4USUA_APE_PAT[0];
				A5USUA_APE_MAT = P00012_A5USUA_APE_MAT[0];
				A6USUA_EMAIL = P00012_A6USUA_EMAIL[0];
				A7USUA_PERFILES = P00012_A7USUA_PERFILES[0];
				A8USUA_ESTADO = P00012_A8USUA_ESTADO[0];
				// The state is trimmed before the comparison, so a padded ACTIVO still counts as
				// active. An inactive user gets code 3 even when the password is right.
				if ( StringUtil.StrCmp(StringUtil.Trim( A8USUA_ESTADO), "ACTIVO") != 0 )
				{
					AV6sdt_respuesta_logueo.gxTpr_Coderror = 3;
					AV6sdt_respuesta_logueo.gxTpr_Msgerror = "El usuario se encuentra inactivo";
				}
				else if ( StringUtil.StrCmp(A2USUA_CLAVE, AV3UsuCla) == 0 )
				{
					// This branch is reached only when the stored password string equals the given
					// one exactly, with no trimming and case-sensitive. Code 0 with an empty
					// message means success.
					AV6sdt_respuesta_logueo.gxTpr_Coderror = 0;
					AV6sdt_respuesta_logueo.gxTpr_Msgerror = "";
					AV6sdt_respuesta_logueo.gxTpr_Usuario.gxTpr_Usua_id = StringUtil.Trim( A1USUA_ID);
					// Each name part is trimmed and the parts are joined with single spaces, then
					// the whole is trimmed again, so an empty last part leaves no trailing space:
					// 'A', 'B', '' gives 'A B'.
					AV6sdt_respuesta_logueo.gxTpr_Usuario.gxTpr_Usua_nombre_completo = StringUtil.Trim( StringUtil.Trim( A3USUA_NOMBRE) + " " + StringUtil.Trim( A4USUA_APE_PAT) + " " + StringUtil.Trim( A5USUA_APE_MAT));
					AV6sdt_respuesta_logueo.gxTpr_Usuario.gxTpr_Usua_email = StringUtil.Trim( A6USUA_EMAIL);
					AV6sdt_respuesta_logueo.gxTpr_Usuario.gxTpr_Usua_perfiles = StringUtil.Trim( A7USUA_PERFILES);
					/* Using cursor P00013 */
					pr_default.execute(1, new Object[] {A1USUA_ID});
					while ( (pr_default.getStatus(1) != 101) )
					{
						A9RECU_ID = P00013_A9RECU_ID[0];
						// A new item is created for each resource row, and its trimmed RECU_ID is
						// added to the user's Recursos collection in the cursor's RECU_ID order.
						AV7SDT_SEG_RECURSOS = new SdtSDT_SEG_RECURSOS(context);
						AV7SDT_SEG_RECURSOS.gxTpr_Recu_id = StringUtil.Trim( A9RECU_ID);
						AV6sdt_respuesta_logueo.gxTpr_Usuario.gxTpr_Recursos.Add(AV7SDT_SEG_RECURSOS, 0);
						pr_default.readNext(1);
					}
					pr_default.close(1);
				}
				/* Exiting from a For First loop. */
				if (true) break;
			}
			pr_default.close(0);
			// On failure the JSON still carries the nested user, with the empty fields set by
			// initialize.
			AV5respuesta = AV6sdt_respuesta_logueo.ToJSonString(false);
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			// initialize runs on every execute and rebuilds this object, so a reused instance does
			// not carry codes or resources from an earlier call.
			AV6sdt_respuesta_logueo = new Sdtsdt_respuesta_logueo(context);
			AV7SDT_SEG_RECURSOS = new SdtSDT_SEG_RECURSOS(context);
			P00012_A1USUA_ID = new string[] {""} ;
			P00012_A2USUA_CLAVE = new string[] {""} ;
			P00012_A3USUA_NOMBRE = new string[] {""} ;
			P00012_A4USUA_APE_PAT = new string[] {""} ;
			P00012_A5USUA_APE_MAT = new string[] {""} ;
			P00012_A6USUA_EMAIL = new string[] {""} ;
			P00012_A7USUA_PERFILES = new string[] {""} ;
			P00012_A8USUA_ESTADO = new string[] {""} ;
			P00013_A9RECU_ID = new string[] {""} ;
			A1USUA_ID = "";
			A2USUA_CLAVE = "";
			A3USUA_NOMBRE = "";
			A4USUA_APE_PAT = "";
			A5USUA_APE_MAT = "";
			A6USUA_EMAIL = "";
			A7USUA_PERFILES = "";
			A8USUA_ESTADO = "";
			A9RECU_ID = "";
			// The buffer arrays are registered per cursor in the order that getResults in
			// aprc_get_login_usuario__default fills them, so each fetch lands in element 0 of the
			// P00012_ and P00013_ arrays.
			pr_default = new DataStoreProvider(context, new aprc_get_login_usuario__default(),
				new Object[][] {
					new Object[] {
					P00012_A1USUA_ID, P00012_A2USUA_CLAVE, P00012_A3USUA_NOMBRE, P00012_A4USUA_APE_PAT, P00012_A5USUA_APE_MAT, P00012_A6USUA_EMAIL, P00012_A7USUA_PERFILES, P00012_A8USUA_ESTADO
					}
					, new Object[] {
					P00013_A9RECU_ID
					}
				}
			);
			context.Gx_err = 0;
		}

		private string AV2UseCod ;
		private string AV3UsuCla ;
		private string AV4IPAct ;
		private string AV5respuesta ;
		private string A1USUA_ID ;
		private string A2USUA_CLAVE ;
		private string A3USUA_NOMBRE ;
		private string A4USUA_APE_PAT ;
		private string A5USUA_APE_MAT ;
		private string A6USUA_EMAIL ;
		private string A7USUA_PERFILES ;
		private string A8USUA_ESTADO ;
		private string A9RECU_ID ;
		private IDataStoreProvider pr_default ;
		private string[] P00012_A1USUA_ID ;
		private string[] P00012_A2USUA_CLAVE ;
		private string[] P00012_A3USUA_NOMBRE ;
		private string[] P00012_A4USUA_APE_PAT ;
		private string[] P00012_A5USUA_APE_MAT ;
		private string[] P00012_A6USUA_EMAIL ;
		private string[] P00012_A7USUA_PERFILES ;
		private string[] P00012_A8USUA_ESTADO ;
		private string[] P00013_A9RECU_ID ;
		private Sdtsdt_respuesta_logueo AV6sdt_respuesta_logueo ;
		private SdtSDT_SEG_RECURSOS AV7SDT_SEG_RECURSOS ;
	}

}
