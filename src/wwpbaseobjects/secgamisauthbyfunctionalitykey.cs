/*
   Tells whether the signed-in user is granted a functionality key.
*/
using System;
using GeneXus.Application;
using GeneXus.Security;
namespace GeneXus.Programs.wwpbaseobjects {
   public class secgamisauthbyfunctionalitykey
   {
      public secgamisauthbyfunctionalitykey( IGxContext context )
      {
         this.context = context;
      }

      /// <summary>
      /// Returns whatever SignInStandIn.IsGranted answers for the key. Nothing is cached, so each
      /// call asks again.
      /// </summary>
      public void execute( string aP0_FunctionalityKey ,
                           out bool aP1_IsAuthorized )
      {
         aP1_IsAuthorized = SignInStandIn.IsGranted(aP0_FunctionalityKey);
      }

      private IGxContext context ;
   }
}
