// Stand-in for the generated code's runtime framework: the data layer. Cursors run on SQLite
// (Microsoft.Data.Sqlite) in place of SQL Server; values are always bound as parameters.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using GeneXus.Application;
using GeneXus.Data.NTier.ADO;
using Microsoft.Data.Sqlite;

namespace GeneXus.Data
{
   public interface IGxDataStore
   {
      SqliteConnection Connection { get; }
      void Close( );
   }
}

namespace GeneXus.Data.ADO
{
   /// <summary>A SQLite file; a relative path is taken from the physical path. It connects on first use.</summary>
   public class GxDataStore : IGxDataStore
   {
      private readonly string name;
      private readonly string file;
      private SqliteConnection connection;

      public GxDataStore( string name, string file )
      {
         this.name = name;
         this.file = file;
      }

      public SqliteConnection Connection
      {
         get
         {
            if ( connection == null )
            {
               if ( String.IsNullOrEmpty(file) )
                  throw new InvalidOperationException("The settings give data store " + name + " no file (DataStores:" + name + ").");
               connection = new SqliteConnection("Data Source=" + Path.Combine(GxContext.PhysicalPath, file));
               connection.Open();
            }
            return connection;
         }
      }

      public void Close( )
      {
         connection?.Dispose();
         connection = null;
      }
   }

   public enum GXType { NChar, NVarChar, LongVarChar, Date }
}

namespace GeneXus.Data.NTier.ADO
{
   public class ParDef
   {
      public ParDef( string name, GeneXus.Data.ADO.GXType type, int length, int decimals )
      {
         Name = name;
         Type = type;
      }

      public string Name { get; }
      public GeneXus.Data.ADO.GXType Type { get; }
   }
}

namespace GeneXus.Data.NTier
{
   [Flags]
   public enum GxErrorMask { GX_NOMASK = 0, GX_MASKLOOPLOCK = 1 }

   public enum GxCacheFrequency { OFF }

   /// <summary>A statement ("scmdbuf" when the helper builds it at run time) and its parameters.</summary>
   public class CursorDef
   {
      public CursorDef( string name, string statement, bool updatable, GxErrorMask errorMask, bool hold,
         IDataStoreHelper helper, Object[] parameters, int blockSize, GxCacheFrequency cacheFrequency, bool cached, bool hasDynamicWhere )
      {
         Statement = statement;
         Parameters = parameters;
      }

      public string Statement { get; }
      public Object[] Parameters { get; }
   }

   public interface ICursor
   {
      CursorDef Definition { get; }
   }

   public class Cursor : ICursor
   {
      public Cursor( CursorDef definition ) { Definition = definition; }
      public CursorDef Definition { get; }
   }

   public class ForEachCursor : Cursor
   {
      public ForEachCursor( CursorDef definition ) : base(definition) { }
   }

   /// <summary>Reads the current row; columns count from 1.</summary>
   public interface IFieldGetter
   {
      string getString( int column, int length );
      string getVarchar( int column );
      DateTime getGXDate( int column );
      bool wasNull( int column );
   }

   public interface IDataStoreHelper
   {
      ICursor[] getCursors( );
      void getResults( int cursor, IFieldGetter rslt, Object[] buf );
      Object[] getDynamicStatement( int cursor, IGxContext context, Object[] dynConstraints );
   }

   public abstract class DataStoreHelperBase
   {
      /// <summary>Joins a condition: " WHERE " before the first, " and " before each next one.</summary>
      protected void AddWhere( StringBuilder whereString, string condition )
      {
         whereString.Append(whereString.Length == 0 ? " WHERE " : " and ").Append(condition);
      }

      /// <summary>A helper whose cursors are all static builds no statement.</summary>
      public virtual Object[] getDynamicStatement( int cursor, IGxContext context, Object[] dynConstraints ) => null;
   }

