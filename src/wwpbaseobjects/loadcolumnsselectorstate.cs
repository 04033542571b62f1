/*
   Loads the signed-in user's saved column layout under a key, "" when there is none.
*/
using System;
using GeneXus.Application;
namespace GeneXus.Programs.wwpbaseobjects {
   public class loadcolumnsselectorstate
   {
      public loadcolumnsselectorstate( IGxContext context )
      {
         this.context = context;
      }

      public void execute( string aP0_ColumnsSelectorKey ,
                           out string aP1_ColumnsSelectorXML )
      {
         // Layouts share UserCustomizations with grid states, so a layout key must differ from
         // every grid state key.
         aP1_ColumnsSelectorXML = new loadgridstate(context).executeUdp( aP0_ColumnsSelectorKey);
      }

      private IGxContext context ;
   }
}
