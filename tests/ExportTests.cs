/*
 * Tests the CSV export end to end. Each test builds its own ExportHost over a fresh database and
 * inserts rows. It saves any layout or grid state before requesting the export, either over HTTP
 * or by running the program in a caller's context. Assertions cover headers, lines, the file left
 * under Root, and the permission, file-error and background paths.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using GeneXus.Application;
using GeneXus.Programs;
using Microsoft.Data.Sqlite;
using Xunit;

namespace MarcaHomologa.Tests
{
   public class ExportTests
   {
      /// <summary>
      /// Expected lines for AddThreeRows: the stored date 2024-01-05 comes out as 05/01/24, and
      /// Puma's three null columns come out as empty cells.
      /// </summary>
      private static readonly string[] ThreeRows = {
         "Real;Homo;Usuario;Fecha;Hora",
         "Adidas;AD;luis;05/01/24;08:15:00",
         "Nike;ZN;ana;10/02/24;10:30:00",
         "Puma;PU;;;" };

      private static void AddThreeRows( ExportHost host )
      {
         host.Row("Adidas", "AD", "luis", "2024-01-05", "08:15:00");
         host.Row("Nike", "ZN", "ana", "2024-02-10", "10:30:00");
         host.Row("Puma", "PU", null, null, null);
      }

      [Fact]
      public void DefaultExportIsServedAndKeptInTheFile( )
      {
         using ExportHost host = new ExportHost();
         AddThreeRows(host);
         HttpResponseMessage response = host.Get();
         string body = response.Content.ReadAsStringAsync().Result;
         Assert.Equal(HttpStatusCode.OK, response.StatusCode);
         Assert.Equal("text/csv", response.Content.Headers.ContentType.MediaType);
         Assert.Equal("attachment;filename=MarcaHomologaWWExportCSV.csv", response.Content.Headers.NonValidated["Content-Disposition"].ToString());
         Assert.Contains(response.Headers.GetValues("Set-Cookie"), cookie => cookie.StartsWith("GX_SESSION_ID="));
         Assert.Equal(ThreeRows, ExportHost.Lines(body));
         // The served body must equal the one file the export leaves in the host's folder.
         Assert.Equal(body, File.ReadAllText(Assert.Single(host.ExportFiles())));
      }

      [Fact]
      public void SavedLayoutIsMergedOverTheDefaults( )
      {
         using ExportHost host = new ExportHost();
         host.Row("Nike", "ZN", "ana", "2024-02-10", "10:30:00");
         // The expected line shows each semicolon inside a cell turned into a comma, while the =
         // ending a= stays.
         host.Row("A;B", "a=", "x;y", null, null);
         host.Save("MarcaHomologaWWColumnsSelector", "<WWPColumnsSelector><Columns>"
            + "<Column><ColumnName>MarcaHomoHora</ColumnName><DisplayName>Hora</DisplayName><IsVisible>true</IsVisible><Order>1</Order></Column>"
            + "<Column><ColumnName>MarcaHomoUsuario</ColumnName><DisplayName>Usuario</DisplayName><IsVisible>false</IsVisible><Order>4</Order></Column>"
            + "<Column><ColumnName>MarcaNombre</ColumnName><DisplayName>Nombre</DisplayName><IsVisible>true</IsVisible><Order>0</Order></Column>"
            + "</Columns></WWPColumnsSelector>");
         // The saved Hora entry (order 1) moves Hora to the front, Usuario (visible false) is
         // dropped, and MarcaNombre, which names no export column, adds none. Real, Homo and
         // Fecha, absent from the saved layout, still follow.
         Assert.Equal(new[] { "Hora;Real;Homo;Fecha", "10:30:00;Nike;ZN;10/02/24", ";A,B;a=;" },
            ExportHost.Lines(host.Get().Content.ReadAsStringAsync().Result));
      }

      [Fact]
      public void SessionLayoutWinsAndHiddenColumnsAreLeftOut( )
      {
         using ExportHost host = new ExportHost();
         host.Row("Nike", "ZN", "ana", "2024-02-10", "10:30:00");
         host.Save("MarcaHomologaWWColumnsSelector", Layout(("MarcaReal", "Real", true), ("MarcaHomo", "Homo", true)));
         GxContext context = ExportHost.NewContext();
         // The session layout replaces the saved one whole: Homo and Hora, which it does not list,
         // are left out too.
         context.GetSession().Set("MarcaHomologaWWColumnsSelector",
            Layout(("MarcaHomoFecha", "Fecha", true), ("MarcaReal", "Real", false), ("MarcaHomoUsuario", "Usuario", true)));
         Assert.Equal(new[] { "Fecha;Usuario", "10/02/24;ana" }, ExportHost.Lines(ExportHost.ExecuteInContext(context)));

         context = ExportHost.NewContext();
         context.GetSession().Set("MarcaHomologaWWColumnsSelector", Layout(("MarcaReal", "Real", false)));
         // With every listed column hidden, not even a header line is written.
         Assert.Equal("", ExportHost.ExecuteInContext(context).Trim());
      }

      private static string Layout( params (string name, string title, bool visible)[] columns ) =>
         "<WWPColumnsSelector><Columns>" + string.Concat(columns.Select((column, i) =>
            $"<Column><ColumnName>{column.name}</ColumnName><DisplayName>{column.title}</DisplayName><IsVisible>{(column.visible ? "true" : "false")}</IsVisible><Order>{i + 1}</Order></Column>"))
         + "</Columns></WWPColumnsSelector>";

      [Fact]
      public void CellsCannotBeReadAsFormulasNorSplit( )
      {
         using ExportHost host = new ExportHost();
         foreach ( string real in new[] { "=SUM(A1)", "+1", "-2", "@x", "A;B", "a=b" } )
            host.Row(real, "AD", "luis", "2024-01-05", "08:15:00");
         // OrderedBy 2 sorts by MarcaReal, so the lines follow the ordinal order of the original
         // values: + (43), - (45), = (61), @ (64), then A and a.
         host.Save("MarcaHomologaWWGridState", "<WWPGridState><OrderedBy>2</OrderedBy></WWPGridState>");
         string[] reals = ExportHost.Lines(host.Get().Content.ReadAsStringAsync().Result).Skip(1).Select(line => line.Split(';')[0]).ToArray();
         // Cells beginning with =, +, - or @ gain a leading apostrophe, a later = is kept, and
         // semicolons become commas.
         Assert.Equal(new[] { "'+1", "'-2", "'=SUM(A1)", "'@x", "A,B", "a=b" }, reals);
      }

      [Fact]
      public void UnauthorizedUserGetsAnEmptyReply( )
      {
         using ExportHost host = new ExportHost("SignIn:FunctionalityKeys:0", "marcahomologa_Other");
         AddThreeRows(host);
         HttpResponseMessage response = host.Get();
         Assert.Equal(HttpStatusCode.OK, response.StatusCode);
         Assert.Equal("", response.Content.ReadAsStringAsync().Result);
         Assert.Null(response.Content.Headers.ContentType);
         Assert.False(response.Content.Headers.Contains("Content-Disposition"));
         Assert.Empty(host.ExportFiles());
      }

      [Fact]
      public void FileThatCannotBeCreatedRepliesItsError( )
      {
         using ExportHost host = new ExportHost();
         AddThreeRows(host);
         // Directories take every name from -0.csv to -9999.csv, so the export file cannot be
         // created. The reply is expected to carry the error, naming the file, instead of the CSV.
         for ( int i = 0; i < 10000; i++ )
            Directory.CreateDirectory(Path.Combine(host.Root, "MarcaHomologaWWExportCSV-" + i + ".csv"));
         HttpResponseMessage response = host.Get();
         string body = response.Content.ReadAsStringAsync().Result;
         Assert.Equal(HttpStatusCode.OK, response.StatusCode);
         Assert.Contains("MarcaHomologaWWExportCSV-", body);
         Assert.DoesNotContain("Real;", body);
         Assert.False(response.Content.Headers.Contains("Content-Disposition"));
      }

      [Fact]
      public void ExecuteInCallersContextAnswersItsRequestAndLeavesItsConnectionOpen( )
      {
         using ExportHost host = new ExportHost();
         AddThreeRows(host);
         GxContext context = ExportHost.NewContext();
         // Taken before the run, so the count afterwards shows the caller's connection still open.
         // SQLite returns COUNT as a 64-bit integer, hence 3L.
         SqliteConnection connection = context.GetDataStore("Default").Connection;
         Assert.Equal(ThreeRows, ExportHost.Lines(ExportHost.ExecuteInContext(context)));
         SqliteCommand count = connection.CreateCommand();
         count.CommandText = "SELECT COUNT(*) FROM MarcaHomologa";
         Assert.Equal(3L, count.ExecuteScalar());
      }

      [Fact]
      public void ExecuteSubmitWritesTheFileInTheBackground( )
      {
         using ExportHost host = new ExportHost();
         AddThreeRows(host);
         GxContext caller = new GxContext();
         new marcahomologawwexportcsv(caller).executeSubmit();
         string[] lines = null;
         // Polls up to 100 times, 100 ms apart, until the single export file holds all three
         // lines. A file still being written fails the comparison and is read again.
         for ( int wait = 0; wait < 100 && ! ThreeRows.SequenceEqual(lines ?? new string[0]); wait++ )
         {
            Thread.Sleep(100);
            string file = host.ExportFiles().SingleOrDefault();
            lines = file == null ? null : ExportHost.Lines(File.ReadAllText(file));
         }
         Assert.Equal(ThreeRows, lines);
      }
   }
}
