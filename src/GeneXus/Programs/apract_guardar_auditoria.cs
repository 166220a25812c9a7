/*
 * Writes one row to the auditoria_actividad table from five caller-given strings plus the server's
 * current time. execute copies the arguments into fields, and then calls initialize to build the
 * data store provider over apract_guardar_auditoria__default. executePrivate then runs the insert
 * cursor, marks the table as updated in the smart cache and calls cleanup. cleanup commits, and it
 * closes the connections only when this procedure created its own context.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
	public class apract_guardar_auditoria : GXProcedure
	{
		public apract_guardar_auditoria( )
		{
			// When the procedure runs on its own, it makes its own context and loads the data
			// stores, so it also owns the connections and closes them in cleanup.
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
		}

		public apract_guardar_auditoria( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		public void execute( string aP0_AActUsu ,
							 string aP1_AActUsuNom ,
							 string aP2_AActPgmNom ,
							 string aP3_AActPgmDes ,
							 string aP4_AActDes )
		{
			this.AV2AActUsu = aP0_AActUsu;
			this.AV3AActUsuNom = aP1_AActUsuNom;
			this.AV4AActPgmNom = aP2_AActPgmNom;
			this.AV5AActPgmDes = aP3_AActPgmDes;
			this.AV6AActDes = aP4_AActDes;
			initialize();
			executePrivate();
		}

		void executePrivate( )
		{
			// The timestamp comes from the server through the data store provider, not from the
			// caller, and becomes the sixth insert parameter.
			A10AActFch = DateTimeUtil.ServerNow( context, pr_default);
			/* Using cursor P00052 */
			pr_default.execute(0, new Object[] {AV2AActUsu, AV3AActUsuNom, AV4AActPgmNom, AV5AActPgmDes, AV6AActDes, A10AActFch});
			pr_default.close(0);
			dsDefault.SmartCacheProvider.SetUpdated("AUDITORIA_ACTIVIDAD") ;
			cleanup();
		}

		public override void cleanup( )
		{
			context.CommitDataStores("apract_guardar_auditoria",pr_default);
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
			A10AActFch = (DateTime)(DateTime.MinValue);
			pr_default = new DataStoreProvider(context, new apract_guardar_auditoria__default(),
				new Object[][] {
					new Object[] {
					}
				}
			);
			context.Gx_err = 0;
		}

		private string AV2AActUsu ;
		private string AV3AActUsuNom ;
		private string AV4AActPgmNom ;
		private string AV5AActPgmDes ;
		private string AV6AActDes ;
		private DateTime A10AActFch ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
	}

}
