/*
   Appends a column to a column layout; its order is its position.
*/
using System;
using GeneXus.Application;
namespace GeneXus.Programs.wwpbaseobjects {
   public class wwp_columnsselector_add
   {
      public wwp_columnsselector_add( IGxContext context )
      {
         this.context = context;
      }

      /// <summary>
      /// The filter name and the category are received for the grid's column selector; the
      /// export reads neither, so neither is kept.
      /// </summary>
      public void execute( ref SdtWWPColumnsSelector aP0_ColumnsSelector ,
                           string aP1_ColumnName ,
                           string aP2_ColumnFilter ,
                           string aP3_DisplayName ,
                           bool aP4_IsVisible ,
                           string aP5_Category )
      {
         AV8Column = new SdtWWPColumnsSelector_Column(context);
         AV8Column.gxTpr_Columnname = aP1_ColumnName;
         AV8Column.gxTpr_Displayname = aP3_DisplayName;
         AV8Column.gxTpr_Isvisible = aP4_IsVisible;
         AV8Column.gxTpr_Order = aP0_ColumnsSelector.gxTpr_Columns.Count + 1;
         aP0_ColumnsSelector.gxTpr_Columns.Add(AV8Column);
      }

      private IGxContext context ;
      private SdtWWPColumnsSelector_Column AV8Column ;
   }
}
