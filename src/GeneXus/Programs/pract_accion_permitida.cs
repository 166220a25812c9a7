/*
 * Checks whether a program code is among the permitted resources that the current web session
 * stores as JSON under the key SES_PROGRAMAS_PERM. execute stores the code and resets the result.
 * It then runs initialize, which creates an empty collection and gets the session. Last,
 * executePrivate parses the JSON into that collection and scans it for a trimmed match. executeUdp
 * wraps execute and returns the boolean directly, while executeSubmit runs the same work on a
 * thread pool copy that has its own context.
 */
using System;
using GeneXus.Application;
using GeneXus.Http;
using System.Data.SqlTypes;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Programs;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   public class pract_accion_permitida : GXProcedure
   {
      /// <summary>
      /// Standalone constructor: it builds and owns its context, and IsMain tells cleanup to close
      /// the connections that context opened.
      /// </summary>
      public pract_accion_permitida( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("TemaAdminLTE");
      }

      /// <summary>
      /// Shares the caller's context, and IsMain false keeps cleanup from closing the caller's
      /// connections.
      /// </summary>
      public pract_accion_permitida( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( string aP0_PgmCod ,
                           out bool aP1_BOOLEAN )
      {
         this.AV8PgmCod = aP0_PgmCod;
         this.AV12BOOLEAN = false ;
         initialize();
         executePrivate();
         aP1_BOOLEAN=this.AV12BOOLEAN;
      }

      public bool executeUdp( string aP0_PgmCod )
      {
         execute(aP0_PgmCod, out aP1_BOOLEAN);
         return AV12BOOLEAN ;
      }

      public void executeSubmit( string aP0_PgmCod ,
                                 out bool aP1_BOOLEAN )
      {
         pract_accion_permitida objpract_accion_permitida;
         objpract_accion_permitida = new pract_accion_permitida();
         objpract_accion_permitida.AV8PgmCod = aP0_PgmCod;
         objpract_accion_permitida.AV12BOOLEAN = false ;
         objpract_accion_permitida.context.SetSubmitInitialConfig(context);
         objpract_accion_permitida.initialize();
         // The copy is initialized before it is queued, so executePrivateCatch only has to run
         // executePrivate; any exception is written to the event log and rethrown on the worker
         // thread.
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objpract_accion_permitida);
         aP1_BOOLEAN=this.AV12BOOLEAN;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((pract_accion_permitida)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Design", e);
            throw;
         }
      }

      void executePrivate( )
      {
         AV12BOOLEAN = false;
         AV9WS_OBTENER_USUARIOSDT_Programa.FromJSonString(AV10WEBSESSION.Get("SES_PROGRAMAS_PERM"), null);
         AV16GXV1 = 1;
         // Collection items are indexed from 1, so the counter runs from 1 to Count inclusive.
         while ( AV16GXV1 <= AV9WS_OBTENER_USUARIOSDT_Programa.Count )
         {
            AV11Programas_ITEM = ((SdtSDT_SEG_RECURSOS)AV9WS_OBTENER_USUARIOSDT_Programa.Item(AV16GXV1));
            // Both sides are trimmed, so an id of " PRG01 " matches the code "PRG01". The first
            // match sets the result and ends the scan; with no match, or an empty collection, the
            // result stays false.
            if ( StringUtil.StrCmp(StringUtil.Trim( AV11Programas_ITEM.gxTpr_Recu_id), StringUtil.Trim( AV8PgmCod)) == 0 )
            {
               AV12BOOLEAN = true;
               if (true) break;
            }
            AV16GXV1 = (int)(AV16GXV1+1);
         }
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
         AV9WS_OBTENER_USUARIOSDT_Programa = new GXBaseCollection<SdtSDT_SEG_RECURSOS>( context, "SDT_SEG_RECURSOS", "WSModuloSeguridad");
         AV10WEBSESSION = context.GetSession();
         AV11Programas_ITEM = new SdtSDT_SEG_RECURSOS(context);
         context.Gx_err = 0;
      }

      private int AV16GXV1 ;
      private bool AV12BOOLEAN ;
      private String AV8PgmCod ;
      private IGxSession AV10WEBSESSION ;
      private bool aP1_BOOLEAN ;
      private GXBaseCollection<SdtSDT_SEG_RECURSOS> AV9WS_OBTENER_USUARIOSDT_Programa ;
      private SdtSDT_SEG_RECURSOS AV11Programas_ITEM ;
   }

}
