/*
 * Calls the stored procedure usp_retornar_colaboradores_JSON with a user code and reads a JSON
 * array of codes back through its second in/out parameter. It parses that array into a string
 * collection and also stores the collection as JSON in the web session. execute, executeUdp and
 * executeSubmit each set the input and run initialize, which builds the data store provider and
 * session handle, and then run executePrivate, which makes the call and ends with cleanup. The
 * helper class prc_act_lista_mis_colaboradores__default describes the call and moves values
 * between its parameters and the two one-slot arrays shared with the provider.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Data;
using System.Threading;
namespace GeneXus.Programs {
	public class prc_act_lista_mis_colaboradores : GXProcedure {
		/// <summary>
		/// Standalone constructor: it builds its own context and data stores and marks the instance
		/// as main, so cleanup will close the connections it opened.
		/// </summary>
		public prc_act_lista_mis_colaboradores( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		/// <summary>
		/// Constructor for calls from other procedures: it shares the caller's context, and IsMain
		/// false leaves the connections open for the caller to close.
		/// </summary>
		public prc_act_lista_mis_colaboradores( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		public void execute( string aP0_OrgJUseCod ,
									out GxSimpleCollection<string> aP1_OrgCUseCod )
		{
			this.AV8OrgJUseCod = aP0_OrgJUseCod;
			this.AV9OrgCUseCod = new GxSimpleCollection<string>() ;
			// initialize must run after the inputs are set and before executePrivate, because it
			// creates the provider and session that executePrivate uses.
			initialize();
			executePrivate();
			aP1_OrgCUseCod=this.AV9OrgCUseCod;
		}

		public GxSimpleCollection<string> executeUdp( string aP0_OrgJUseCod )
		{
			execute(aP0_OrgJUseCod, out aP1_OrgCUseCod);
			return AV9OrgCUseCod ;
		}

		public void executeSubmit( string aP0_OrgJUseCod ,
									out GxSimpleCollection<string> aP1_OrgCUseCod )
		{
			prc_act_lista_mis_colaboradores objprc_act_lista_mis_colaboradores;
			objprc_act_lista_mis_colaboradores = new prc_act_lista_mis_colaboradores();
			objprc_act_lista_mis_colaboradores.AV8OrgJUseCod = aP0_OrgJUseCod;
			objprc_act_lista_mis_colaboradores.AV9OrgCUseCod = new GxSimpleCollection<string>() ;
			objprc_act_lista_mis_colaboradores.context.SetSubmitInitialConfig(context);
			objprc_act_lista_mis_colaboradores.initialize();
			// The new instance has its own context and is already initialized; the pool runs its
			// executePrivate through executePrivateCatch, and this method returns without waiting.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objprc_act_lista_mis_colaboradores);
			aP1_OrgCUseCod=this.AV9OrgCUseCod;
		}

		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((prc_act_lista_mis_colaboradores)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// A failure is written to the event log and then rethrown on the worker thread.
				GXUtil.SaveToEventLog("Design", e);
				throw e;
			}
		}

		void executePrivate( )
		{
			/* Using cursor P003I2 */
			pr_default.execute(0, new Object[] {AV8OrgJUseCod, AV16Json});
			// The call sends both values in, and the results land in the one-slot arrays bound in
			// initialize, from which slot 0 is copied back.
			AV8OrgJUseCod = P003I2_AV8OrgJUseCod[0];
			AV16Json = P003I2_AV16Json[0];
			AV8OrgJUseCod = P003I2_AV8OrgJUseCod[0];
			AV16Json = P003I2_AV16Json[0];
			pr_default.close(0);
			// Every backslash is removed before parsing, so text such as [\"a\",\"b\"] becomes
			// ["a","b"], which FromJSonString reads as a two-item collection.
			AV16Json = StringUtil.StringReplace( AV16Json, "\\", "");
			AV9OrgCUseCod.FromJSonString(AV16Json, null);
			// The same list is kept in the session under SES_colab_OrgCUseCod as well as returned,
			// for later reads in the same session.
			AV13WebSession.Set("SES_colab_OrgCUseCod", AV9OrgCUseCod.ToJSonString(false));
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
			AV16Json = "";
			P003I2_AV8OrgJUseCod = new string[] {""} ;
			P003I2_AV16Json = new string[] {""} ;
			AV13WebSession = context.GetSession();
			// The inner array lists the result buffers in the order getResults fills them: buf[0]
			// takes the user code and buf[1] the JSON.
			pr_default = new DataStoreProvider(context, new prc_act_lista_mis_colaboradores__default(),
				new Object[][] {
					new Object[] {
					P003I2_AV8OrgJUseCod, P003I2_AV16Json
					}
				}
			);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private string AV16Json ;
		private string AV8OrgJUseCod ;
		private IGxDataStore dsAFPrivado ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private string[] P003I2_AV8OrgJUseCod ;
		private string[] P003I2_AV16Json ;
		private GxSimpleCollection<string> aP1_OrgCUseCod ;
		private IGxSession AV13WebSession ;
		private GxSimpleCollection<string> AV9OrgCUseCod ;
	}

	public class prc_act_lista_mis_colaboradores__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new CallCursor(def[0])
			};
		}

		/// <summary>
		/// Static, so the definition is built once on first use and shared by all instances.
		/// </summary>
		private static CursorDef[] def;

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP003I2;
				prmP003I2 = new Object[] {
				new Object[] {"@USUARIO",SqlDbType.NVarChar,20,0} ,
				new Object[] {"@Json",SqlDbType.NVarChar,2097152,0}
				};
				// The single definition is a stored-procedure call with the user code (up to 20
				// characters) and the JSON (up to 2097152 characters) as its parameters.
				def= new CursorDef[] {
					new CursorDef("P003I2", "usp_retornar_colaboradores_JSON", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP003I2,0)
				};
			}
		}

		public void getResults( int cursor ,
			IFieldGetter rslt ,
			Object[] buf )
		{
			switch ( cursor )
			{
					// Parameter 1 is read as varchar and parameter 2 as long varchar into the
					// provider's buffers.
					case 0 :
						((string[]) buf[0])[0] = rslt.getVarchar(1);
						((string[]) buf[1])[0] = rslt.getLongVarchar(2);
						break;
			}
		}

		public void setParameters( int cursor ,
			IFieldSetter stmt ,
			Object[] parms )
		{
			switch ( cursor )
			{
					case 0 :
						// Both parameters are registered as in/out before values are bound, which
						// is how the procedure's output values become readable in getResults.
						stmt.RegisterInOutParameter(1, SqlDbType.VarChar);
						stmt.RegisterInOutParameter(2, SqlDbType.VarChar);
						stmt.SetParameter(1, (string)parms[0]);
						stmt.SetParameter(2, (string)parms[1]);
						break;
			}
		}
	}
}
