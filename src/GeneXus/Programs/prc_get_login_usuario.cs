/*
 * Passes three input strings (UseCod, UsuCla and IPAct) to the procedure aprc_get_login_usuario,
 * which ClassLoader loads by name, and returns that procedure's text response. execute stores the
 * inputs, runs initialize and then executePrivate. executePrivate packs the four values into args,
 * calls the loaded class's execute with the current context, and copies the response back from the
 * fourth slot. executeUdp returns the response directly, while executeSubmit queues a separate
 * instance on the thread pool.
 */
using System;
using GeneXus.Application;
using GeneXus.Http;
using System.Data.SqlTypes;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Programs;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   public class prc_get_login_usuario : GXProcedure
   {
      /// <summary>
      /// Standalone constructor: it owns its context and data stores, so IsMain makes cleanup close
      /// the connections.
      /// </summary>
      public prc_get_login_usuario( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsAFPrivado = context.GetDataStore( "AFPrivado");
         dsDefault = context.GetDataStore( "Default");
         IsMain = true;
      }

      public prc_get_login_usuario( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsAFPrivado = context.GetDataStore( "AFPrivado");
         dsDefault = context.GetDataStore( "Default");
      }

      public void release( )
      {
      }

      public void execute( string aP0_UseCod ,
                           string aP1_UsuCla ,
                           string aP2_IPAct ,
                           out string aP3_respuesta )
      {
         this.AV2UseCod = aP0_UseCod;
         this.AV3UsuCla = aP1_UsuCla;
         this.AV4IPAct = aP2_IPAct;
         this.AV5respuesta = "" ;
         initialize();
         executePrivate();
         aP3_respuesta=this.AV5respuesta;
      }

      public string executeUdp( string aP0_UseCod ,
                                string aP1_UsuCla ,
                                string aP2_IPAct )
      {
         execute(aP0_UseCod, aP1_UsuCla, aP2_IPAct, out aP3_respuesta);
         return AV5respuesta ;
      }

      public void executeSubmit( string aP0_UseCod ,
                                 string aP1_UsuCla ,
                                 string aP2_IPAct ,
                                 out string aP3_respuesta )
      {
         prc_get_login_usuario objprc_get_login_usuario;
         objprc_get_login_usuario = new prc_get_login_usuario();
         objprc_get_login_usuario.AV2UseCod = aP0_UseCod;
         objprc_get_login_usuario.AV3UsuCla = aP1_UsuCla;
         objprc_get_login_usuario.AV4IPAct = aP2_IPAct;
         objprc_get_login_usuario.AV5respuesta = "" ;
         objprc_get_login_usuario.context.SetSubmitInitialConfig(context);
         objprc_get_login_usuario.initialize();
         // The queued copy gets its own context, seeded from this one's submit settings, and is
         // initialized first; executePrivateCatch writes any exception to the event log and
         // rethrows it.
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objprc_get_login_usuario);
         aP3_respuesta=this.AV5respuesta;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((prc_get_login_usuario)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Design", e);
            throw;
         }
      }

      void executePrivate( )
      {
         // args carries values both ways: the loaded procedure's execute receives it as its
         // parameter list, and its fourth element is read afterwards as the response.
         args = new Object[] {(String)AV2UseCod,(String)AV3UsuCla,(String)AV4IPAct,(String)AV5respuesta} ;
         ClassLoader.Execute("aprc_get_login_usuario","GeneXus.Programs","aprc_get_login_usuario", new Object[] {context }, "execute", args);
         // The response is copied only when args is non-null and holds exactly four elements;
         // otherwise AV5respuesta keeps the empty string that execute set.
         if ( ( args != null ) && ( args.Length == 4 ) )
         {
            AV5respuesta = (String)(args[3]) ;
         }
         cleanup();
      }

      /// <summary>
      /// Closes connections only for a standalone instance, and does not call exitApplication.
      /// </summary>
      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         context.Gx_err = 0;
      }

      private String AV3UsuCla ;
      private String AV4IPAct ;
      private String AV5respuesta ;
      private String AV2UseCod ;
      private IGxDataStore dsAFPrivado ;
      private IGxDataStore dsDefault ;
      private object[] args ;
      private String aP3_respuesta ;
   }

}
