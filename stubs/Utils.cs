// Stand-in for the generated code's runtime framework: text, number and file helpers, the
// event log and the keys of the session cookie.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using GeneXus.Application;

namespace GeneXus.Utils
{
   public static class StringUtil
   {
      public static string RTrim( string s ) => (s ?? "").TrimEnd(' ');
      public static string Trim( string s ) => (s ?? "").Trim(' ');
      public static int Len( string s ) => (s ?? "").Length;

      /// <summary>Compares ordinally, ignoring trailing blanks.</summary>
      public static int StrCmp( string a, string b ) => String.CompareOrdinal(RTrim(a), RTrim(b));

      public static string StringReplace( string s, string oldValue, string newValue ) => (s ?? "").Replace(oldValue, newValue);

      /// <summary>1-based; a length of -1 reads to the end.</summary>
      public static string Substring( string s, int start, int length )
      {
         s = s ?? "";
         int from = Math.Max(start - 1, 0);
         if ( from >= s.Length )
            return "";
         return length < 0 ? s.Substring(from) : s.Substring(from, Math.Min(length, s.Length - from));
      }

      public static string Concat( string a, string b, string separator ) => a + separator + b;

      public static string PadR( string s, int length, string fill ) => (s ?? "").PadRight(length, fill[0]);

      /// <summary>The number with the given decimals, right-aligned in length characters.</summary>
      public static string Str( decimal value, int length, int decimals ) =>
         value.ToString("F" + decimals, CultureInfo.InvariantCulture).PadLeft(length);
   }

   public static class NumberUtil
   {
      public static double Random( ) => System.Random.Shared.NextDouble();
   }

   public static class GXUtil
   {
      /// <summary>Writes the error to the program's log, standard error.</summary>
      public static void SaveToEventLog( string source, Exception e ) => Console.Error.WriteLine(source + ": " + e);
   }

   /// <summary>A text file under a base folder; a failing step sets ErrCode and ErrDescription.</summary>
   public class GxFile
   {
      private readonly string basePath;
      private StreamWriter writer;

      public GxFile( string basePath ) { this.basePath = basePath; }

      public string Source { get; set; } = "";
      public int ErrCode { get; private set; }
      public string ErrDescription { get; private set; } = "";

      public string GetAbsoluteName( ) => Path.GetFullPath(Path.Combine(basePath, Source));

      public void Create( ) => Try(() => File.Create(GetAbsoluteName()).Dispose());

      public void OpenWrite( string encoding ) => Try(() => writer = new StreamWriter(GetAbsoluteName(), false,
         String.IsNullOrEmpty(encoding) ? new UTF8Encoding(false) : Encoding.GetEncoding(encoding)));

      public void WriteLine( string line ) => Try(() => writer.WriteLine(line));

      public void Close( ) => Try(() => { writer?.Dispose(); writer = null; });

      private void Try( Action step )
      {
         try
         {
            step();
            ErrCode = 0;
            ErrDescription = "";
         }
         catch ( Exception e )
         {
            ErrCode = 1;
            ErrDescription = e.Message;
         }
      }
   }
}

namespace GeneXus.Encryption
{
   /// <summary>The keys of the session cookie, from the settings (hexadecimal AES keys).</summary>
   public static class Crypto
   {
      public static string GetEncryptionKey( ) => GxContext.Settings["Crypto:EncryptionKey"];
      public static string GetServerKey( ) => GxContext.Settings["Crypto:ServerKey"];
   }
}
