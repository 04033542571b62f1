/*
   Merges a saved column layout over the default one: each default column that the saved layout
   names takes its visibility and order from it, in the saved layout's sequence; the defaults it
   lacks follow with their own values; saved columns that are no longer defaults are dropped.
*/
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs.wwpbaseobjects {
   public class wwp_columnselector_updatecolumns
   {
      public wwp_columnselector_updatecolumns( IGxContext context )
      {
         this.context = context;
      }

      public void execute( ref SdtWWPColumnsSelector aP0_SavedColumnsSelector ,
                           ref SdtWWPColumnsSelector aP1_ColumnsSelector )
      {
         AV8Columns = new GXBaseCollection<SdtWWPColumnsSelector_Column>();
         // The saved layout drives the outer loop, so kept columns come in saved sequence, not by
         // their Order values. Saved names with no default add nothing.
         foreach ( SdtWWPColumnsSelector_Column AV9SavedColumn in aP0_SavedColumnsSelector.gxTpr_Columns )
         {
            foreach ( SdtWWPColumnsSelector_Column AV10Column in aP1_ColumnsSelector.gxTpr_Columns )
            {
               if ( StringUtil.StrCmp(AV10Column.gxTpr_Columnname, AV9SavedColumn.gxTpr_Columnname) == 0 )
               {
                  // The default column objects are changed in place and reused, so the old list
                  // shares them.
                  AV10Column.gxTpr_Isvisible = AV9SavedColumn.gxTpr_Isvisible;
                  AV10Column.gxTpr_Order = AV9SavedColumn.gxTpr_Order;
                  AV8Columns.Add(AV10Column);
               }
            }
         }
         // Second pass: defaults the saved layout never names keep their own values and go after
         // the saved ones.
         foreach ( SdtWWPColumnsSelector_Column AV10Column in aP1_ColumnsSelector.gxTpr_Columns )
         {
            AV11Saved = false;
            foreach ( SdtWWPColumnsSelector_Column AV9SavedColumn in aP0_SavedColumnsSelector.gxTpr_Columns )
            {
               AV11Saved = AV11Saved || ( StringUtil.StrCmp(AV10Column.gxTpr_Columnname, AV9SavedColumn.gxTpr_Columnname) == 0 );
            }
            if ( ! AV11Saved )
            {
               AV8Columns.Add(AV10Column);
            }
         }
         // Only the defaults' list is replaced; the saved layout is left as it was.
         aP1_ColumnsSelector.gxTpr_Columns = AV8Columns;
      }

      private IGxContext context ;
      private bool AV11Saved ;
      private GXBaseCollection<SdtWWPColumnsSelector_Column> AV8Columns ;
   }
}
