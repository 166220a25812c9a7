/*
 * Produces the member list for one id as a collection of user items. It first restores the list
 * from the JSON stored in the web session under "ses_sdt_act_usuario_xsel". Only when that leaves
 * the collection empty does it run a database cursor with the id as its parameter and build one
 * item per row, with trimmed name and email, a new-user flag of 0 and an HTML badge. initialize
 * must run first, because it fetches the session and builds the row buffers and provider;
 * executePrivate ends with cleanup.
 */
using System;
using System.Net;
using GeneXus.Http;
using System.Threading;
using System.Net.Security;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	public class prc_act_usuarios_tablero : GXProcedure
	{
		/// <summary>
		/// Stand-alone form: it creates its own context, loads the data stores and marks the
		/// instance as main, so cleanup closes its connections.
		/// </summary>
		public prc_act_usuarios_tablero( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		/// <summary>
		/// Nested form: it shares the caller's context and session, so cleanup leaves the caller's
		/// connections open.
		/// </summary>
		public prc_act_usuarios_tablero( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		/// <summary>
		/// The id and a fresh empty collection are set before initialize; the out parameter
		/// receives whatever executePrivate left in the collection, from the session or from the
		/// database.
		/// </summary>
		public void execute( long aP0_TABL_ID ,
							 out GXBaseCollection<Sdtsdt_act_usuario> aP1_sdt_act_usuario )
		{
			this.AV9TABL_ID = aP0_TABL_ID;
			this.AV8sdt_act_usuario = new GXBaseCollection<Sdtsdt_act_usuario>( context, "sdt_act_usuario", "Intranetu8") ;
			initialize();
			executePrivate();
			aP1_sdt_act_usuario=this.AV8sdt_act_usuario;
		}

		/// <summary>
		/// Runs execute and returns the filled collection directly.
		/// </summary>
		public GXBaseCollection<Sdtsdt_act_usuario> executeUdp( long aP0_TABL_ID )
		{
			execute(aP0_TABL_ID, out aP1_sdt_act_usuario);
			return AV8sdt_act_usuario ;
		}

		/// <summary>
		/// Prepares a separate instance with its own context, copies the id and the caller's
		/// initial configuration, initializes it and queues its executePrivate on the thread pool;
		/// this method returns without waiting.
		/// </summary>
		public void executeSubmit( long aP0_TABL_ID ,
								   out GXBaseCollection<Sdtsdt_act_usuario> aP1_sdt_act_usuario )
		{
			prc_act_usuarios_tablero objprc_act_usuarios_tablero;
			objprc_act_usuarios_tablero = new prc_act_usuarios_tablero();
			objprc_act_usuarios_tablero.AV9TABL_ID = aP0_TABL_ID;
			objprc_act_usuarios_tablero.AV8sdt_act_usuario = new GXBaseCollection<Sdtsdt_act_usuario>( context, "sdt_act_usuario", "Intranetu8") ;
			objprc_act_usuarios_tablero.context.SetSubmitInitialConfig(context);
			objprc_act_usuarios_tablero.initialize();
			ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback( executePrivateCatch )), objprc_act_usuarios_tablero);
			aP1_sdt_act_usuario=this.AV8sdt_act_usuario;
		}

		/// <summary>
		/// Thread pool entry point: an exception is logged under "Design" and rethrown.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((prc_act_usuarios_tablero)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("Design", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// The session copy wins over the database: if restoring from the stored JSON yields
			// any items, they are returned as they are and the cursor is never opened.
			AV8sdt_act_usuario.FromJSonString( AV13Websession.Get("ses_sdt_act_usuario_xsel"), null);
			if ( AV8sdt_act_usuario.Count <= 0 )
			{
				/* Using cursor P00432 */
				pr_default.execute(0, new Object[] {AV9TABL_ID});
				// The loop ends when the cursor status reaches 101; each pass reads the current
				// row from index 0 of the buffers, which readNext refills.
				while ( (pr_default.getStatus(0) != 101) )
				{
					A82TABL_PERM_EST = P00432_A82TABL_PERM_EST[0];
					n82TABL_PERM_EST = P00432_n82TABL_PERM_EST[0];
					A564TABL_PERM_ESTADO_USU = P00432_A564TABL_PERM_ESTADO_USU[0];
					n564TABL_PERM_ESTADO_USU = P00432_n564TABL_PERM_ESTADO_USU[0];
					A71TABL_ID = P00432_A71TABL_ID[0];
					A81TABL_PERM_USUARIO = P00432_A81TABL_PERM_USUARIO[0];
					A567TABL_PERM_NOMCOM = P00432_A567TABL_PERM_NOMCOM[0];
					A563TABL_PERM_EMAIL = P00432_A563TABL_PERM_EMAIL[0];
					n563TABL_PERM_EMAIL = P00432_n563TABL_PERM_EMAIL[0];
					A565TABL_PERM_INICIALES = P00432_A565TABL_PERM_INICIALES[0];
					A564TABL_PERM_ESTADO_USU = P00432_A564TABL_PERM_ESTADO_USU[0];
					n564TABL_PERM_ESTADO_USU = P00432_n564TABL_PERM_ESTADO_USU[0];
					A563TABL_PERM_EMAIL = P00432_A563TABL_PERM_EMAIL[0];
					n563TABL_PERM_EMAIL = P00432_n563TABL_PERM_EMAIL[0];
					AV10sdt_act_usuario_item = new Sdtsdt_act_usuario(context);
					AV10sdt_act_usuario_item.gxTpr_Usuario = A81TABL_PERM_USUARIO;
					// Name and email are trimmed for the item fields, while the badge below
					// encodes the untrimmed full name.
					AV10sdt_act_usuario_item.gxTpr_Usuario_nombre = StringUtil.Trim( A567TABL_PERM_NOMCOM);
					AV10sdt_act_usuario_item.gxTpr_Usuario_email = StringUtil.Trim( A563TABL_PERM_EMAIL);
					// The HTML-encoded full name goes into the title attribute and the encoded
					// initials become the visible text; for example, name "X Y" with initials "XY"
					// gives a css_act_miembro div titled X Y that shows XY.
					AV10sdt_act_usuario_item.gxTpr_Usuario_html = "<div class=\"css_act_miembro\" title=\"" + WebUtility.HtmlEncode( A567TABL_PERM_NOMCOM) + "\">" + WebUtility.HtmlEncode( A565TABL_PERM_INICIALES) + "</div>";
					// Rows loaded here get 0, while items restored from the session keep whatever
					// value was stored with them.
					AV10sdt_act_usuario_item.gxTpr_Usuario_nuevo = 0;
					AV8sdt_act_usuario.Add(AV10sdt_act_usuario_item, 0);
					pr_default.readNext(0);
				}
				// The cursor is closed only inside this branch, because it is opened only when the
				// session gave no items.
				pr_default.close(0);
			}
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			// Only an instance that made its own context closes the connections.
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// The session is fetched here, so executePrivate can read it only after initialize; the
		/// one-element row buffers are also created here and handed, in this order, to the provider
		/// with the cursor definition.
		/// </summary>
		public override void initialize( )
		{
			AV13Websession = context.GetSession();
			scmdbuf = "";
			P00432_A82TABL_PERM_EST = new string[] {""} ;
			P00432_n82TABL_PERM_EST = new bool[] {false} ;
			P00432_A564TABL_PERM_ESTADO_USU = new string[] {""} ;
			P00432_n564TABL_PERM_ESTADO_USU = new bool[] {false} ;
			P00432_A71TABL_ID = new long[1] ;
			P00432_A81TABL_PERM_USUARIO = new string[] {""} ;
			P00432_A567TABL_PERM_NOMCOM = new string[] {""} ;
			P00432_A563TABL_PERM_EMAIL = new string[] {""} ;
			P00432_n563TABL_PERM_EMAIL = new bool[] {false} ;
			P00432_A565TABL_PERM_INICIALES = new string[] {""} ;
			A82TABL_PERM_EST = "";
			A564TABL_PERM_ESTADO_USU = "";
			A81TABL_PERM_USUARIO = "";
			A567TABL_PERM_NOMCOM = "";
			A563TABL_PERM_EMAIL = "";
			A565TABL_PERM_INICIALES = "";
			AV10sdt_act_usuario_item = new Sdtsdt_act_usuario(context);
			pr_default = new DataStoreProvider(context, new prc_act_usuarios_tablero__default(),
				new Object[][] {
					new Object[] {
					P00432_A82TABL_PERM_EST, P00432_n82TABL_PERM_EST, P00432_A564TABL_PERM_ESTADO_USU, P00432_n564TABL_PERM_ESTADO_USU, P00432_A71TABL_ID, P00432_A81TABL_PERM_USUARIO, P00432_A567TABL_PERM_NOMCOM, P00432_A563TABL_PERM_EMAIL, P00432_n563TABL_PERM_EMAIL, P00432_A565TABL_PERM_INICIALES
					}
				}
			);
			context.Gx_err = 0;
		}

		private string scmdbuf ;
		private string A564TABL_PERM_ESTADO_USU ;
		private string A563TABL_PERM_EMAIL ;
		private bool n82TABL_PERM_EST ;
		private bool n564TABL_PERM_ESTADO_USU ;
		private bool n563TABL_PERM_EMAIL ;
		private string A82TABL_PERM_EST ;
		private string A81TABL_PERM_USUARIO ;
		private string A567TABL_PERM_NOMCOM ;
		private string A565TABL_PERM_INICIALES ;
		private long AV9TABL_ID ;
		private long A71TABL_ID ;
		private IGxSession AV13Websession ;
		private IGxDataStore dsAFPrivado ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private string[] P00432_A82TABL_PERM_EST ;
		private bool[] P00432_n82TABL_PERM_EST ;
		private string[] P00432_A564TABL_PERM_ESTADO_USU ;
		private bool[] P00432_n564TABL_PERM_ESTADO_USU ;
		private long[] P00432_A71TABL_ID ;
		private string[] P00432_A81TABL_PERM_USUARIO ;
		private string[] P00432_A567TABL_PERM_NOMCOM ;
		private string[] P00432_A563TABL_PERM_EMAIL ;
		private bool[] P00432_n563TABL_PERM_EMAIL ;
		private string[] P00432_A565TABL_PERM_INICIALES ;
		/// <summary>
		/// Receives the out argument when executeUdp calls execute.
		/// </summary>
		private GXBaseCollection<Sdtsdt_act_usuario> aP1_sdt_act_usuario ;
		private GXBaseCollection<Sdtsdt_act_usuario> AV8sdt_act_usuario ;
		private Sdtsdt_act_usuario AV10sdt_act_usuario_item ;
	}

}
