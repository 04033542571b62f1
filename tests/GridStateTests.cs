/*
 * Checks how the saved or session grid state steers the export. Each test gets a fresh host with
 * the five constructor rows and saves a state built from State, Filter and Value. It then requests
 * the export and compares MarcaReal line by line. ExportWith always orders by code 2, MarcaReal
 * ascending, so those expectations are alphabetical.
 */
using System;
using System.Linq;
using GeneXus.Application;
using Xunit;

namespace MarcaHomologa.Tests
{
   /// <summary>
   /// The export follows the grid state saved for the signed-in user: five rows whose every
   /// column orders them differently, and the MarcaReal of each exported line, in order.
   /// </summary>
   public sealed class GridStateTests : IDisposable
   {
      /// <summary>
      /// xUnit builds a new instance per test, so each test has its own host and database, removed
      /// by Dispose.
      /// </summary>
      private readonly ExportHost host = new ExportHost();

      public GridStateTests( )
      {
         host.Row("Adidas", "AD", "luis", "2024-01-05", "08:15:00");
         host.Row("Nautica", "NA", "pedro", "2023-12-31", "10:05:00");
         host.Row("Nike", "ZN", "ana", "2024-02-10", "10:30:00");
         host.Row("Puma", "PU", "anabel", "2024-03-20", "17:45:00");
         host.Row("Umbro", "BU", "maria", "1985-06-01", "12:00:00");
      }

      public void Dispose( ) => host.Dispose();

      private static string State( short orderedBy, bool descending, string filterValues, params string[] dynamicFilters ) =>
         $"<WWPGridState><OrderedBy>{orderedBy}</OrderedBy><OrderedDsc>{(descending ? "true" : "false")}</OrderedDsc>"
         + $"<FilterValues>{filterValues}</FilterValues><DynamicFilters>{string.Concat(dynamicFilters)}</DynamicFilters></WWPGridState>";

      private static string Filter( string selected, int op, string value, string valueTo = "" ) =>
         $"<DynamicFilter><Selected>{selected}</Selected><Operator>{op}</Operator><Value>{value}</Value><ValueTo>{valueTo}</ValueTo></DynamicFilter>";

      private static string Value( string name, string value, string valueTo = "" ) =>
         $"<FilterValue><Name>{name}</Name><Value>{value}</Value><ValueTo>{valueTo}</ValueTo></FilterValue>";

      /// <summary>
      /// Drops the header line and keeps each line's first cell, MarcaReal.
      /// </summary>
      private static string[] Reals( string body ) => ExportHost.Lines(body).Skip(1).Select(line => line.Split(';')[0]).ToArray();

      /// <summary>The reals exported, by MarcaReal, with only these dynamic filters saved.</summary>
      private string[] Export( params string[] dynamicFilters ) => ExportWith("", dynamicFilters);

      private string[] ExportWith( string filterValues, params string[] dynamicFilters )
      {
         host.Save("MarcaHomologaWWGridState", State(2, false, filterValues, dynamicFilters));
         return Reals(host.Get().Content.ReadAsStringAsync().Result);
      }

      [Fact]
      public void TextOperatorsStartWithOrContain( )
      {
         // Operator 0 is starts-with and 1 is contains: ik begins no name but lies inside Nike,
         // and na begins no user but lies inside ana and anabel.
         Assert.Empty(Export(Filter("MARCAREAL", 0, "ik")));
         Assert.Equal(new[] { "Nike" }, Export(Filter("MARCAREAL", 1, "ik")));
         Assert.Equal(new[] { "Nautica" }, Export(Filter("MARCAHOMO", 0, "N")));
         Assert.Equal(new[] { "Nautica", "Nike" }, Export(Filter("MARCAHOMO", 1, "N")));
         Assert.Empty(Export(Filter("MARCAHOMOUSUARIO", 0, "na")));
         Assert.Equal(new[] { "Nike", "Puma" }, Export(Filter("MARCAHOMOUSUARIO", 1, "na")));
         Assert.Equal(new[] { "Nautica", "Nike" }, Export(Filter("MARCAHOMOHORA", 0, "10")));
         Assert.Equal(new[] { "Puma" }, Export(Filter("MARCAHOMOHORA", 1, ":45")));
         // A value of blanks counts as no filter and keeps all five rows.
         Assert.Equal(5, Export(Filter("MARCAREAL", 0, "  ")).Length);
      }

      [Fact]
      public void DateOperatorsAndRange( )
      {
         // For dates, 0 is before, 1 equal and 2 after, each strict. 10/02/24 is read day first,
         // so Nike's 2024-02-10 is kept only by 1, and year 85 is read as 1985.
         Assert.Equal(new[] { "Adidas", "Nautica", "Umbro" }, Export(Filter("MARCAHOMOFECHA", 0, "10/02/24")));
         Assert.Equal(new[] { "Nike" }, Export(Filter("MARCAHOMOFECHA", 1, "10/02/24")));
         Assert.Equal(new[] { "Umbro" }, Export(Filter("MARCAHOMOFECHA", 1, "01/06/85")));
         Assert.Equal(new[] { "Puma" }, Export(Filter("MARCAHOMOFECHA", 2, "10/02/24")));
         // Operator 3 is an inclusive range with open ends: 10/02/24 alone keeps Nike and Puma,
         // and 31/12/23 as the upper end keeps Nautica and Umbro.
         Assert.Equal(new[] { "Adidas", "Nike" }, Export(Filter("MARCAHOMOFECHA", 3, "05/01/24", "10/02/24")));
         Assert.Equal(new[] { "Nike", "Puma" }, Export(Filter("MARCAHOMOFECHA", 3, "10/02/24")));
         Assert.Equal(new[] { "Nautica", "Umbro" }, Export(Filter("MARCAHOMOFECHA", 3, "", "31/12/23")));
         Assert.Equal(5, Export(Filter("MARCAHOMOFECHA", 1, "")).Length);
      }

