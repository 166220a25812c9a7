/*
 * Loads the active tags attached to one task of one table and returns them as a collection of
 * Sdtsdt_act_etiqueta items, each carrying a ready-made HTML badge. execute copies the two ids
 * into fields, runs initialize to get the web session and bind the cursor buffers, then runs
 * executePrivate. executePrivate needs a user code in the session, or a session restored from
 * cookies through prc_act_logueo_desde_cookis, before it calls S111. S111 walks cursor P002V2,
 * which is defined in prc_act_cargar_tarea_etiquetas__default; that class's getResults fills the
 * one-element buffers that S111 reads for each row. executeSubmit queues the same work on a thread
 * pool thread using a separate instance.
 */
using GeneXus;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Data;
namespace GeneXus.Programs{
	public class prc_act_cargar_tarea_etiquetas : GXProcedure
	{
		/// <summary>
		/// Standalone entry: builds its own context and loads the data stores. IsMain is true, so
		/// cleanup also closes the context's connections.
		/// </summary>
		public prc_act_cargar_tarea_etiquetas( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		/// <summary>
		/// Used when another program calls this one: it shares the caller's context, and IsMain is
		/// false so cleanup leaves the caller's connections open.
		/// </summary>
		public prc_act_cargar_tarea_etiquetas( IGxContext context )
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
							 long aP1_TARE_ID ,
							 out GXBaseCollection<Sdtsdt_act_etiqueta> aP2_sdt_act_etiqueta )
		{
			this.AV10TABL_ID = aP0_TABL_ID;
			this.AV9TARE_ID = aP1_TARE_ID;
			// A new collection on every call, so repeated execute calls on one instance never
			// carry items over from an earlier run.
			this.AV15sdt_act_etiqueta = new GXBaseCollection<Sdtsdt_act_etiqueta>(context, "sdt_act_etiqueta", "Intranetu8") ;
			// initialize must run before executePrivate because it creates pr_default and the
			// buffer arrays that S111 reads.
			initialize();
			executePrivate();
			aP2_sdt_act_etiqueta=this.AV15sdt_act_etiqueta;
		}

		/// <summary>
		/// Same work as execute, but the collection comes back as the return value; the out slot is
		/// a private field used only to satisfy execute's signature.
		/// </summary>
		public GXBaseCollection<Sdtsdt_act_etiqueta> executeUdp( long aP0_TABL_ID ,
																 long aP1_TARE_ID )
		{
			execute(aP0_TABL_ID, aP1_TARE_ID, out aP2_sdt_act_etiqueta);
			return AV15sdt_act_etiqueta ;
		}

		/// <summary>
		/// Fills a fresh instance, with its own new context, with the ids and an empty collection,
		/// then queues its executePrivate and returns without waiting for it.
		/// </summary>
		public void executeSubmit( long aP0_TABL_ID ,
								   long aP1_TARE_ID ,
								   out GXBaseCollection<Sdtsdt_act_etiqueta> aP2_sdt_act_etiqueta )
		{
			prc_act_cargar_tarea_etiquetas objprc_act_cargar_tarea_etiquetas;
			objprc_act_cargar_tarea_etiquetas = new prc_act_cargar_tarea_etiquetas();
			objprc_act_cargar_tarea_etiquetas.AV10TABL_ID = aP0_TABL_ID;
			objprc_act_cargar_tarea_etiquetas.AV9TARE_ID = aP1_TARE_ID;
			objprc_act_cargar_tarea_etiquetas.AV15sdt_act_etiqueta = new GXBaseCollection<Sdtsdt_act_etiqueta>(context, "sdt_act_etiqueta", "Intranetu8") ;
			objprc_act_cargar_tarea_etiquetas.context.SetSubmitInitialConfig(context);
			objprc_act_cargar_tarea_etiquetas.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objprc_act_cargar_tarea_etiquetas);
			aP2_sdt_act_etiqueta=this.AV15sdt_act_etiqueta;
		}

