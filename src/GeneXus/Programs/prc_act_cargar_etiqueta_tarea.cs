/*
 * Runs one database cursor with the given id as its only parameter and turns each returned row
 * into an item with id, label id, name, color and a ready-made HTML badge, collected into the
 * result list. A caller uses either execute (or executeUdp) on the current thread, or
 * executeSubmit, which prepares a separate instance and runs the query on a thread pool thread.
 * Every path calls initialize before executePrivate, because initialize builds the row buffers and
 * the data provider that the query loop reads. executePrivate ends by calling cleanup.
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
	public class prc_act_cargar_etiqueta_tarea : GXProcedure
	{
		/// <summary>
		/// Stand-alone form: it creates its own context, loads the data stores and marks the
		/// instance as main, so cleanup closes the connections this instance opened.
		/// </summary>
		public prc_act_cargar_etiqueta_tarea( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		/// <summary>
		/// Nested form: it shares the caller's context, so IsMain is false and cleanup leaves the
		/// caller's connections open.
		/// </summary>
		public prc_act_cargar_etiqueta_tarea( IGxContext context )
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
		/// The id and a fresh empty collection are set before initialize, so each call starts from
		/// an empty result; the out parameter receives the collection only after the loop has
		/// filled it.
		/// </summary>
		public void execute( long aP0_TABL_ID ,
							 out GXBaseCollection<Sdtsdt_act_etiqueta> aP1_sdt_act_etiqueta )
		{
			this.AV11TABL_ID = aP0_TABL_ID;
			this.AV8sdt_act_etiqueta = new GXBaseCollection<Sdtsdt_act_etiqueta>( context, "sdt_act_etiqueta", "Intranetu8") ;
			initialize();
			executePrivate();
			aP1_sdt_act_etiqueta=this.AV8sdt_act_etiqueta;
		}

		/// <summary>
		/// Runs execute and returns the same collection it filled, for callers that want a return
		/// value instead of an out parameter.
		/// </summary>
		public GXBaseCollection<Sdtsdt_act_etiqueta> executeUdp( long aP0_TABL_ID )
		{
			execute(aP0_TABL_ID, out aP1_sdt_act_etiqueta);
			return AV8sdt_act_etiqueta ;
		}

		/// <summary>
		/// Builds a separate instance with its own new context, copies the id and the caller's
		/// initial configuration into it, initializes it and queues its executePrivate on the
		/// thread pool; this method returns without waiting for that query.
		/// </summary>
		public void executeSubmit( long aP0_TABL_ID ,
								   out GXBaseCollection<Sdtsdt_act_etiqueta> aP1_sdt_act_etiqueta )
		{
			prc_act_cargar_etiqueta_tarea objprc_act_cargar_etiqueta_tarea;
			objprc_act_cargar_etiqueta_tarea = new prc_act_cargar_etiqueta_tarea();
			objprc_act_cargar_etiqueta_tarea.AV11TABL_ID = aP0_TABL_ID;
			objprc_act_cargar_etiqueta_tarea.AV8sdt_act_etiqueta = new GXBaseCollection<Sdtsdt_act_etiqueta>( context, "sdt_act_etiqueta", "Intranetu8") ;
			objprc_act_cargar_etiqueta_tarea.context.SetSubmitInitialConfig(context);
			objprc_act_cargar_etiqueta_tarea.initialize();
			ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback( executePrivateCatch )), objprc_act_cargar_etiqueta_tarea);
			aP1_sdt_act_etiqueta=this.AV8sdt_act_etiqueta;
		}

		/// <summary>
		/// Thread pool entry point: any exception from the background run is written to the event
		/// log under "Design" and then rethrown.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((prc_act_cargar_etiqueta_tarea)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("Design", e);
				throw;
			}
		}

		void executePrivate( )
		{
			/* Using cursor P002O2 */
			pr_default.execute(0, new Object[] {AV11TABL_ID});
			// The loop ends when the cursor status reaches 101; on each pass the current row is
			// read from the one-element buffers at index 0, which readNext refills for the next
			// row.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A80TABL_ETIQUETA_EST = P002O2_A80TABL_ETIQUETA_EST[0];
				n80TABL_ETIQUETA_EST = P002O2_n80TABL_ETIQUETA_EST[0];
				A71TABL_ID = P002O2_A71TABL_ID[0];
				A78TABL_ETIQUETA_ID = P002O2_A78TABL_ETIQUETA_ID[0];
				A79TABL_ETIQUETA_NOM = P002O2_A79TABL_ETIQUETA_NOM[0];
				n79TABL_ETIQUETA_NOM = P002O2_n79TABL_ETIQUETA_NOM[0];
				A551TABL_ETIQUETA_COL = P002O2_A551TABL_ETIQUETA_COL[0];
				n551TABL_ETIQUETA_COL = P002O2_n551TABL_ETIQUETA_COL[0];
				// A new item is created for each row and filled from that row's id, label id, name
				// and color.
				AV9sdt_act_etiqueta_Item = new Sdtsdt_act_etiqueta(context);
				AV9sdt_act_etiqueta_Item.gxTpr_Tabl_id = A71TABL_ID;
				AV9sdt_act_etiqueta_Item.gxTpr_Tabl_etiqueta_id = A78TABL_ETIQUETA_ID;
				AV9sdt_act_etiqueta_Item.gxTpr_Tabl_etiqueta_nom = A79TABL_ETIQUETA_NOM;
				AV9sdt_act_etiqueta_Item.gxTpr_Tabl_etiqueta_col = A551TABL_ETIQUETA_COL;
				// Both color and name are HTML-encoded before they go into the markup, and '#' is
				// put in front of the color; for example, color "FF0000" with name "A&B" gives a
				// css_act_etiqueta div with background-color #FF0000 whose text is A&amp;B.
				AV9sdt_act_etiqueta_Item.gxTpr_Tabl_etiqueta_html = "<div class=\"css_act_etiqueta\" style=\"background-color: #" + WebUtility.HtmlEncode( A551TABL_ETIQUETA_COL) + ";\">" + WebUtility.HtmlEncode( A79TABL_ETIQUETA_NOM) + "</div>";
				AV8sdt_act_etiqueta.Add(AV9sdt_act_etiqueta_Item, 0);
				pr_default.readNext(0);
			}
			// The cursor is closed before cleanup runs.
			pr_default.close(0);
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			// Only an instance that made its own context closes the connections; a nested instance
			// leaves them to its caller.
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
		/// Must run before executePrivate: it creates the one-element arrays that executePrivate
		/// reads row values from and hands them, in this order, to the provider together with the
		/// cursor definition.
		/// </summary>
		public override void initialize( )
		{
			scmdbuf = "";
			P002O2_A80TABL_ETIQUETA_EST = new string[] {""} ;
			P002O2_n80TABL_ETIQUETA_EST = new bool[] {false} ;
			P002O2_A71TABL_ID = new long[1] ;
			P002O2_A78TABL_ETIQUETA_ID = new long[1] ;
			P002O2_A79TABL_ETIQUETA_NOM = new string[] {""} ;
			P002O2_n79TABL_ETIQUETA_NOM = new bool[] {false} ;
			P002O2_A551TABL_ETIQUETA_COL = new string[] {""} ;
			P002O2_n551TABL_ETIQUETA_COL = new bool[] {false} ;
			A80TABL_ETIQUETA_EST = "";
			A79TABL_ETIQUETA_NOM = "";
			A551TABL_ETIQUETA_COL = "";
			AV9sdt_act_etiqueta_Item = new Sdtsdt_act_etiqueta(context);
			pr_default = new DataStoreProvider(context, new prc_act_cargar_etiqueta_tarea__default(),
				new Object[][] {
					new Object[] {
					P002O2_A80TABL_ETIQUETA_EST, P002O2_n80TABL_ETIQUETA_EST, P002O2_A71TABL_ID, P002O2_A78TABL_ETIQUETA_ID, P002O2_A79TABL_ETIQUETA_NOM, P002O2_n79TABL_ETIQUETA_NOM, P002O2_A551TABL_ETIQUETA_COL, P002O2_n551TABL_ETIQUETA_COL
					}
				}
			);
			context.Gx_err = 0;
		}

		private string scmdbuf ;
		private bool n80TABL_ETIQUETA_EST ;
		private bool n79TABL_ETIQUETA_NOM ;
		private bool n551TABL_ETIQUETA_COL ;
		private string A80TABL_ETIQUETA_EST ;
		private string A79TABL_ETIQUETA_NOM ;
		private string A551TABL_ETIQUETA_COL ;
		private long AV11TABL_ID ;
		private long A71TABL_ID ;
		private long A78TABL_ETIQUETA_ID ;
		private IGxDataStore dsAFPrivado ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private string[] P002O2_A80TABL_ETIQUETA_EST ;
		private bool[] P002O2_n80TABL_ETIQUETA_EST ;
		private long[] P002O2_A71TABL_ID ;
		private long[] P002O2_A78TABL_ETIQUETA_ID ;
		private string[] P002O2_A79TABL_ETIQUETA_NOM ;
		private bool[] P002O2_n79TABL_ETIQUETA_NOM ;
		private string[] P002O2_A551TABL_ETIQUETA_COL ;
		private bool[] P002O2_n551TABL_ETIQUETA_COL ;
		/// <summary>
		/// Receives the out argument when executeUdp calls execute; executeUdp then returns the
		/// collection field itself.
		/// </summary>
		private GXBaseCollection<Sdtsdt_act_etiqueta> aP1_sdt_act_etiqueta ;
		private GXBaseCollection<Sdtsdt_act_etiqueta> AV8sdt_act_etiqueta ;
		private Sdtsdt_act_etiqueta AV9sdt_act_etiqueta_Item ;
	}

}
