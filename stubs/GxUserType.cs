// Stand-in for the generated code's runtime framework: the base of structured types, read from
// XML through their XmlElement and XmlArray attributes, and their collections.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using System.Xml.Serialization;
using GeneXus.Application;

namespace GeneXus.Utils
{
   public abstract class GxUserType
   {
      protected IGxContext context;

      /// <summary>Reads the XML over the current values; an empty text changes nothing.</summary>
      public bool FromXml( string xml, object messages, string name, string ns )
      {
         if ( String.IsNullOrWhiteSpace(xml) )
            return true;
         try
         {
            Read(XElement.Parse(xml));
            return true;
         }
         catch ( Exception )
         {
            return false;
         }
      }

      internal void Read( XElement element )
      {
         foreach ( PropertyInfo property in GetType().GetProperties() )
         {
            string elementName = property.GetCustomAttribute<XmlElementAttribute>()?.ElementName
               ?? property.GetCustomAttribute<XmlArrayAttribute>()?.ElementName;
            XElement child = elementName == null ? null : element.Element(elementName);
            if ( child == null )
               continue;
            if ( property.GetValue(this) is IGxCollection collection )
               collection.Read(child, context);
            else if ( property.PropertyType == typeof(string) || child.Value != "" )
               property.SetValue(this, Convert.ChangeType(child.Value, property.PropertyType, CultureInfo.InvariantCulture));
         }
      }
   }

   internal interface IGxCollection
   {
      void Read( XElement element, IGxContext context );
   }

   /// <summary>A collection whose Item counts from 1.</summary>
   public class GXBaseCollection<T> : IGxCollection, IEnumerable<T> where T : GxUserType
   {
      private List<T> items = new List<T>();

      public int Count => items.Count;

      public T Item( int index ) => items[index - 1];

      public void Add( T item ) => items.Add(item);

      /// <summary>Stable sort on the member that the name gives ("Order" is gxTpr_Order).</summary>
      public void Sort( string member )
      {
         PropertyInfo property = typeof(T).GetProperty("gxTpr_" + member, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
         items = items.OrderBy(item => property.GetValue(item)).ToList();
      }

      void IGxCollection.Read( XElement element, IGxContext context )
      {
         foreach ( XElement child in element.Elements() )
         {
            T item = (T)Activator.CreateInstance(typeof(T), context);
            item.Read(child);
            items.Add(item);
         }
      }

      public IEnumerator<T> GetEnumerator( ) => items.GetEnumerator();
      IEnumerator IEnumerable.GetEnumerator( ) => GetEnumerator();
   }
}
