using System;
using System.IO;
using System.Net.Http;
using System.Text;
using GeneXus.Application;
using GeneXus.Programs;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Data.Sqlite;
using Xunit;

// Each host sets the program-wide settings and physical path at its start: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MarcaHomologa.Tests
{
   /// <summary>
   /// The program as its start builds it, served by Kestrel on a loopback port, with the shipped
   /// settings and schema copied into a folder of its own (its content root and physical path).
   /// </summary>
   public sealed class ExportHost : WebApplicationFactory<Program>
   {
      public readonly string Root = Directory.CreateTempSubdirectory("marcahomologa-").FullName;
      private readonly string[] settings;

      /// <param name="settings">Pairs of setting name and value that override the shipped ones.</param>
      public ExportHost( params string[] settings )
      {
         this.settings = settings;
         foreach ( string file in new[] { "appsettings.json", "schema.sql" } )
            File.Copy(Path.Combine(AppContext.BaseDirectory, "shipped", file), Path.Combine(Root, file));
         UseKestrel(0);
         StartServer();
      }

      protected override void ConfigureWebHost( IWebHostBuilder builder )
      {
         builder.UseContentRoot(Root);
         for ( int i = 0; i < settings.Length; i += 2 )
            builder.UseSetting(settings[i], settings[i + 1]);
      }

      public void Sql( string sql, params object[] values )
      {
         using SqliteConnection connection = new SqliteConnection("Data Source=" + Path.Combine(Root, "marcahomologa.db"));
         connection.Open();
         SqliteCommand command = connection.CreateCommand();
         command.CommandText = sql;
         for ( int i = 0; i < values.Length; i++ )
            command.Parameters.AddWithValue("$" + i, values[i] ?? DBNull.Value);
         command.ExecuteNonQuery();
      }

      public void Row( string real, string homo, string user, string date, string hour ) =>
         Sql("INSERT INTO MarcaHomologa VALUES ($0, $1, $2, $3, $4)", real, homo, user, date, hour);

      /// <summary>Saves a value for the signed-in user, as the grid does.</summary>
      public void Save( string key, string xml ) =>
         Sql("INSERT OR REPLACE INTO UserCustomizations VALUES ($0, $1, $2)", GxContext.Settings["SignIn:UserId"], key, xml);

      public HttpResponseMessage Get( ) => CreateClient().GetAsync("/marcahomologawwexportcsv.aspx").Result;

      public string[] ExportFiles( ) => Directory.GetFiles(Root, "MarcaHomologaWWExportCSV-*.csv");

      /// <summary>A caller's context with the data stores that the settings name.</summary>
      public static GxContext NewContext( )
      {
         GxContext context = new GxContext();
         DataStoreUtil.LoadDataStores(context);
         return context;
      }

      /// <summary>
      /// Runs the export inside the caller's context, bound to a request of its own, and gives
      /// back what it wrote into that request's response.
      /// </summary>
      public static string ExecuteInContext( GxContext context )
      {
         DefaultHttpContext request = new DefaultHttpContext();
         request.Response.Body = new MemoryStream();
         context.HttpContext = request;
         new marcahomologawwexportcsv(context).execute();
         return Encoding.UTF8.GetString(((MemoryStream)request.Response.Body).ToArray());
      }

      public static string[] Lines( string body ) => body.Replace("\r", "").TrimEnd('\n').Split('\n');

      protected override void Dispose( bool disposing )
      {
         base.Dispose(disposing);
         SqliteConnection.ClearAllPools();
         if ( Directory.Exists(Root) )
            Directory.Delete(Root, true);
      }
   }
}
