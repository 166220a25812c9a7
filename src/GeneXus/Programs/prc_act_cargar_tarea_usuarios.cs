/*
 * Builds the list of users attached to one task, read through cursor 0 of the default data store
 * for the given table and task ids. Each row becomes an item holding the username, the full name,
 * the email, an HTML badge with the initials and a "new" value of 0. Before querying,
 * executePrivate needs a user code in the web session; if none is there it tries a cookie login
 * through prc_act_logueo_desde_cookis and reads the session again. execute and executeUdp run the
 * query on the caller's thread, and executeSubmit hands a fresh instance to the thread pool.
 * initialize must run before executePrivate because it creates the session handle, the fetch
 * buffers and the data store provider.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class prc_act_cargar_tarea_usuarios : GXProcedure
   {
      /// <summary>
      /// Standalone entry: creates and owns its own context, so IsMain is true and cleanup closes
      /// the connections.
      /// </summary>
      public prc_act_cargar_tarea_usuarios( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("TemaAdminLTE");
      }

      /// <summary>
      /// Nested entry: shares the caller's context, so IsMain is false and cleanup leaves the
      /// caller's connections open.
      /// </summary>
      public prc_act_cargar_tarea_usuarios( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      public void execute( long aP0_TABL_ID ,
                           long aP1_TARE_ID ,
                           out GXBaseCollection<Sdtsdt_act_usuario> aP2_sdt_act_usuario )
      {
         this.AV13TABL_ID = aP0_TABL_ID;
         this.AV14TARE_ID = aP1_TARE_ID;
         // A new collection on every call keeps items from an earlier execute out of this result.
         this.AV10sdt_act_usuario = new GXBaseCollection<Sdtsdt_act_usuario>( context, "sdt_act_usuario", "Intranetu8") ;
         initialize();
         executePrivate();
         aP2_sdt_act_usuario=this.AV10sdt_act_usuario;
      }

      public GXBaseCollection<Sdtsdt_act_usuario> executeUdp( long aP0_TABL_ID ,
                                                              long aP1_TARE_ID )
      {
         // The out target is the unused aP2 field; the list is returned from AV10, which is the
         // same object.
         execute(aP0_TABL_ID, aP1_TARE_ID, out aP2_sdt_act_usuario);
         return AV10sdt_act_usuario ;
      }

      public void executeSubmit( long aP0_TABL_ID ,
                                 long aP1_TARE_ID ,
                                 out GXBaseCollection<Sdtsdt_act_usuario> aP2_sdt_act_usuario )
      {
         prc_act_cargar_tarea_usuarios objprc_act_cargar_tarea_usuarios;
         objprc_act_cargar_tarea_usuarios = new prc_act_cargar_tarea_usuarios();
         objprc_act_cargar_tarea_usuarios.AV13TABL_ID = aP0_TABL_ID;
         objprc_act_cargar_tarea_usuarios.AV14TARE_ID = aP1_TARE_ID;
         objprc_act_cargar_tarea_usuarios.AV10sdt_act_usuario = new GXBaseCollection<Sdtsdt_act_usuario>( context, "sdt_act_usuario", "Intranetu8") ;
         objprc_act_cargar_tarea_usuarios.context.SetSubmitInitialConfig(context);
         objprc_act_cargar_tarea_usuarios.initialize();
         // The queued instance runs executePrivate on a pool thread, so this method returns before
         // the query finishes.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objprc_act_cargar_tarea_usuarios);
         aP2_sdt_act_usuario=this.AV10sdt_act_usuario;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((prc_act_cargar_tarea_usuarios)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // The exception is logged under "Design" and then rethrown on the pool thread.
            GXUtil.SaveToEventLog("Design", e);
            throw;
         }
      }

      void executePrivate( )
      {
         /* GeneXus formulas. */
         AV15TARE_USUARIO_REG = AV16WEBSESSION.Get("SES_CODIGO_USUARIO");
         // RTrim makes a session value of only blanks count as missing, which sends it to the
         // cookie login.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV15TARE_USUARIO_REG)) )
         {
            /* Execute user subroutine: 'CAPTURAR USUARIO' */
            S111 ();
            cleanup();
            return  ;
         }
         else
         {
            // A code of 0 means the cookie login succeeded, and the session is read again to get
            // the user code it stored. The message it returns is not used here.
            new prc_act_logueo_desde_cookis(context ).execute( out  AV8coderror, out  AV9msgerror );
            if ( AV8coderror == 0 )
            {
               AV15TARE_USUARIO_REG = AV16WEBSESSION.Get("SES_CODIGO_USUARIO");
               /* Execute user subroutine: 'CAPTURAR USUARIO' */
               S111 ();
               cleanup();
               return  ;
            }
            else
            {
               // With no session and a failed cookie login, the query is skipped and the caller
               // gets an empty collection, plus this message.
               GX_msglist.addItem("Se perdió la sesión del usuario, por favor vuelva a conectarse [[danger]]");
               cleanup();
               return  ;
            }
         }
      }

      /// <summary>
      /// Runs the task query and appends one item per row to AV10. An empty result leaves the
      /// collection empty.
      /// </summary>
      protected void S111( )
      {
         /* 'CAPTURAR USUARIO' Routine */
         AV12sdt_tarea = new Sdtsdt_act_tarea(context);
         /* Using cursor P002X2 */
         pr_default.execute(0, new Object[] {AV13TABL_ID, AV14TARE_ID});
         // Each fetch places the current row at index 0 of the P002X2 buffers. The loop stops when
         // the cursor status becomes 101, and readNext at the end of the body moves to the next
         // row.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A82TABL_PERM_EST = P002X2_A82TABL_PERM_EST[0];
            n82TABL_PERM_EST = P002X2_n82TABL_PERM_EST[0];
            A623TARE_RESP_ESTADO_USU = P002X2_A623TARE_RESP_ESTADO_USU[0];
            n623TARE_RESP_ESTADO_USU = P002X2_n623TARE_RESP_ESTADO_USU[0];
            A122TARE_ID = P002X2_A122TARE_ID[0];
            A71TABL_ID = P002X2_A71TABL_ID[0];
            A129TARE_RESP_USUARIO = P002X2_A129TARE_RESP_USUARIO[0];
            A620TARE_RESP_APE_MAT = P002X2_A620TARE_RESP_APE_MAT[0];
            n620TARE_RESP_APE_MAT = P002X2_n620TARE_RESP_APE_MAT[0];
            A622TARE_RESP_EMAIL = P002X2_A622TARE_RESP_EMAIL[0];
            n622TARE_RESP_EMAIL = P002X2_n622TARE_RESP_EMAIL[0];
            A621TARE_RESP_APE_PAT = P002X2_A621TARE_RESP_APE_PAT[0];
            n621TARE_RESP_APE_PAT = P002X2_n621TARE_RESP_APE_PAT[0];
            A625TARE_RESP_NOMBRE = P002X2_A625TARE_RESP_NOMBRE[0];
            n625TARE_RESP_NOMBRE = P002X2_n625TARE_RESP_NOMBRE[0];
            A82TABL_PERM_EST = P002X2_A82TABL_PERM_EST[0];
            n82TABL_PERM_EST = P002X2_n82TABL_PERM_EST[0];
            A623TARE_RESP_ESTADO_USU = P002X2_A623TARE_RESP_ESTADO_USU[0];
            n623TARE_RESP_ESTADO_USU = P002X2_n623TARE_RESP_ESTADO_USU[0];
            A620TARE_RESP_APE_MAT = P002X2_A620TARE_RESP_APE_MAT[0];
            n620TARE_RESP_APE_MAT = P002X2_n620TARE_RESP_APE_MAT[0];
            A622TARE_RESP_EMAIL = P002X2_A622TARE_RESP_EMAIL[0];
            n622TARE_RESP_EMAIL = P002X2_n622TARE_RESP_EMAIL[0];
            A621TARE_RESP_APE_PAT = P002X2_A621TARE_RESP_APE_PAT[0];
            n621TARE_RESP_APE_PAT = P002X2_n621TARE_RESP_APE_PAT[0];
            A625TARE_RESP_NOMBRE = P002X2_A625TARE_RESP_NOMBRE[0];
            n625TARE_RESP_NOMBRE = P002X2_n625TARE_RESP_NOMBRE[0];
            // The initials are the first character of the name and of the paternal surname. For
            // example, "Ana" and "Lopez" give "AL", and an empty surname gives just "A".
            A624TARE_RESP_INICIALES = StringUtil.Substring( A625TARE_RESP_NOMBRE, 1, 1) + StringUtil.Substring( A621TARE_RESP_APE_PAT, 1, 1);
            AV11sdt_act_usuario_item = new Sdtsdt_act_usuario(context);
            AV11sdt_act_usuario_item.gxTpr_Usuario = StringUtil.Trim( A129TARE_RESP_USUARIO);
            // Each part is trimmed and joined with single spaces, so an empty maternal surname
            // leaves a trailing space, as in "Ana Lopez ".
            AV11sdt_act_usuario_item.gxTpr_Usuario_nombre = StringUtil.Trim( A625TARE_RESP_NOMBRE) + " " + StringUtil.Trim( A621TARE_RESP_APE_PAT) + " " + StringUtil.Trim( A620TARE_RESP_APE_MAT);
            AV11sdt_act_usuario_item.gxTpr_Usuario_email = StringUtil.Trim( A622TARE_RESP_EMAIL);
            // Both the name and the initials are HTML-encoded, so quotes or angle brackets in a
            // name show as text instead of closing the title attribute or the div.
            AV11sdt_act_usuario_item.gxTpr_Usuario_html = "<div class=\"css_act_miembro\" title=\""+System.Net.WebUtility.HtmlEncode( AV11sdt_act_usuario_item.gxTpr_Usuario_nombre)+"\">"+System.Net.WebUtility.HtmlEncode( A624TARE_RESP_INICIALES)+"</div>";
            AV11sdt_act_usuario_item.gxTpr_Usuario_nuevo = 0;
            AV10sdt_act_usuario.Add(AV11sdt_act_usuario_item, 0);
            pr_default.readNext(0);
         }
         // Closing cursor 0 here lets a later call of S111 run execute(0, ...) again.
         pr_default.close(0);
      }

      /// <summary>
      /// Every path of executePrivate calls this before returning. Connections are closed only when
      /// this instance created the context, and exitApplication runs in either case.
      /// </summary>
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
         AV15TARE_USUARIO_REG = "";
         AV16WEBSESSION = context.GetSession();
         AV9msgerror = "";
         AV12sdt_tarea = new Sdtsdt_act_tarea(context);
         scmdbuf = "";
         // These one-slot arrays are the fetch buffers. The provider overwrites slot 0 on each
         // row, so they need only one element.
         P002X2_A82TABL_PERM_EST = new string[] {""} ;
         P002X2_n82TABL_PERM_EST = new bool[] {false} ;
         P002X2_A623TARE_RESP_ESTADO_USU = new string[] {""} ;
         P002X2_n623TARE_RESP_ESTADO_USU = new bool[] {false} ;
         P002X2_A122TARE_ID = new long[1] ;
         P002X2_A71TABL_ID = new long[1] ;
         P002X2_A129TARE_RESP_USUARIO = new string[] {""} ;
         P002X2_A620TARE_RESP_APE_MAT = new string[] {""} ;
         P002X2_n620TARE_RESP_APE_MAT = new bool[] {false} ;
         P002X2_A622TARE_RESP_EMAIL = new string[] {""} ;
         P002X2_n622TARE_RESP_EMAIL = new bool[] {false} ;
         P002X2_A621TARE_RESP_APE_PAT = new string[] {""} ;
         P002X2_n621TARE_RESP_APE_PAT = new bool[] {false} ;
         P002X2_A625TARE_RESP_NOMBRE = new string[] {""} ;
         P002X2_n625TARE_RESP_NOMBRE = new bool[] {false} ;
         A82TABL_PERM_EST = "";
         A623TARE_RESP_ESTADO_USU = "";
         A129TARE_RESP_USUARIO = "";
         A620TARE_RESP_APE_MAT = "";
         A622TARE_RESP_EMAIL = "";
         A621TARE_RESP_APE_PAT = "";
         A625TARE_RESP_NOMBRE = "";
         A624TARE_RESP_INICIALES = "";
         AV11sdt_act_usuario_item = new Sdtsdt_act_usuario(context);
         // The buffers are given by position, as values and null flags. Changing their order would
         // put columns into the wrong fields.
         pr_default = new DataStoreProvider(context, new prc_act_cargar_tarea_usuarios__default(),
            new Object[][] {
                new Object[] {
               P002X2_A82TABL_PERM_EST, P002X2_n82TABL_PERM_EST, P002X2_A623TARE_RESP_ESTADO_USU, P002X2_n623TARE_RESP_ESTADO_USU, P002X2_A122TARE_ID, P002X2_A71TABL_ID, P002X2_A129TARE_RESP_USUARIO, P002X2_A620TARE_RESP_APE_MAT, P002X2_n620TARE_RESP_APE_MAT, P002X2_A622TARE_RESP_EMAIL,
               P002X2_n622TARE_RESP_EMAIL, P002X2_A621TARE_RESP_APE_PAT, P002X2_n621TARE_RESP_APE_PAT, P002X2_A625TARE_RESP_NOMBRE, P002X2_n625TARE_RESP_NOMBRE
               }
            }
         );
         // Clears any error code left in the shared context before this run.
         context.Gx_err = 0;
      }

      private int AV8coderror ;
      private long AV13TABL_ID ;
      private long AV14TARE_ID ;
      /// <summary>
      /// The A-prefixed fields hold the current row's columns, copied from the buffers on each pass
      /// of the loop.
      /// </summary>
      private long A122TARE_ID ;
      private long A71TABL_ID ;
      private string scmdbuf ;
      private string A623TARE_RESP_ESTADO_USU ;
      private string A620TARE_RESP_APE_MAT ;
      private string A622TARE_RESP_EMAIL ;
      private string A621TARE_RESP_APE_PAT ;
      private string A625TARE_RESP_NOMBRE ;
      private bool returnInSub ;
      /// <summary>
      /// The n-prefixed flags come from the cursor's null indicators.
      /// </summary>
      private bool n82TABL_PERM_EST ;
      private bool n623TARE_RESP_ESTADO_USU ;
      private bool n620TARE_RESP_APE_MAT ;
      private bool n622TARE_RESP_EMAIL ;
      private bool n621TARE_RESP_APE_PAT ;
      private bool n625TARE_RESP_NOMBRE ;
      private string AV15TARE_USUARIO_REG ;
      private string AV9msgerror ;
      private string A82TABL_PERM_EST ;
      private string A129TARE_RESP_USUARIO ;
      private string A624TARE_RESP_INICIALES ;
      private IGxSession AV16WEBSESSION ;
      private IDataStoreProvider pr_default ;
      private string[] P002X2_A82TABL_PERM_EST ;
      private bool[] P002X2_n82TABL_PERM_EST ;
      private string[] P002X2_A623TARE_RESP_ESTADO_USU ;
      private bool[] P002X2_n623TARE_RESP_ESTADO_USU ;
      private long[] P002X2_A122TARE_ID ;
      private long[] P002X2_A71TABL_ID ;
      private string[] P002X2_A129TARE_RESP_USUARIO ;
      private string[] P002X2_A620TARE_RESP_APE_MAT ;
      private bool[] P002X2_n620TARE_RESP_APE_MAT ;
      private string[] P002X2_A622TARE_RESP_EMAIL ;
      private bool[] P002X2_n622TARE_RESP_EMAIL ;
      private string[] P002X2_A621TARE_RESP_APE_PAT ;
      private bool[] P002X2_n621TARE_RESP_APE_PAT ;
      private string[] P002X2_A625TARE_RESP_NOMBRE ;
      private bool[] P002X2_n625TARE_RESP_NOMBRE ;
      private IGxDataStore dsAFPrivado ;
      private IGxDataStore dsDefault ;
      private GXBaseCollection<Sdtsdt_act_usuario> aP2_sdt_act_usuario ;
      private GXBaseCollection<Sdtsdt_act_usuario> AV10sdt_act_usuario ;
      private Sdtsdt_act_usuario AV11sdt_act_usuario_item ;
      private Sdtsdt_act_tarea AV12sdt_tarea ;
   }

}
