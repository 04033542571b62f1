/*
   Loads the signed-in user's saved value under a key (table UserCustomizations), "" when there is
   none. It serves the saved grid states and the saved column layouts alike.
*/
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs.wwpbaseobjects {
   public class loadgridstate
   {
      public loadgridstate( IGxContext context )
      {
         this.context = context;
      }

      /// <summary>
      /// Order matters: initialize resets the result to empty and builds the provider before
      /// executePrivate runs the query, so each call starts from empty.
      /// </summary>
      public string executeUdp( string aP0_GridStateKey )
      {
         this.AV8GridStateKey = aP0_GridStateKey;
         initialize();
         executePrivate();
         return AV9UserCustomValue ;
      }

      private void executePrivate( )
      {
         new loadwwpcontext(context ).execute( out  AV10WWPContext) ;
         AV11UserId = AV10WWPContext.gxTpr_Userid;
         // Values go in the order of the cursor's parameters: the user id first, then the key.
         pr_default.execute(0, new Object[] {AV11UserId, AV8GridStateKey});
         // Status 101 means no row matched; the result then stays the empty text that initialize
         // set.
         if ( (pr_default.getStatus(0) != 101) )
         {
            // Only the first row is read and the cursor is not advanced, so a second row with the
            // same user and key would be ignored.
            AV9UserCustomValue = P000A2_A3UserCustomizationsValue[0];
         }
         pr_default.close(0);
      }

      private void initialize( )
      {
         AV9UserCustomValue = "";
         P000A2_A3UserCustomizationsValue = new string[] {""} ;
         // The provider receives this same array as cursor 0's buffer. getResults writes the row
         // into its first slot, which is why the result is read from index 0.
         pr_default = new DataStoreProvider(context, new loadgridstate__default(),
            new Object[][] {
                new Object[] {
               P000A2_A3UserCustomizationsValue
               }
            }
         );
      }

      private IGxContext context ;
      private string AV8GridStateKey ;
      private string AV9UserCustomValue ;
      private string AV11UserId ;
      private SdtWWPContext AV10WWPContext ;
      private IDataStoreProvider pr_default ;
      private string[] P000A2_A3UserCustomizationsValue ;
   }

   public class loadgridstate__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
            new ForEachCursor(def[0])};
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         // The definitions are static: they are built once on first use and shared by every
         // instance.
         if ( def == null )
         {
            Object[] prmP000A2;
            prmP000A2 = new Object[] {
            new ParDef("@AV11UserId",GXType.NVarChar,40,0) ,
            new ParDef("@AV8GridStateKey",GXType.NVarChar,200,0)
            };
            def= new CursorDef[] {
            new CursorDef("P000A2", "SELECT [UserCustomizationsValue] FROM [UserCustomizations] WHERE [UserCustomizationsId] = @AV11UserId and [UserCustomizationsKey] = @AV8GridStateKey", false, GxErrorMask.GX_NOMASK, false, this,prmP000A2, 1,GxCacheFrequency.OFF,false,false )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
            // Copies the first selected column into slot 0 of the buffer.
            case 0 :
               ((string[]) buf[0])[0] = rslt.getVarchar(1);
               break;
         }
      }
   }
}
