/*
 * Returns an HTML script fragment that adds input formatting to the page element whose id is
 * passed in. execute stores the id and runs executePrivate, which builds the script by string
 * concatenation, then hands the script back through the out parameter. No data store cursor is
 * used.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
	public class aprc_get_formt_fecha : GXProcedure
	{
		public aprc_get_formt_fecha( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
		}

		public aprc_get_formt_fecha( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( string aP0_GxAtributoName ,
							 out string aP1_GxScript )
		{
			this.GxAtributoName = aP0_GxAtributoName;
			this.GxScript = "" ;
			initialize();
			executePrivate();
			aP1_GxScript=this.GxScript;
		}

		void executePrivate( )
		{
			/* The input takes digits alone and shows them as dd/mm/yyyy. */
			GxScript = "<script>(function(){var e=document.getElementById('" + StringUtil.StringReplace( GxAtributoName, "'", "\\'") + "');if(!e){return;}";
			GxScript = GxScript + "e.setAttribute('maxlength','10');e.setAttribute('placeholder','dd/mm/aaaa');";
			GxScript = GxScript + "e.addEventListener('input',function(){var d=e.value.replace(/\\D/g,'').substring(0,8);";
			// Only the first eight digits are kept, and slashes are inserted by length: 123
			// becomes 12/3, and 12345678 becomes 12/34/5678.
			GxScript = GxScript + "if(d.length>4){d=d.substring(0,2)+'/'+d.substring(2,4)+'/'+d.substring(4);}else if(d.length>2){d=d.substring(0,2)+'/'+d.substring(2);}";
			GxScript = GxScript + "e.value=d;});})();</script>";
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

		private string GxAtributoName ;
		private string GxScript ;
	}

}