   public interface IDataStoreProvider
   {
      void dynParam( int cursor, Object[] parms );
      void execute( int cursor, Object[] parms );
      short getStatus( int cursor );
      void readNext( int cursor );
      void close( int cursor );
   }

   /// <summary>Runs a helper's cursors on the Default data store, one row at a time into the buffers.</summary>
   public class DataStoreProvider : IDataStoreProvider
   {
      private readonly IGxContext context;
      private readonly IDataStoreHelper helper;
      private readonly Object[][] buffers;
      private readonly ICursor[] cursors;
      private readonly Object[][] dynamicStatements;
      private readonly SqliteDataReader[] readers;
      private readonly short[] status;

      public DataStoreProvider( IGxContext context, IDataStoreHelper helper, Object[][] buffers )
      {
         this.context = context;
         this.helper = helper;
         this.buffers = buffers;
         cursors = helper.getCursors();
         dynamicStatements = new Object[cursors.Length][];
         readers = new SqliteDataReader[cursors.Length];
         status = new short[cursors.Length];
      }

      /// <summary>parms holds the constraints for the helper's getDynamicStatement, then their types.</summary>
      public void dynParam( int cursor, Object[] parms )
      {
         dynamicStatements[cursor] = helper.getDynamicStatement(cursor, context, (Object[])parms[0]);
      }

      /// <summary>
      /// Binds, by name, the parameters whose flag is 0 (all of them for a static cursor); values
      /// come in the order of the cursor's ParDefs. SQL Server's "'%' + @name" becomes SQLite's "||".
      /// </summary>
      public void execute( int cursor, Object[] parms )
      {
         CursorDef definition = cursors[cursor].Definition;
         string statement = definition.Statement;
         short[] leftOut = null;
         if ( dynamicStatements[cursor] != null )
         {
            statement = (string)dynamicStatements[cursor][0];
            leftOut = (short[])dynamicStatements[cursor][1];
         }
         close(cursor);
         SqliteCommand command = context.GetDataStore("Default").Connection.CreateCommand();
         command.CommandText = Regex.Replace(statement, @"'\s*\+\s*@", "' || @");
         for ( int i = 0; i < definition.Parameters.Length; i++ )
         {
            ParDef parameter = (ParDef)definition.Parameters[i];
            if ( (leftOut == null || leftOut[i] == 0) && ! command.Parameters.Contains(parameter.Name) )
               command.Parameters.AddWithValue(parameter.Name, parameter.Type == GeneXus.Data.ADO.GXType.Date
                  ? ((DateTime)parms[i]).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : parms[i] ?? DBNull.Value);
         }
         readers[cursor] = command.ExecuteReader();
         readNext(cursor);
      }

      public short getStatus( int cursor ) => status[cursor];

      /// <summary>Fills the buffers with the next row, or sets status 101 after the last.</summary>
      public void readNext( int cursor )
      {
         if ( readers[cursor].Read() )
         {
            status[cursor] = 0;
            helper.getResults(cursor, new FieldGetter(readers[cursor]), buffers[cursor]);
         }
         else
            status[cursor] = 101;
      }

      public void close( int cursor )
      {
         readers[cursor]?.Dispose();
         readers[cursor] = null;
      }

      private class FieldGetter : IFieldGetter
      {
         private readonly SqliteDataReader reader;

         public FieldGetter( SqliteDataReader reader ) { this.reader = reader; }

         public bool wasNull( int column ) => reader.IsDBNull(column - 1);
         public string getString( int column, int length ) => getVarchar(column);
         public string getVarchar( int column ) => wasNull(column) ? "" : reader.GetString(column - 1);

         /// <summary>Dates are kept as "yyyy-MM-dd" text; NULL or another text is the empty date.</summary>
         public DateTime getGXDate( int column ) =>
            ! wasNull(column) && DateTime.TryParseExact(reader.GetString(column - 1), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date)
               ? date : DateTime.MinValue;
      }
   }
}