		/// <summary>
		/// Runs on the thread pool thread: any failure is written to the event log under "Design"
		/// and then rethrown.
		/// </summary>
		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((prc_act_cargar_tarea_etiquetas)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("Design", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// The session user code gates the query only; it is not a query parameter. A value
			// that is empty or only blanks after RTrim counts as no session.
			AV13TARE_USUARIO_REG = AV14WEBSESSION.Get("SES_CODIGO_USUARIO");
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV13TARE_USUARIO_REG)) )
			{
				// Every branch calls cleanup exactly once before leaving, whether or not
				// returnInSub is set.
				S111 ();
				if ( returnInSub )
				{
					cleanup();
					return;
				}
				cleanup();
				return;
			}
			else
			{
				// Tries to rebuild the session from cookies; coderror 0 means success, after which
				// the user code is read again from the session.
				new prc_act_logueo_desde_cookis(context ).execute(  out  AV18coderror, out  AV19msgerror) ;
				if ( AV18coderror == 0 )
				{
					AV13TARE_USUARIO_REG = AV14WEBSESSION.Get("SES_CODIGO_USUARIO");
					S111 ();
					if ( returnInSub )
					{
						cleanup();
						return;
					}
					cleanup();
					return;
				}
				else
				{
					// Session could not be restored: a message flagged [[danger]] goes to the
					// message list, and the caller gets an empty collection.
					GX_msglist.addItem("Se perdió la sesión del usuario, por favor vuelva a conectarse [[danger]]");
				}
			}
			cleanup();
		}

		/// <summary>
		/// Opens cursor 0 with AV10TABL_ID and AV9TARE_ID in the order the query's parameters
		/// expect. Status 101 marks the end of the rows. For each row it copies the buffers into
		/// the A fields and appends one new item.
		/// </summary>
		protected void S111( )
		{
			/* Using cursor P002V2 */
			pr_default.execute(0, new Object[] {AV10TABL_ID, AV9TARE_ID});
			while ( (pr_default.getStatus(0) != 101) )
			{
				A136TABL_ETI_TAR_EST = P002V2_A136TABL_ETI_TAR_EST[0];
				n136TABL_ETI_TAR_EST = P002V2_n136TABL_ETI_TAR_EST[0];
				A122TARE_ID = P002V2_A122TARE_ID[0];
				A71TABL_ID = P002V2_A71TABL_ID[0];
				A135TABL_ETI_TAR_ID = P002V2_A135TABL_ETI_TAR_ID[0];
				A549TABL_ETI_TAR_NOM = P002V2_A549TABL_ETI_TAR_NOM[0];
				n549TABL_ETI_TAR_NOM = P002V2_n549TABL_ETI_TAR_NOM[0];
				A547TABL_ETI_TAR_COL = P002V2_A547TABL_ETI_TAR_COL[0];
				n547TABL_ETI_TAR_COL = P002V2_n547TABL_ETI_TAR_COL[0];
				A549TABL_ETI_TAR_NOM = P002V2_A549TABL_ETI_TAR_NOM[0];
				n549TABL_ETI_TAR_NOM = P002V2_n549TABL_ETI_TAR_NOM[0];
				A547TABL_ETI_TAR_COL = P002V2_A547TABL_ETI_TAR_COL[0];
				n547TABL_ETI_TAR_COL = P002V2_n547TABL_ETI_TAR_COL[0];
				AV16sdt_act_etiqueta_Item = new Sdtsdt_act_etiqueta(context);
				AV16sdt_act_etiqueta_Item.gxTpr_Tabl_id = A71TABL_ID;
				AV16sdt_act_etiqueta_Item.gxTpr_Tabl_etiqueta_id = A135TABL_ETI_TAR_ID;
				AV16sdt_act_etiqueta_Item.gxTpr_Tabl_etiqueta_nom = A549TABL_ETI_TAR_NOM;
				AV16sdt_act_etiqueta_Item.gxTpr_Tabl_etiqueta_col = A547TABL_ETI_TAR_COL;
				// Example: colour FF0000 and name Alta give <div class="css_act_etiqueta"
				// style="background-color: #FF0000;">Alta</div>. The colour is therefore stored
				// without its leading #, and both values are inserted exactly as read.
				AV16sdt_act_etiqueta_Item.gxTpr_Tabl_etiqueta_html = "<div class=\"css_act_etiqueta\" style=\"background-color: #" + A547TABL_ETI_TAR_COL + ";\">" + A549TABL_ETI_TAR_NOM + "</div>";
				AV15sdt_act_etiqueta.Add(AV16sdt_act_etiqueta_Item, 0);
				pr_default.readNext(0);
			}
			// CloseOpenCursors is empty, so this close is the only place the cursor is released.
			pr_default.close(0);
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

		/// <summary>
		/// Resets state and builds pr_default. The nine buffer arrays in the Object[] must stay in
		/// the same order as buf[0] through buf[8] in getResults, or values land in the wrong
		/// fields.
		/// </summary>
		public override void initialize( )
		{
			AV13TARE_USUARIO_REG = "";
			AV14WEBSESSION = context.GetSession();
			AV19msgerror = "";
			scmdbuf = "";
			P002V2_A136TABL_ETI_TAR_EST = new string[] {""} ;
			P002V2_n136TABL_ETI_TAR_EST = new bool[] {false} ;
			P002V2_A122TARE_ID = new long[1] ;
			P002V2_A71TABL_ID = new long[1] ;
			P002V2_A135TABL_ETI_TAR_ID = new long[1] ;
			P002V2_A549TABL_ETI_TAR_NOM = new string[] {""} ;
			P002V2_n549TABL_ETI_TAR_NOM = new bool[] {false} ;
			P002V2_A547TABL_ETI_TAR_COL = new string[] {""} ;
			P002V2_n547TABL_ETI_TAR_COL = new bool[] {false} ;
			A136TABL_ETI_TAR_EST = "";
			A549TABL_ETI_TAR_NOM = "";
			A547TABL_ETI_TAR_COL = "";
			// Placeholder item; S111 replaces it with a new instance for every row.
			AV16sdt_act_etiqueta_Item = new Sdtsdt_act_etiqueta(context);
			pr_default = new DataStoreProvider(context, new prc_act_cargar_tarea_etiquetas__default(),
				new Object[][] {
					new Object[] {
					P002V2_A136TABL_ETI_TAR_EST, P002V2_n136TABL_ETI_TAR_EST, P002V2_A122TARE_ID, P002V2_A71TABL_ID, P002V2_A135TABL_ETI_TAR_ID, P002V2_A549TABL_ETI_TAR_NOM, P002V2_n549TABL_ETI_TAR_NOM, P002V2_A547TABL_ETI_TAR_COL, P002V2_n547TABL_ETI_TAR_COL
					}
				}
			);
			context.Gx_err = 0;
		}

		private int AV18coderror ;
		private long AV10TABL_ID ;
		private long AV9TARE_ID ;
		private long A122TARE_ID ;
		private long A71TABL_ID ;
		private long A135TABL_ETI_TAR_ID ;
		private string scmdbuf ;
		private bool returnInSub ;
		private bool n136TABL_ETI_TAR_EST ;
		private bool n549TABL_ETI_TAR_NOM ;
		private bool n547TABL_ETI_TAR_COL ;
		private string AV13TARE_USUARIO_REG ;
		private string AV19msgerror ;
		private string A136TABL_ETI_TAR_EST ;
		private string A549TABL_ETI_TAR_NOM ;
		private string A547TABL_ETI_TAR_COL ;
		private IGxSession AV14WEBSESSION ;
		private IGxDataStore dsAFPrivado ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private string[] P002V2_A136TABL_ETI_TAR_EST ;
		private bool[] P002V2_n136TABL_ETI_TAR_EST ;
		private long[] P002V2_A122TARE_ID ;
		private long[] P002V2_A71TABL_ID ;
		private long[] P002V2_A135TABL_ETI_TAR_ID ;
		private string[] P002V2_A549TABL_ETI_TAR_NOM ;
		private bool[] P002V2_n549TABL_ETI_TAR_NOM ;
		private string[] P002V2_A547TABL_ETI_TAR_COL ;
		private bool[] P002V2_n547TABL_ETI_TAR_COL ;
		private GXBaseCollection<Sdtsdt_act_etiqueta> aP2_sdt_act_etiqueta ;
		private GXBaseCollection<Sdtsdt_act_etiqueta> AV15sdt_act_etiqueta ;
		private Sdtsdt_act_etiqueta AV16sdt_act_etiqueta_Item ;
	}

	/// <summary>
	/// Holds the single cursor definition used by S111 and maps result columns into the procedure's
	/// buffers.
	/// </summary>
	public class prc_act_cargar_tarea_etiquetas__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0])
			};
		}

		/// <summary>
		/// Static and built lazily on the first getCursors call, then shared by every instance.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			 {
				 // Only rows whose state equals 'ACTIVO ' are returned. Since every returned row
				 // has that state, the ORDER BY leaves them sorted by name. Both parameters are
				 // Decimal(15,0) and take the long ids in the order of the execute array.
				 def = new CursorDef[] {
					 new CursorDef("P002V2", "SELECT TABL_ETI_TAR_EST, TARE_ID, TABL_ID, TABL_ETI_TAR_ID, TABL_ETI_TAR_NOM, TABL_ETI_TAR_COL FROM tarea_tabla_etiqueta WHERE (TABL_ID = :AV10TABL_ID) AND (TARE_ID = :AV9TARE_ID) AND (TABL_ETI_TAR_EST = 'ACTIVO ') ORDER BY TABL_ETI_TAR_EST DESC, TABL_ETI_TAR_NOM ",false, GxErrorMask.GX_NOMASK, false, this,new CursorParameterTypes[] {
					new CursorParameterType(0, SqlDbType.Decimal, 15, 0, 0, true),
					new CursorParameterType(1, SqlDbType.Decimal, 15, 0, 0, true)} )
				 };
			 }
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
					// Column numbers are 1-based, in SELECT order. Each wasNull is read right
					// after its column, and the strings are fetched with lengths 10, 50 and 10.
					case 0 :
						((string[]) buf[0])[0] = rslt.getString(1, 10);
						((bool[]) buf[1])[0] = rslt.wasNull(1);
						((long[]) buf[2])[0] = rslt.getLong(2);
						((long[]) buf[3])[0] = rslt.getLong(3);
						((long[]) buf[4])[0] = rslt.getLong(4);
						((string[]) buf[5])[0] = rslt.getString(5, 50);
						((bool[]) buf[6])[0] = rslt.wasNull(5);
						((string[]) buf[7])[0] = rslt.getString(6, 10);
						((bool[]) buf[8])[0] = rslt.wasNull(6);
						return;
			}
		}

	}

}