      [Fact]
      public void FiltersTwoAndThreeMustHoldTooAndUnknownSelectorsAddNothing( )
      {
         // The filters combine with AND: contains a keeps Nike, Puma and Umbro; after 01/01/24
         // leaves Nike and Puma; starting 17 leaves Puma. MARCANOMBRE, unknown to the export,
         // filters nothing.
         Assert.Equal(new[] { "Puma" }, Export(Filter("MARCAHOMOUSUARIO", 1, "a"), Filter("MARCAHOMOFECHA", 2, "01/01/24"), Filter("MARCAHOMOHORA", 0, "17")));
         Assert.Equal(new[] { "Umbro" }, Export(Filter("MARCAHOMOUSUARIO", 1, "a"), Filter("MARCANOMBRE", 0, "x"), Filter("MARCAHOMO", 0, "B")));
      }

      [Fact]
      public void ColumnFiltersWithSelectionFirst( )
      {
         Assert.Equal(new[] { "Nautica", "Nike" }, ExportWith(Value("TFMARCAREAL", "N")));
         // A _SEL value overrides the text filter of its column: N keeps Nautica and Nike, but
         // selecting Puma exports only Puma. Selection matches whole values, so ana keeps Nike but
         // not anabel.
         Assert.Equal(new[] { "Puma" }, ExportWith(Value("TFMARCAREAL", "N") + Value("TFMARCAREAL_SEL", "Puma")));
         Assert.Equal(new[] { "Adidas" }, ExportWith(Value("TFMARCAHOMO_SEL", "AD")));
         Assert.Equal(new[] { "Nike", "Puma" }, ExportWith(Value("TFMARCAHOMOUSUARIO", "ana")));
         Assert.Equal(new[] { "Nike" }, ExportWith(Value("TFMARCAHOMOUSUARIO", "ana") + Value("TFMARCAHOMOUSUARIO_SEL", "ana")));
         // A date column filter reads Value as from and ValueTo as to, inclusive and open-ended
         // like operator 3.
         Assert.Equal(new[] { "Adidas", "Nike" }, ExportWith(Value("TFMARCAHOMOFECHA", "05/01/24", "10/02/24")));
         Assert.Equal(new[] { "Nike", "Puma" }, ExportWith(Value("TFMARCAHOMOFECHA", "10/02/24")));
         Assert.Equal(new[] { "Nautica", "Umbro" }, ExportWith(Value("TFMARCAHOMOFECHA", "", "31/12/23")));
         Assert.Equal(new[] { "Nautica", "Nike" }, ExportWith(Value("TFMARCAHOMOHORA", "10")));
         Assert.Equal(new[] { "Nike" }, ExportWith(Value("TFMARCAHOMOHORA", "10") + Value("TFMARCAHOMOHORA_SEL", "10:30:00")));
      }

      [Fact]
      public void OrderCodesSortAscendingAndDescending( )
      {
         // Ascending order per code: 1 by MarcaHomo (AD, BU, NA, PU, ZN), 2 by MarcaReal, 3 by
         // user (ana first, pedro last), 4 by date (1985 first), 5 by hour (08:15 to 17:45).
         // Descending must be the exact reverse.
         string[][] ascending = {
            new[] { "Adidas", "Umbro", "Nautica", "Puma", "Nike" },
            new[] { "Adidas", "Nautica", "Nike", "Puma", "Umbro" },
            new[] { "Nike", "Puma", "Adidas", "Umbro", "Nautica" },
            new[] { "Umbro", "Nautica", "Adidas", "Nike", "Puma" },
            new[] { "Adidas", "Nautica", "Nike", "Umbro", "Puma" } };
         for ( short orderedBy = 1; orderedBy <= 5; orderedBy++ )
         {
            host.Save("MarcaHomologaWWGridState", State(orderedBy, false, ""));
            Assert.Equal(ascending[orderedBy - 1], Reals(host.Get().Content.ReadAsStringAsync().Result));
            host.Save("MarcaHomologaWWGridState", State(orderedBy, true, ""));
            Assert.Equal(ascending[orderedBy - 1].Reverse(), Reals(host.Get().Content.ReadAsStringAsync().Result));
         }
      }

      [Fact]
      public void SessionGridStateWinsOverTheSavedOne( )
      {
         // The saved state would keep Nike, but the session state on the caller's context is
         // applied instead.
         host.Save("MarcaHomologaWWGridState", State(2, false, "", Filter("MARCAREAL", 0, "Nike")));
         GxContext context = ExportHost.NewContext();
         context.GetSession().Set("MarcaHomologaWWGridState", State(2, false, "", Filter("MARCAREAL", 0, "Pu")));
         Assert.Equal(new[] { "Puma" }, Reals(ExportHost.ExecuteInContext(context)));
      }
   }
}
