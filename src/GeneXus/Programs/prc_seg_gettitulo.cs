/*
 * Builds the HTML for a page content header: a section holding an h1 with the title and a small
 * description, then a breadcrumb list. The list always starts with a fixed Inicio link to
 * wbp_seg_appweb.aspx, adds up to seven optional links, and ends with the current object as the
 * active item. No data is read; execute fills the fields, executePrivate concatenates the markup
 * into AV9Html, and the result is returned through the out parameter or executeUdp.
 */
using GeneXus;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GeneXus.Programs{
	public class prc_seg_gettitulo : GXProcedure
	{
		public prc_seg_gettitulo( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		public prc_seg_gettitulo( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// Parameters come in URL and label pairs: Link1 with LinkNom1, and so on up to Link7 with
		/// LinkNom7.
		/// </summary>
		public void execute( string aP0_Titulo ,
							 string aP1_Descripcion ,
							 string aP2_LinkNom1 ,
							 string aP3_Link1 ,
							 string aP4_LinkNom2 ,
							 string aP5_Link2 ,
							 string aP6_LinkNom3 ,
							 string aP7_Link3 ,
							 string aP8_LinkNom4 ,
							 string aP9_Link4 ,
							 string aP10_LinkNom5 ,
							 string aP11_Link5 ,
							 string aP12_LinkNom6 ,
							 string aP13_Link6 ,
							 string aP14_LinkNom7 ,
							 string aP15_Link7 ,
							 string aP16_Objeto ,
							 out string aP17_Html )
		{
			this.AV25Titulo = aP0_Titulo;
			this.AV8Descripcion = aP1_Descripcion;
			this.AV17LinkNom1 = aP2_LinkNom1;
			this.AV10Link1 = aP3_Link1;
			this.AV18LinkNom2 = aP4_LinkNom2;
			this.AV11Link2 = aP5_Link2;
			this.AV19LinkNom3 = aP6_LinkNom3;
			this.AV12Link3 = aP7_Link3;
			this.AV20LinkNom4 = aP8_LinkNom4;
			this.AV13Link4 = aP9_Link4;
			this.AV21LinkNom5 = aP10_LinkNom5;
			this.AV14Link5 = aP11_Link5;
			this.AV22LinkNom6 = aP12_LinkNom6;
			this.AV15Link6 = aP13_Link6;
			this.AV23LinkNom7 = aP14_LinkNom7;
			this.AV16Link7 = aP15_Link7;
			this.AV24Objeto = aP16_Objeto;
			this.AV9Html = "" ;
			initialize();
			executePrivate();
			aP17_Html=this.AV9Html;
		}

		/// <summary>
		/// Returns the HTML string directly instead of through an out parameter.
		/// </summary>
		public string executeUdp( string aP0_Titulo ,
								  string aP1_Descripcion ,
								  string aP2_LinkNom1 ,
								  string aP3_Link1 ,
								  string aP4_LinkNom2 ,
								  string aP5_Link2 ,
								  string aP6_LinkNom3 ,
								  string aP7_Link3 ,
								  string aP8_LinkNom4 ,
								  string aP9_Link4 ,
								  string aP10_LinkNom5 ,
								  string aP11_Link5 ,
								  string aP12_LinkNom6 ,
								  string aP13_Link6 ,
								  string aP14_LinkNom7 ,
								  string aP15_Link7 ,
								  string aP16_Objeto )
		{
			execute(aP0_Titulo, aP1_Descripcion, aP2_LinkNom1, aP3_Link1, aP4_LinkNom2, aP5_Link2, aP6_LinkNom3, aP7_Link3, aP8_LinkNom4, aP9_Link4, aP10_LinkNom5, aP11_Link5, aP12_LinkNom6, aP13_Link6, aP14_LinkNom7, aP15_Link7, aP16_Objeto, out aP17_Html);
			return AV9Html ;
		}

		/// <summary>
		/// Copies every argument into a separate instance and queues its executePrivate on the
		/// thread pool, returning without waiting.
		/// </summary>
		public void executeSubmit( string aP0_Titulo ,
								   string aP1_Descripcion ,
								   string aP2_LinkNom1 ,
								   string aP3_Link1 ,
								   string aP4_LinkNom2 ,
								   string aP5_Link2 ,
								   string aP6_LinkNom3 ,
								   string aP7_Link3 ,
								   string aP8_LinkNom4 ,
								   string aP9_Link4 ,
								   string aP10_LinkNom5 ,
								   string aP11_Link5 ,
								   string aP12_LinkNom6 ,
								   string aP13_Link6 ,
								   string aP14_LinkNom7 ,
								   string aP15_Link7 ,
								   string aP16_Objeto ,
								   out string aP17_Html )
		{
			prc_seg_gettitulo objprc_seg_gettitulo;
			objprc_seg_gettitulo = new prc_seg_gettitulo();
			objprc_seg_gettitulo.AV25Titulo = aP0_Titulo;
			objprc_seg_gettitulo.AV8Descripcion = aP1_Descripcion;
			objprc_seg_gettitulo.AV17LinkNom1 = aP2_LinkNom1;
			objprc_seg_gettitulo.AV10Link1 = aP3_Link1;
			objprc_seg_gettitulo.AV18LinkNom2 = aP4_LinkNom2;
			objprc_seg_gettitulo.AV11Link2 = aP5_Link2;
			objprc_seg_gettitulo.AV19LinkNom3 = aP6_LinkNom3;
			objprc_seg_gettitulo.AV12Link3 = aP7_Link3;
			objprc_seg_gettitulo.AV20LinkNom4 = aP8_LinkNom4;
			objprc_seg_gettitulo.AV13Link4 = aP9_Link4;
			objprc_seg_gettitulo.AV21LinkNom5 = aP10_LinkNom5;
			objprc_seg_gettitulo.AV14Link5 = aP11_Link5;
			objprc_seg_gettitulo.AV22LinkNom6 = aP12_LinkNom6;
			objprc_seg_gettitulo.AV15Link6 = aP13_Link6;
			objprc_seg_gettitulo.AV23LinkNom7 = aP14_LinkNom7;
			objprc_seg_gettitulo.AV16Link7 = aP15_Link7;
			objprc_seg_gettitulo.AV24Objeto = aP16_Objeto;
			objprc_seg_gettitulo.AV9Html = "" ;
			objprc_seg_gettitulo.context.SetSubmitInitialConfig(context);
			objprc_seg_gettitulo.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objprc_seg_gettitulo);
			aP17_Html=this.AV9Html;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((prc_seg_gettitulo)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("Design", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// Cleared again here so the markup always starts from an empty string.
			AV9Html = "" ;
			AV9Html += "<section class=\"content-header\">" ;
			AV9Html += "      <h1>" ;
			AV9Html += AV25Titulo;
			// The description sits inside the h1, after the title, wrapped in a small element;
			// both are inserted exactly as passed.
			AV9Html = AV9Html + "        <small>" + AV8Descripcion + "</small>" ;
			AV9Html += "      </h1>" ;
			AV9Html += "      <ol class=\"breadcrumb\">" ;
			AV9Html += "        <li><a href=\"wbp_seg_appweb.aspx\"><i class=\"fa fa-dashboard\"></i> Inicio</a></li>" ;
			// Each link is emitted only when its URL is not empty or blank after RTrim; the label
			// is not checked. Links keep their position, so Link1 "" and Link2 "b.aspx" with label
			// "B" give just <li><a href="b.aspx">B</a></li> after Inicio.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV10Link1)) )
			{
				AV9Html = AV9Html + "        <li><a href=\"" + AV10Link1 + "\">" + AV17LinkNom1 + "</a></li>" ;
			}
			// A blank URL skips this item even when its label is set, and an empty label with a
			// URL still yields an empty anchor.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV11Link2)) )
			{
				AV9Html = AV9Html + "        <li><a href=\"" + AV11Link2 + "\">" + AV18LinkNom2 + "</a></li>" ;
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV12Link3)) )
			{
				AV9Html = AV9Html + "        <li><a href=\"" + AV12Link3 + "\">" + AV19LinkNom3 + "</a></li>" ;
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV13Link4)) )
			{
				AV9Html = AV9Html + "        <li><a href=\"" + AV13Link4 + "\">" + AV20LinkNom4 + "</a></li>" ;
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14Link5)) )
			{
				AV9Html = AV9Html + "        <li><a href=\"" + AV14Link5 + "\">" + AV21LinkNom5 + "</a></li>" ;
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV15Link6)) )
			{
				AV9Html = AV9Html + "        <li><a href=\"" + AV15Link6 + "\">" + AV22LinkNom6 + "</a></li>" ;
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV16Link7)) )
			{
				AV9Html = AV9Html + "        <li><a href=\"" + AV16Link7 + "\">" + AV23LinkNom7 + "</a></li>" ;
			}
			// The active item is always added, even when AV24Objeto is empty, so the list has at
			// least two items.
			AV9Html = AV9Html + "        <li class=\"active\">" + AV24Objeto + "</li>" ;
			AV9Html += "      </ol>" ;
			AV9Html += "</section>" ;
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
			context.Gx_err = 0;
		}

		private string AV17LinkNom1 ;
		private string AV18LinkNom2 ;
		private string AV19LinkNom3 ;
		private string AV20LinkNom4 ;
		private string AV21LinkNom5 ;
		private string AV22LinkNom6 ;
		private string AV23LinkNom7 ;
		private string AV9Html ;
		private string AV25Titulo ;
		private string AV8Descripcion ;
		private string AV10Link1 ;
		private string AV11Link2 ;
		private string AV12Link3 ;
		private string AV13Link4 ;
		private string AV14Link5 ;
		private string AV15Link6 ;
		private string AV16Link7 ;
		private string AV24Objeto ;
		private string aP17_Html ;
	}

}
