/*
 * Tries to sign the user in from saved cookie credentials. prc_get_cookis_login reads a username,
 * a password and a keep-session flag, and these are passed by reference to prc_act_login. The
 * error code and message that prc_act_login returns are what execute gives back, and a code of 0
 * is read as success by the task-user loader. executeSubmit runs the same work on a pool thread.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class prc_act_logueo_desde_cookis : GXProcedure
   {
      /// <summary>
      /// Standalone entry: owns a new context, so cleanup also closes its connections.
      /// </summary>
      public prc_act_logueo_desde_cookis( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("TemaAdminLTE");
      }

      /// <summary>
      /// Nested entry: shares the caller's context and session, which prc_act_login works in as
      /// well.
      /// </summary>
      public prc_act_logueo_desde_cookis( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( out int aP0_CodError ,
                           out string aP1_msgerror )
      {
         this.AV8CodError = 0 ;
         this.AV9msgerror = "" ;
         initialize();
         executePrivate();
         aP0_CodError=this.AV8CodError;
         aP1_msgerror=this.AV9msgerror;
      }

      /// <summary>
      /// Returns the message, and the code comes back through the out parameter.
      /// </summary>
      public string executeUdp( out int aP0_CodError )
      {
         execute(out aP0_CodError, out aP1_msgerror);
         return AV9msgerror ;
      }

      public void executeSubmit( out int aP0_CodError ,
                                 out string aP1_msgerror )
      {
         prc_act_logueo_desde_cookis objprc_act_logueo_desde_cookis;
         objprc_act_logueo_desde_cookis = new prc_act_logueo_desde_cookis();
         objprc_act_logueo_desde_cookis.AV8CodError = 0 ;
         objprc_act_logueo_desde_cookis.AV9msgerror = "" ;
         objprc_act_logueo_desde_cookis.context.SetSubmitInitialConfig(context);
         objprc_act_logueo_desde_cookis.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objprc_act_logueo_desde_cookis);
         aP0_CodError=this.AV8CodError;
         aP1_msgerror=this.AV9msgerror;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((prc_act_logueo_desde_cookis)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Design", e);
            throw;
         }
      }

      void executePrivate( )
      {
         /* GeneXus formulas. */
         new prc_get_cookis_login(context ).execute( out  AV12USUA_USUARIO, out  AV11USUA_Clave, out  AV10NoCerrarSesion, out  AV8CodError );
         // The credentials and the flag go by ref, so prc_act_login can change them, but they are
         // not used after this call.
         new prc_act_login(context ).execute( ref  AV12USUA_USUARIO, ref  AV11USUA_Clave, ref  AV10NoCerrarSesion, out  AV8CodError, out  AV9msgerror) ;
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

      /// <summary>
      /// The credentials start out empty and the shared error code is reset before the two calls
      /// run.
      /// </summary>
      public override void initialize( )
      {
         AV12USUA_USUARIO = "" ;
         AV11USUA_Clave = "" ;
         context.Gx_err = 0;
      }

      private short AV10NoCerrarSesion ;
      private int AV8CodError ;
      private int aP0_CodError ;
      private string AV9msgerror ;
      private string aP1_msgerror ;
      private string AV12USUA_USUARIO ;
      private string AV11USUA_Clave ;
   }

}
