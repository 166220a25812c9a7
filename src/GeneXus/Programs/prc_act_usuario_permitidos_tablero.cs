/*
 * Builds the list of users shown for one board ID. It reads the current user code from the web
 * session, asks prc_act_lista_mis_colaboradores for that user's collaborator codes, adds the
 * user's own code, and passes that list to two dynamic queries. Every row of the first query
 * becomes an Sdtsdt_act_usuario holding code, email and name, and the second query adds at most
 * one more item. execute, executeUdp and executeSubmit set the ID and a fresh result collection
 * and run initialize, which creates the session handle, work collections and cursor buffers; they
 * then run executePrivate, which ends in cleanup.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Threading;
namespace GeneXus.Programs {
	public class prc_act_usuario_permitidos_tablero : GXProcedure {
		public prc_act_usuario_permitidos_tablero( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		/// <summary>
		/// Used when another procedure calls this one: the shared context's connections are left
		/// for the caller to close.
		/// </summary>
		public prc_act_usuario_permitidos_tablero( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		public void execute( long aP0_TABL_ID ,
									out GXBaseCollection<Sdtsdt_act_usuario> aP1_sdt_act_usuario )
		{
			this.AV12TABL_ID = aP0_TABL_ID;
			// The collection is created before initialize, which does not reset it, so the items
			// added in executePrivate go into this instance.
			this.AV13sdt_act_usuario = new GXBaseCollection<Sdtsdt_act_usuario>( context, "sdt_act_usuario", "Quarovio") ;
			initialize();
			executePrivate();
			aP1_sdt_act_usuario=this.AV13sdt_act_usuario;
		}

		public GXBaseCollection<Sdtsdt_act_usuario> executeUdp( long aP0_TABL_ID )
		{
			execute(aP0_TABL_ID, out aP1_sdt_act_usuario);
			return AV13sdt_act_usuario ;
		}

		public void executeSubmit( long aP0_TABL_ID ,
									out GXBaseCollection<Sdtsdt_act_usuario> aP1_sdt_act_usuario )
		{
			prc_act_usuario_permitidos_tablero objprc_act_usuario_permitidos_tablero;
			objprc_act_usuario_permitidos_tablero = new prc_act_usuario_permitidos_tablero();
			objprc_act_usuario_permitidos_tablero.AV12TABL_ID = aP0_TABL_ID;
			objprc_act_usuario_permitidos_tablero.AV13sdt_act_usuario = new GXBaseCollection<Sdtsdt_act_usuario>( context, "sdt_act_usuario", "Quarovio") ;
			objprc_act_usuario_permitidos_tablero.context.SetSubmitInitialConfig(context);
			objprc_act_usuario_permitidos_tablero.initialize();
			// The worker instance is fully set up above; this call returns at once while
			// executePrivate runs on a pool thread.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objprc_act_usuario_permitidos_tablero);
			aP1_sdt_act_usuario=this.AV13sdt_act_usuario;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((prc_act_usuario_permitidos_tablero)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("Design", e);
				throw e;
			}
		}

		void executePrivate( )
		{
			// Reads the current user's code from the session key SES_CODIGO_USUARIO.
			AV10TABL_USUARIO = AV11WEBSESSION.Get("SES_CODIGO_USUARIO");
			GXt_objcol_svchar1 = AV8OrgCUseCod;
			// Passing context makes the called procedure share this request's context, and the
			// temporary GXt_objcol_svchar1 carries its out value back.
			new prc_act_lista_mis_colaboradores(context ).execute( AV10TABL_USUARIO, out  GXt_objcol_svchar1) ;
			AV8OrgCUseCod = GXt_objcol_svchar1;
			// Adding the current user puts their own code in the same list as their collaborators;
			// for example, collaborators B and C for user A give a three-code list holding A, B
			// and C.
			AV8OrgCUseCod.Add(AV10TABL_USUARIO, 0);
			/* Using cursor P00412 */
			pr_default.dynParam(0, new Object[]{ new Object[]{
													A81TABL_PERM_USUARIO ,
													AV8OrgCUseCod ,
													AV12TABL_ID ,
													A71TABL_ID } ,
													new int[]{ 7, 4, 4 } } );
			pr_default.execute(0, new Object[] {AV12TABL_ID});
			// dynParam above passes the query builder the permission-user column, the code list
			// and both ID values, and execute binds the requested ID; the loop then reads rows
			// until getStatus returns 101, after which there is no row left.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A81TABL_PERM_USUARIO = P00412_A81TABL_PERM_USUARIO[0];
				A71TABL_ID = P00412_A71TABL_ID[0];
				A563TABL_PERM_EMAIL = P00412_A563TABL_PERM_EMAIL[0];
				n563TABL_PERM_EMAIL = P00412_n563TABL_PERM_EMAIL[0];
				A567TABL_PERM_NOMCOM = P00412_A567TABL_PERM_NOMCOM[0];
				A563TABL_PERM_EMAIL = P00412_A563TABL_PERM_EMAIL[0];
				n563TABL_PERM_EMAIL = P00412_n563TABL_PERM_EMAIL[0];
				// Each row gets a new item, so no two entries in the collection share an instance;
				// the item is filled from the string fields alone, not from the n* null flags.
				AV14sdt_act_usuario_item = new Sdtsdt_act_usuario(context);
				AV14sdt_act_usuario_item.gxTpr_Usuario = A81TABL_PERM_USUARIO;
				AV14sdt_act_usuario_item.gxTpr_Usuario_email = A563TABL_PERM_EMAIL;
				AV14sdt_act_usuario_item.gxTpr_Usuario_nombre = A567TABL_PERM_NOMCOM;
				AV13sdt_act_usuario.Add(AV14sdt_act_usuario_item, 0);
				pr_default.readNext(0);
			}
			pr_default.close(0);
			/* Using cursor P00413 */
			pr_default.dynParam(1, new Object[]{ new Object[]{
													A72TABL_USUARIO ,
													AV8OrgCUseCod ,
													AV12TABL_ID ,
													A71TABL_ID } ,
													new int[]{ 7, 10, 4, 4 } } );
			// The second query receives the user column, the code list and the same IDs, with its
			// own set of condition codes.
			pr_default.execute(1, new Object[] {AV12TABL_ID});
			while ( (pr_default.getStatus(1) != 101) )
			{
				A72TABL_USUARIO = P00413_A72TABL_USUARIO[0];
				n72TABL_USUARIO = P00413_n72TABL_USUARIO[0];
				A71TABL_ID = P00413_A71TABL_ID[0];
				A573TABL_USUARIO_EMAIL = P00413_A573TABL_USUARIO_EMAIL[0];
				n573TABL_USUARIO_EMAIL = P00413_n573TABL_USUARIO_EMAIL[0];
				A574TABL_USUARIO_NOMBRE = P00413_A574TABL_USUARIO_NOMBRE[0];
				n574TABL_USUARIO_NOMBRE = P00413_n574TABL_USUARIO_NOMBRE[0];
				A573TABL_USUARIO_EMAIL = P00413_A573TABL_USUARIO_EMAIL[0];
				n573TABL_USUARIO_EMAIL = P00413_n573TABL_USUARIO_EMAIL[0];
				A574TABL_USUARIO_NOMBRE = P00413_A574TABL_USUARIO_NOMBRE[0];
				n574TABL_USUARIO_NOMBRE = P00413_n574TABL_USUARIO_NOMBRE[0];
				AV14sdt_act_usuario_item = new Sdtsdt_act_usuario(context);
				AV14sdt_act_usuario_item.gxTpr_Usuario = A72TABL_USUARIO;
				AV14sdt_act_usuario_item.gxTpr_Usuario_email = A573TABL_USUARIO_EMAIL;
				AV14sdt_act_usuario_item.gxTpr_Usuario_nombre = A574TABL_USUARIO_NOMBRE;
				AV13sdt_act_usuario.Add(AV14sdt_act_usuario_item, 0);
				// The break ends the loop after its first row, so this cursor adds no more than
				// one item.
				break;
			}
			pr_default.close(1);
			// cleanup closes connections only when this instance was created standalone, then
			// calls exitApplication.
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
			AV10TABL_USUARIO = "";
			AV11WEBSESSION = context.GetSession();
			AV8OrgCUseCod = new GxSimpleCollection<string>();
			GXt_objcol_svchar1 = new GxSimpleCollection<string>();
			scmdbuf = "";
			A81TABL_PERM_USUARIO = "";
			P00412_A81TABL_PERM_USUARIO = new string[] {""} ;
			P00412_A71TABL_ID = new long[1] ;
			P00412_A563TABL_PERM_EMAIL = new string[] {""} ;
			P00412_n563TABL_PERM_EMAIL = new bool[] {false} ;
			P00412_A567TABL_PERM_NOMCOM = new string[] {""} ;
			A563TABL_PERM_EMAIL = "";
			A567TABL_PERM_NOMCOM = "";
			AV14sdt_act_usuario_item = new Sdtsdt_act_usuario(context);
			A72TABL_USUARIO = "";
			P00413_A72TABL_USUARIO = new string[] {""} ;
			P00413_n72TABL_USUARIO = new bool[] {false} ;
			P00413_A71TABL_ID = new long[1] ;
			P00413_A573TABL_USUARIO_EMAIL = new string[] {""} ;
			P00413_n573TABL_USUARIO_EMAIL = new bool[] {false} ;
			P00413_A574TABL_USUARIO_NOMBRE = new string[] {""} ;
			P00413_n574TABL_USUARIO_NOMBRE = new bool[] {false} ;
			A573TABL_USUARIO_EMAIL = "";
			A574TABL_USUARIO_NOMBRE = "";
			// The two inner arrays are the buffers for the first and the second cursor; their
			// order and element types must match what the data store helper writes, or the copies
			// in executePrivate read the wrong slots.
			pr_default = new DataStoreProvider(context, new prc_act_usuario_permitidos_tablero__default(),
				new Object[][] {
					new Object[] {
					P00412_A81TABL_PERM_USUARIO, P00412_A71TABL_ID, P00412_A563TABL_PERM_EMAIL, P00412_n563TABL_PERM_EMAIL, P00412_A567TABL_PERM_NOMCOM
					}
					, new Object[] {
					P00413_A72TABL_USUARIO, P00413_n72TABL_USUARIO, P00413_A71TABL_ID, P00413_A573TABL_USUARIO_EMAIL, P00413_n573TABL_USUARIO_EMAIL, P00413_A574TABL_USUARIO_NOMBRE, P00413_n574TABL_USUARIO_NOMBRE
					}
				}
			);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private string scmdbuf;
		private string A563TABL_PERM_EMAIL;
		private string A573TABL_USUARIO_EMAIL;
		private string A574TABL_USUARIO_NOMBRE;
		/// <summary>
		/// Each n* flag holds the null indicator returned with its matching column.
		/// </summary>
		private bool n563TABL_PERM_EMAIL;
		private bool n72TABL_USUARIO;
		private bool n573TABL_USUARIO_EMAIL;
		private bool n574TABL_USUARIO_NOMBRE;
		private long AV12TABL_ID ;
		private long A71TABL_ID ;
		private string AV10TABL_USUARIO ;
		private string A81TABL_PERM_USUARIO ;
		private string A567TABL_PERM_NOMCOM ;
		private string A72TABL_USUARIO ;
		private IGxSession AV11WEBSESSION ;
		private IGxDataStore dsAFPrivado ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private string[] P00412_A81TABL_PERM_USUARIO ;
		private long[] P00412_A71TABL_ID ;
		private string[] P00412_A563TABL_PERM_EMAIL ;
		private bool[] P00412_n563TABL_PERM_EMAIL ;
		private string[] P00412_A567TABL_PERM_NOMCOM ;
		private string[] P00413_A72TABL_USUARIO ;
		private bool[] P00413_n72TABL_USUARIO ;
		private long[] P00413_A71TABL_ID ;
		private string[] P00413_A573TABL_USUARIO_EMAIL ;
		private bool[] P00413_n573TABL_USUARIO_EMAIL ;
		private string[] P00413_A574TABL_USUARIO_NOMBRE ;
		private bool[] P00413_n574TABL_USUARIO_NOMBRE ;
		private GXBaseCollection<Sdtsdt_act_usuario> aP1_sdt_act_usuario ;
		/// <summary>
		/// Collaborator codes plus the current user's own code, passed to both queries.
		/// </summary>
		private GxSimpleCollection<string> AV8OrgCUseCod ;
		/// <summary>
		/// Temporary that only receives the out value of prc_act_lista_mis_colaboradores.
		/// </summary>
		private GxSimpleCollection<string> GXt_objcol_svchar1 ;
		private GXBaseCollection<Sdtsdt_act_usuario> AV13sdt_act_usuario ;
		private Sdtsdt_act_usuario AV14sdt_act_usuario_item ;
	}

}
