// Stand-in for the sign-in service (users, sessions and permissions), which is not rebuilt here:
// one signed-in user and the functionality keys granted to it, all read from the settings
// (SignIn:UserId, SignIn:UserName, SignIn:FunctionalityKeys).
using System.Linq;
using GeneXus.Application;

namespace GeneXus.Security
{
   public static class SignInStandIn
   {
      public static string UserId => GxContext.Settings["SignIn:UserId"] ?? "";
      public static string UserName => GxContext.Settings["SignIn:UserName"] ?? "";

      public static bool IsGranted( string functionalityKey ) =>
         GxContext.Settings.GetSection("SignIn:FunctionalityKeys").GetChildren().Any(key => key.Value == functionalityKey);
   }
}
