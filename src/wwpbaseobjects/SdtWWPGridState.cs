/*
   Grid state of a work-with grid: order, column filters and dynamic filters, kept as XML in the
   session or in the user's saved values.
*/
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs.wwpbaseobjects {
   /// <summary>
   /// Serializes as a WWPGridState element. A fresh state has order 0, the flag false and both
   /// filter lists empty.
   /// </summary>
   [XmlRoot(ElementName = "WWPGridState")]
   public class SdtWWPGridState : GxUserType
   {
      /// <summary>
      /// Both lists are created here and have no setter, so they are never null and callers fill or
      /// clear these same instances.
      /// </summary>
      public SdtWWPGridState( IGxContext context )
      {
         this.context = context;
         gxTv_SdtWWPGridState_Filtervalues = new GXBaseCollection<SdtWWPGridState_FilterValue>();
         gxTv_SdtWWPGridState_Dynamicfilters = new GXBaseCollection<SdtWWPGridState_DynamicFilter>();
      }

      /// <summary>
      /// A short number. A state read from saved XML that lacks this element keeps 0.
      /// </summary>
      [XmlElement(ElementName = "OrderedBy")]
      public short gxTpr_Orderedby
      {
         get { return gxTv_SdtWWPGridState_Orderedby; }
         set { gxTv_SdtWWPGridState_Orderedby = value; }
      }

      [XmlElement(ElementName = "OrderedDsc")]
      public bool gxTpr_Ordereddsc
      {
         get { return gxTv_SdtWWPGridState_Ordereddsc; }
         set { gxTv_SdtWWPGridState_Ordereddsc = value; }
      }

      [XmlArray(ElementName = "FilterValues")]
      public GXBaseCollection<SdtWWPGridState_FilterValue> gxTpr_Filtervalues
      {
         get { return gxTv_SdtWWPGridState_Filtervalues; }
      }

      [XmlArray(ElementName = "DynamicFilters")]
      public GXBaseCollection<SdtWWPGridState_DynamicFilter> gxTpr_Dynamicfilters
      {
         get { return gxTv_SdtWWPGridState_Dynamicfilters; }
      }

      private short gxTv_SdtWWPGridState_Orderedby ;
      private bool gxTv_SdtWWPGridState_Ordereddsc ;
      private GXBaseCollection<SdtWWPGridState_FilterValue> gxTv_SdtWWPGridState_Filtervalues ;
      private GXBaseCollection<SdtWWPGridState_DynamicFilter> gxTv_SdtWWPGridState_Dynamicfilters ;
   }

   /// <summary>
   /// One named filter with its Value and ValueTo. Both are kept as text whatever the filtered
   /// field's type, so whoever reads them must convert a date or a number.
   /// </summary>
   [XmlRoot(ElementName = "FilterValue")]
   public class SdtWWPGridState_FilterValue : GxUserType
   {
      public SdtWWPGridState_FilterValue( IGxContext context )
      {
         this.context = context;
      }

      [XmlElement(ElementName = "Name")]
      public string gxTpr_Name
      {
         get { return gxTv_SdtWWPGridState_FilterValue_Name; }
         set { gxTv_SdtWWPGridState_FilterValue_Name = value; }
      }

      [XmlElement(ElementName = "Value")]
      public string gxTpr_Value
      {
         get { return gxTv_SdtWWPGridState_FilterValue_Value; }
         set { gxTv_SdtWWPGridState_FilterValue_Value = value; }
      }

      [XmlElement(ElementName = "ValueTo")]
      public string gxTpr_Valueto
      {
         get { return gxTv_SdtWWPGridState_FilterValue_Valueto; }
         set { gxTv_SdtWWPGridState_FilterValue_Valueto = value; }
      }

      /// <summary>
      /// Empty text, not null, is the unset value, so readers can compare without null checks.
      /// </summary>
      private string gxTv_SdtWWPGridState_FilterValue_Name = "" ;
      private string gxTv_SdtWWPGridState_FilterValue_Value = "" ;
      private string gxTv_SdtWWPGridState_FilterValue_Valueto = "" ;
   }

   /// <summary>
   /// One entry of the dynamic filter list: which filter is Selected, an Operator number, and
   /// Value/ValueTo text in the same text form as FilterValue.
   /// </summary>
   [XmlRoot(ElementName = "DynamicFilter")]
   public class SdtWWPGridState_DynamicFilter : GxUserType
   {
      public SdtWWPGridState_DynamicFilter( IGxContext context )
      {
         this.context = context;
      }

      [XmlElement(ElementName = "Selected")]
      public string gxTpr_Selected
      {
         get { return gxTv_SdtWWPGridState_DynamicFilter_Selected; }
         set { gxTv_SdtWWPGridState_DynamicFilter_Selected = value; }
      }

      /// <summary>
      /// The operator is a short whose meaning is left to the code that reads the state; it is 0
      /// when unset.
      /// </summary>
      [XmlElement(ElementName = "Operator")]
      public short gxTpr_Operator
      {
         get { return gxTv_SdtWWPGridState_DynamicFilter_Operator; }
         set { gxTv_SdtWWPGridState_DynamicFilter_Operator = value; }
      }

      [XmlElement(ElementName = "Value")]
      public string gxTpr_Value
      {
         get { return gxTv_SdtWWPGridState_DynamicFilter_Value; }
         set { gxTv_SdtWWPGridState_DynamicFilter_Value = value; }
      }

      [XmlElement(ElementName = "ValueTo")]
      public string gxTpr_Valueto
      {
         get { return gxTv_SdtWWPGridState_DynamicFilter_Valueto; }
         set { gxTv_SdtWWPGridState_DynamicFilter_Valueto = value; }
      }

      /// <summary>
      /// Because the text fields start as empty text rather than null, an entry added without
      /// setting them is written with empty elements instead of omitting them.
      /// </summary>
      private string gxTv_SdtWWPGridState_DynamicFilter_Selected = "" ;
      private short gxTv_SdtWWPGridState_DynamicFilter_Operator ;
      private string gxTv_SdtWWPGridState_DynamicFilter_Value = "" ;
      private string gxTv_SdtWWPGridState_DynamicFilter_Valueto = "" ;
   }
}
