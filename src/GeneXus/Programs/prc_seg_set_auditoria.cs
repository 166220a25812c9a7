/*
 * Stores one audit record from twelve values. It runs cursor 0 of pr_default with those values as
 * parameters, marks AUDITORIA as updated in the Default store's smart cache, and commits in
 * cleanup. execute returns CodError, which stays 0 because no statement in this class changes it
 * after the reset. executeUdp returns that code directly. executeSubmit copies the twelve values
 * into a new instance and queues its executePrivate on the thread pool.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Web.Security;
using GeneXus.Programs;
namespace GeneXus.Programs {
	public class prc_seg_set_auditoria : GXProcedure
	{
		public prc_seg_set_auditoria( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			// Only the Default store is looked up, and it is needed for the smart-cache update
			// after the write.
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		public prc_seg_set_auditoria( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		public void execute( string aP0_USUA_SESI ,
							 string aP1_SESI_ID ,
							 long aP2_AudIDU ,
							 string aP3_AudUsu ,
							 DateTime aP4_AudFch ,
							 DateTime aP5_AudHor ,
							 string aP6_AudPgm ,
							 string aP7_AudIP ,
							 string aP8_AudPar ,
							 string aP9_AudDes ,
							 string aP10_AudEmp ,
							 string aP11_AudSisCod ,
							 out int aP12_CodError )
		{
			this.AV27USUA_SESI = aP0_USUA_SESI;
			this.AV26SESI_ID = aP1_SESI_ID;
			this.AV12AudIDU = aP2_AudIDU;
			this.AV17AudUsu = aP3_AudUsu;
			this.AV10AudFch = aP4_AudFch;
			this.AV11AudHor = aP5_AudHor;
			this.AV15AudPgm = aP6_AudPgm;
			this.AV13AudIP = aP7_AudIP;
			this.AV14AudPar = aP8_AudPar;
			this.AV8AudDes = aP9_AudDes;
			this.AV9AudEmp = aP10_AudEmp;
			this.AV16AudSisCod = aP11_AudSisCod;
			// CodError is reset on every call, so a reused instance does not report an earlier
			// value.
			this.AV18CodError = 0 ;
			initialize();
			executePrivate();
			aP12_CodError=this.AV18CodError;
		}

		public int executeUdp( string aP0_USUA_SESI ,
							   string aP1_SESI_ID ,
							   long aP2_AudIDU ,
							   string aP3_AudUsu ,
							   DateTime aP4_AudFch ,
							   DateTime aP5_AudHor ,
							   string aP6_AudPgm ,
							   string aP7_AudIP ,
							   string aP8_AudPar ,
							   string aP9_AudDes ,
							   string aP10_AudEmp ,
							   string aP11_AudSisCod )
		{
			execute(aP0_USUA_SESI, aP1_SESI_ID, aP2_AudIDU, aP3_AudUsu, aP4_AudFch, aP5_AudHor, aP6_AudPgm, aP7_AudIP, aP8_AudPar, aP9_AudDes, aP10_AudEmp, aP11_AudSisCod, out aP12_CodError);
			return AV18CodError ;
		}

		public void executeSubmit( string aP0_USUA_SESI ,
								   string aP1_SESI_ID ,
								   long aP2_AudIDU ,
								   string aP3_AudUsu ,
								   DateTime aP4_AudFch ,
								   DateTime aP5_AudHor ,
								   string aP6_AudPgm ,
								   string aP7_AudIP ,
								   string aP8_AudPar ,
								   string aP9_AudDes ,
								   string aP10_AudEmp ,
								   string aP11_AudSisCod ,
								   out int aP12_CodError )
		{
			prc_seg_set_auditoria objprc_seg_set_auditoria;
			objprc_seg_set_auditoria = new prc_seg_set_auditoria();
			objprc_seg_set_auditoria.AV27USUA_SESI = aP0_USUA_SESI;
			objprc_seg_set_auditoria.AV26SESI_ID = aP1_SESI_ID;
			objprc_seg_set_auditoria.AV12AudIDU = aP2_AudIDU;
			objprc_seg_set_auditoria.AV17AudUsu = aP3_AudUsu;
			objprc_seg_set_auditoria.AV10AudFch = aP4_AudFch;
			objprc_seg_set_auditoria.AV11AudHor = aP5_AudHor;
			objprc_seg_set_auditoria.AV15AudPgm = aP6_AudPgm;
			objprc_seg_set_auditoria.AV13AudIP = aP7_AudIP;
			objprc_seg_set_auditoria.AV14AudPar = aP8_AudPar;
			objprc_seg_set_auditoria.AV8AudDes = aP9_AudDes;
			objprc_seg_set_auditoria.AV9AudEmp = aP10_AudEmp;
			objprc_seg_set_auditoria.AV16AudSisCod = aP11_AudSisCod;
			objprc_seg_set_auditoria.AV18CodError = 0 ;
			objprc_seg_set_auditoria.context.SetSubmitInitialConfig(context);
			objprc_seg_set_auditoria.initialize();
			// Returns before the queued instance runs. The out value comes from this instance's
			// field, not from the queued one.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objprc_seg_set_auditoria);
			aP12_CodError=this.AV18CodError;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((prc_seg_set_auditoria)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("Design", e);
				throw;
			}
		}

		void executePrivate( )
		{
			/* Using cursor P00022 */
			pr_default.execute(0, new Object[] {AV27USUA_SESI, AV26SESI_ID, AV12AudIDU, AV17AudUsu, AV10AudFch, AV11AudHor, AV15AudPgm, AV13AudIP, AV14AudPar, AV8AudDes, AV9AudEmp, AV16AudSisCod});
			pr_default.close(0);
			// The table is marked as updated only after the cursor has run and closed, so
			// smart-cache readers of AUDITORIA don't keep serving results from before this write.
			dsDefault.SmartCacheProvider.SetUpdated("AUDITORIA") ;
			cleanup();
		}

		public override void cleanup( )
		{
			// The commit happens here, before any connection is closed. If executePrivate throws
			// earlier, cleanup is not reached and nothing is committed by this procedure.
			context.CommitDataStores("prc_seg_set_auditoria",pr_default);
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
			// One empty parameter buffer is supplied for the single cursor that executePrivate
			// uses.
			pr_default = new DataStoreProvider(context, new prc_seg_set_auditoria__default(),
				new Object[][] {
					new Object[] {
					}
				}
			);
			context.Gx_err = 0;
		}

		private int AV18CodError ;
		private int aP12_CodError ;
		private long AV12AudIDU ;
		private DateTime AV11AudHor ;
		private DateTime AV10AudFch ;
		private string AV27USUA_SESI ;
		private string AV26SESI_ID ;
		private string AV17AudUsu ;
		private string AV15AudPgm ;
		private string AV13AudIP ;
		private string AV14AudPar ;
		private string AV8AudDes ;
		private string AV9AudEmp ;
		private string AV16AudSisCod ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
	}

}
