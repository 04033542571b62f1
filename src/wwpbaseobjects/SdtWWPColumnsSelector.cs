/*
   Column layout of a work-with grid: each column's name, title, visibility and order, kept as XML
   in the session or in the user's saved values.
*/
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs.wwpbaseobjects {
   [XmlRoot(ElementName = "WWPColumnsSelector")]
   public class SdtWWPColumnsSelector : GxUserType
   {
      /// <summary>
      /// Starts with an empty column list, so columns can be added to a new layout without a null
      /// check.
      /// </summary>
      public SdtWWPColumnsSelector( IGxContext context )
      {
         this.context = context;
         gxTv_SdtWWPColumnsSelector_Columns = new GXBaseCollection<SdtWWPColumnsSelector_Column>();
      }

      [XmlArray(ElementName = "Columns")]
      public GXBaseCollection<SdtWWPColumnsSelector_Column> gxTpr_Columns
      {
         get { return gxTv_SdtWWPColumnsSelector_Columns; }
         // Setting this replaces the whole layout at once; the merge of saved and default columns
         // builds a new list and hands it over here.
         set { gxTv_SdtWWPColumnsSelector_Columns = value; }
      }

      private GXBaseCollection<SdtWWPColumnsSelector_Column> gxTv_SdtWWPColumnsSelector_Columns ;
   }

   [XmlRoot(ElementName = "Column")]
   public class SdtWWPColumnsSelector_Column : GxUserType
   {
      /// <summary>
      /// Holds one column. Its name and title start as empty text, the column starts hidden and its
      /// order starts at 0 until they are set.
      /// </summary>
      public SdtWWPColumnsSelector_Column( IGxContext context )
      {
         this.context = context;
      }

      /// <summary>
      /// This name is the key: saved and default layouts are matched column by column on it.
      /// </summary>
      [XmlElement(ElementName = "ColumnName")]
      public string gxTpr_Columnname
      {
         get { return gxTv_SdtWWPColumnsSelector_Column_Columnname; }
         set { gxTv_SdtWWPColumnsSelector_Column_Columnname = value; }
      }

      [XmlElement(ElementName = "DisplayName")]
      public string gxTpr_Displayname
      {
         get { return gxTv_SdtWWPColumnsSelector_Column_Displayname; }
         set { gxTv_SdtWWPColumnsSelector_Column_Displayname = value; }
      }

      [XmlElement(ElementName = "IsVisible")]
      public bool gxTpr_Isvisible
      {
         get { return gxTv_SdtWWPColumnsSelector_Column_Isvisible; }
         set { gxTv_SdtWWPColumnsSelector_Column_Isvisible = value; }
      }

      /// <summary>
      /// Order counts from 1 when columns are appended: the third column added to a layout gets 3,
      /// one more than the two already there.
      /// </summary>
      [XmlElement(ElementName = "Order")]
      public int gxTpr_Order
      {
         get { return gxTv_SdtWWPColumnsSelector_Column_Order; }
         set { gxTv_SdtWWPColumnsSelector_Column_Order = value; }
      }

      private string gxTv_SdtWWPColumnsSelector_Column_Columnname = "" ;
      private string gxTv_SdtWWPColumnsSelector_Column_Displayname = "" ;
      private bool gxTv_SdtWWPColumnsSelector_Column_Isvisible ;
      private int gxTv_SdtWWPColumnsSelector_Column_Order ;
   }
}
