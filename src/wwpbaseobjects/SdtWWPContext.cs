/*
   Context of the signed-in user: the id that keys the user's saved values, and the name.
*/
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs.wwpbaseobjects {
   public class SdtWWPContext : GxUserType
   {
      public SdtWWPContext( IGxContext context )
      {
         this.context = context;
      }

      /// <summary>
      /// loadgridstate looks up saved values by this id, so grid states and layouts are kept per
      /// user.
      /// </summary>
      public string gxTpr_Userid
      {
         get { return gxTv_SdtWWPContext_Userid; }
         set { gxTv_SdtWWPContext_Userid = value; }
      }

      public string gxTpr_Username
      {
         get { return gxTv_SdtWWPContext_Username; }
         set { gxTv_SdtWWPContext_Username = value; }
      }

      private string gxTv_SdtWWPContext_Userid = "" ;
      private string gxTv_SdtWWPContext_Username = "" ;
   }
}
