/*
 * Records one audit entry for the current request. It gathers the session keys SES_SESI_ID,
 * SES_USUA_SESI, SES_CODIGO_USUARIO, SES_USUA_USUARIO, SES_CODIGO_MODULO and SES_CAB_EMPR_ID, plus
 * today's date, the server time of day and the client address. These go, together with the
 * caller's program, parameter and description, to prc_seg_set_auditoria. That call goes through
 * executeSubmit, so the write runs on a pool thread and this procedure doesn't wait for it. The
 * helper class defines no cursors, and pr_default serves only as the source for the server clock.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Web.Security;
using GeneXus.Programs;
namespace GeneXus.Programs {
	public class prc_seg_guardar_auditoria : GXProcedure
	{
		public prc_seg_guardar_auditoria( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			dsAFPrivado = this.context.GetDataStore("AFPrivado");
			dsDefault = this.context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		public prc_seg_guardar_auditoria( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsAFPrivado = this.context.GetDataStore("AFPrivado");
			dsDefault = this.context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		public void execute( string aP0_AudPgm ,
							 string aP1_AudPar ,
							 string aP2_AudDes )
		{
			this.AV17AudPgm = aP0_AudPgm;
			this.AV16AudPar = aP1_AudPar;
			this.AV14AudDes = aP2_AudDes;
			initialize();
			executePrivate();
		}

		public void executeSubmit( string aP0_AudPgm ,
								   string aP1_AudPar ,
								   string aP2_AudDes )
		{
			prc_seg_guardar_auditoria objprc_seg_guardar_auditoria;
			objprc_seg_guardar_auditoria = new prc_seg_guardar_auditoria();
			objprc_seg_guardar_auditoria.AV17AudPgm = aP0_AudPgm;
			objprc_seg_guardar_auditoria.AV16AudPar = aP1_AudPar;
			objprc_seg_guardar_auditoria.AV14AudDes = aP2_AudDes;
			objprc_seg_guardar_auditoria.context.SetSubmitInitialConfig(context);
			objprc_seg_guardar_auditoria.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objprc_seg_guardar_auditoria);
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((prc_seg_guardar_auditoria)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("Design", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// The session is read on the calling thread, before the work is handed off. The queued
			// procedure gets plain values, not the session.
			AV11SESI_ID = AV13WEBSESSION.Get("SES_SESI_ID");
			AV12USUA_SESI = AV13WEBSESSION.Get("SES_USUA_SESI");
			// The value is parsed with "." as the decimal separator and then cast to long, so any
			// fractional part is dropped. For example, "42" becomes 42.
			AV15AudIDU = (long)(NumberUtil.Val( AV13WEBSESSION.Get("SES_CODIGO_USUARIO"), "."));
			AV18AudUsu = AV13WEBSESSION.Get("SES_USUA_USUARIO");
			AV8AudFch = Gx_date;
			// The time comes from the server through pr_default. ResetDate keeps only the time of
			// day, and the date is stored separately in AV8AudFch.
			AV9AudHor = DateTimeUtil.ResetDate(DateTimeUtil.ServerNow( context, pr_default));
			AV10AudIP = context.GetRemoteAddress( );
			AV20AudSisCod = AV13WEBSESSION.Get("SES_CODIGO_MODULO");
			AV21AudEmp = AV13WEBSESSION.Get("SES_CAB_EMPR_ID");
			// This call is not awaited. AV19CodError is filled when the call returns, before the
			// queued work has run.
			new prc_seg_set_auditoria(context ).executeSubmit(  AV12USUA_SESI,  AV11SESI_ID,  AV15AudIDU,  AV18AudUsu,  AV8AudFch,  AV9AudHor,  AV17AudPgm,  AV10AudIP,  AV16AudPar,  AV14AudDes,  AV21AudEmp,  AV20AudSisCod, out  AV19CodError) ;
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
			AV11SESI_ID = "";
			AV13WEBSESSION = context.GetSession();
			AV12USUA_SESI = "";
			AV18AudUsu = "";
			AV8AudFch = (DateTime)(DateTime.MinValue);
			Gx_date = DateTime.MinValue;
			AV9AudHor = (DateTime)(DateTime.MinValue);
			AV10AudIP = "";
			AV20AudSisCod = "";
			AV21AudEmp = "";
			// The provider is built with no cursor buffers, because the helper defines no cursors.
			pr_default = new DataStoreProvider(context, new prc_seg_guardar_auditoria__default(),
				new Object[][] {
				}
			);
			/* GeneXus formulas. */
			Gx_date = DateTimeUtil.Today( context);
			Gx_date = DateTimeUtil.Today( context);
			context.Gx_err = 0;
		}

		private int AV19CodError ;
		private long AV15AudIDU ;
		private DateTime AV9AudHor ;
		private DateTime AV8AudFch ;
		private DateTime Gx_date ;
		private string AV17AudPgm ;
		private string AV16AudPar ;
		private string AV14AudDes ;
		private string AV11SESI_ID ;
		private string AV12USUA_SESI ;
		private string AV18AudUsu ;
		private string AV10AudIP ;
		private string AV20AudSisCod ;
		private string AV21AudEmp ;
		private IDataStoreProvider pr_default ;
		private IGxSession AV13WEBSESSION ;
		private IGxDataStore dsAFPrivado ;
		private IGxDataStore dsDefault ;
	}

	/// <summary>
	/// An empty data-store helper. getCursors returns an empty array, def is created once as an
	/// empty static array, and getResults and setParameters do nothing.
	/// </summary>
	public class prc_seg_guardar_auditoria__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 def = new CursorDef[] {
				 };
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
		}

		public void setParameters( int cursor ,
								   IFieldSetter stmt ,
								   Object[] parms )
		{
		}

	}

}
