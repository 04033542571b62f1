/*
   Keeps a spreadsheet from reading an exported cell as a formula: a text that begins with =, +, -
   or @ gets a leading apostrophe.
*/
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs.wwpbaseobjects {
   public class wwp_export_securetext
   {
      public wwp_export_securetext( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_Text ,
                           out string aP1_SecureText )
      {
         // Substring is 1-based here: position 1 with length 1 is the first character.
         AV8FirstChar = StringUtil.Substring( aP0_Text, 1, 1);
         if ( ( StringUtil.StrCmp(AV8FirstChar, "=") == 0 ) || ( StringUtil.StrCmp(AV8FirstChar, "+") == 0 ) || ( StringUtil.StrCmp(AV8FirstChar, "-") == 0 ) || ( StringUtil.StrCmp(AV8FirstChar, "@") == 0 ) )
         {
            // Only the first character counts: "a=b" stays as it is, while "-2" also gets the
            // apostrophe and exports as text.
            aP1_SecureText = "'" + aP0_Text;
         }
         else
         {
            aP1_SecureText = aP0_Text;
         }
      }

      private IGxContext context ;
      private string AV8FirstChar ;
   }
}
