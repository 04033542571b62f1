/*
   Loads the signed-in user's context from the sign-in service.
*/
using System;
using GeneXus.Application;
using GeneXus.Security;
namespace GeneXus.Programs.wwpbaseobjects {
   public class loadwwpcontext
   {
      public loadwwpcontext( IGxContext context )
      {
         this.context = context;
      }

      /// <summary>
      /// Makes a new context on every call, filled from SignInStandIn's current user id and name;
      /// loadgridstate keys saved values by that id.
      /// </summary>
      public void execute( out SdtWWPContext aP0_WWPContext )
      {
         AV8WWPContext = new SdtWWPContext(context);
         AV8WWPContext.gxTpr_Userid = SignInStandIn.UserId;
         AV8WWPContext.gxTpr_Username = SignInStandIn.UserName;
         aP0_WWPContext = AV8WWPContext;
      }

      private IGxContext context ;
      private SdtWWPContext AV8WWPContext ;
   }
}
