/*
 * Builds a semicolon-separated CSV export of the MarcaHomologaWW grid and returns it as an HTTP
 * file attachment, but only if the user holds the marcahomologaww_Execute functionality key.
 * executePrivate runs the subroutines in a fixed order. S111 creates and opens a randomly named
 * text file. S201 and S131 load the saved grid state: ordering, column filters and up to three
 * dynamic filters. S141 writes the header from the column selector, S161 runs cursor 0 with those
 * filters and writes one line per row, and S191 closes the file and attaches it. The subroutines
 * share state only through instance fields; a subroutine stops the run by setting returnInSub, and
 * S121 is the shared error check after each file operation.
 */
using System;
using System.IO;
using System.Web;
using System.Xml.Serialization;
using GeneXus;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using GeneXus.Image;
using GeneXus.Search;
using GeneXus.Utils;
using GeneXus.WebControls;
using GeneXus.XML;
using GeneXus.Services;
using GeneXus.Storage;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.Programs;
using System.Net.Security;
using GeneXus.Programs.wwpbaseobjects;
using System.Web.SessionState;
namespace GeneXus.Programs {
   /// <summary>
   /// Web procedure that keeps every filter, column and cursor value in instance fields that
   /// initialize resets. IRequiresSessionState gives it the session, where the grid state and
   /// column selector are read.
   /// </summary>
   public class marcahomologawwexportcsv : GXWebProcedure, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// HTTP entry point. It makes sure a session cookie exists, derives GXKey from it and reads
      /// the first request parameter when none have been read yet. It runs the export only while
      /// GxWebError is still 0, and calls cleanup in every case.
      /// </summary>
      public override void webExecute( )
      {
         this.context.SetDefaultTheme("WorkWithPlusTheme");
         initialize();
         // When the request has no GX_SESSION_ID cookie (empty after right trim), a new one is
         // issued. It holds the encryption key encrypted with the server key, its expiry is
         // DateTime.MinValue, and its secure flag comes from context.GetHttpSecure().
         if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
         {
            gxcookieaux = context.SetCookie( "GX_SESSION_ID", Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", (DateTime)(DateTime.MinValue), "", (int)(context.GetHttpSecure( )));
         }
         // Decrypts the cookie value with the server key to obtain GXKey, reversing the Encrypt64
         // used when the cookie is issued.
         GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( )) ;
         // Parameters are fetched only when nGotPars is still 0; the first one is kept in
         // gxfirstwebparm.
         if ( nGotPars == 0 )
         {
            entryPointCalled = false;
            gxfirstwebparm = GetNextPar( );
            toggleJsOutput = isJsOutputEnabled( );
            if ( toggleJsOutput )
            {
            }
         }
         if ( GxWebError == 0 )
         {
            executePrivate();
         }
         cleanup();
      }

      /// <summary>
      /// Standalone constructor. It creates its own context, loads the data stores and marks the
      /// instance as main, so cleanup closes the connections it opened.
      /// </summary>
      public marcahomologawwexportcsv( )
      {
         context = new GxContext();
         DataStoreUtil.LoadDataStores(context);
         dsEvvorioReport = context.GetDataStore("EvvorioReport");
         dsAzure = context.GetDataStore("Azure");
         dsActa = context.GetDataStore("Acta");
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
         IsMain = true ;
         context.SetDefaultTheme("WorkWithPlusTheme");
      }

      /// <summary>
      /// Constructor for calls from another program. It reuses the caller's context and data stores
      /// and sets IsMain to false, so cleanup leaves the caller's connections open.
      /// </summary>
      public marcahomologawwexportcsv( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsEvvorioReport = context.GetDataStore("EvvorioReport");
         dsAzure = context.GetDataStore("Azure");
         dsActa = context.GetDataStore("Acta");
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// Entry for in-process callers. initialize must run before executePrivate because it creates
      /// the file, session, response and cursor objects that the subroutines use.
      /// </summary>
      public void execute( )
      {
         initialize();
         executePrivate();
      }

      /// <summary>
      /// Runs the export on a fresh instance through Submit. That instance's context is set up from
      /// this one's submit configuration and initialized before Submit hands it to
      /// executePrivateCatch as the state object.
      /// </summary>
      public void executeSubmit( )
      {
         marcahomologawwexportcsv objmarcahomologawwexportcsv;
         objmarcahomologawwexportcsv = new marcahomologawwexportcsv();
         objmarcahomologawwexportcsv.context.SetSubmitInitialConfig(context);
         objmarcahomologawwexportcsv.initialize();
         Submit( executePrivateCatch,objmarcahomologawwexportcsv);
      }

      /// <summary>
      /// Callback for Submit. It casts the state back to this class and runs its export; any
      /// exception is written to the event log under "Design" and then rethrown, so it still
      /// propagates.
      /// </summary>
      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((marcahomologawwexportcsv)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("Design", e);
            throw;
         }
      }

      /// <summary>
      /// Checks authorization, then runs the export steps in the order they depend on. The file
      /// must be open before the header and rows are written. S201 must load the filters before
      /// S161 builds the query, and S141 must load and sort the column selector before S161 uses it
      /// for each row. Any step that leaves returnInSub set ends the chain after cleanup. An
      /// unauthorized user gets no file; only a pending redirect, if any, is performed.
      /// </summary>
      private void executePrivate( )
      {
         // The authorization helper returns its result through an out argument, so a temporary
         // receives it and is copied back into AV8IsAuthorized.
         GXt_boolean1 = AV8IsAuthorized;
         new GeneXus.Programs.wwpbaseobjects.secgamisauthbyfunctionalitykey(context ).execute( "marcahomologaww_Execute", out  GXt_boolean1) ;
         AV8IsAuthorized = GXt_boolean1;
         if ( AV8IsAuthorized )
         {
            // Loads the WWP context for the current request before any export step runs.
            new GeneXus.Programs.wwpbaseobjects.loadwwpcontext(context ).execute( out  AV9WWPContext) ;
            /* Execute user subroutine: 'S111' */
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
            /* Execute user subroutine: 'S201' */
            S201 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
            /* Execute user subroutine: 'S141' */
            S141 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
            /* Execute user subroutine: 'S161' */
            S161 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
            /* Execute user subroutine: 'S191' */
            S191 ();
            if ( returnInSub )
            {
               cleanup();
               if (true) return;
            }
         }
         // Performs a redirect queued on the context, then clears the stored location so it is not
         // issued again.
         if ( context.WillRedirect( ) )
         {
            context.Redirect( context.wjLoc );
            context.wjLoc = "";
         }
         cleanup();
      }

      /// <summary>
      /// Creates the export file and opens it for writing, with S121 checking the status after each
      /// step. The name embeds a random integer formatted with width 8 and no decimals, then
      /// trimmed. For example, a random value of 0.4321 gives 4321 and the file
      /// MarcaHomologaWWExportCSV-4321.csv.
      /// </summary>
      protected void S111( )
      {
         returnInSub = false;
         AV14Random = (int)(NumberUtil.Random( )*10000);
         AV12Filename = "MarcaHomologaWWExportCSV-" + StringUtil.Trim( StringUtil.Str( (decimal)(AV14Random), 8, 0)) + ".csv";
         AV11TextFile.Source = AV12Filename;
         // If Create fails, S121 reports the error and sets returnInSub, so the method returns
         // before OpenWrite is attempted.
         AV11TextFile.Create();
         /* Execute user subroutine: 'S121' */
         S121 ();
         if (returnInSub) return;
         AV11TextFile.OpenWrite("");
         /* Execute user subroutine: 'S121' */
         S121 ();
         if (returnInSub) return;
      }

      /// <summary>
      /// Unpacks up to three dynamic filters from the grid state into three field sets with
      /// suffixes 1, 2 and 3. Each filter's selector decides which field gets its value. MARCAREAL,
      /// MARCAHOMO, MARCAHOMOUSUARIO and MARCAHOMOHORA take the text value, while MARCAHOMOFECHA
      /// parses Value and Valueto as a date range. A selector that matches none of these leaves
      /// only the selector and nothing else stored. Filters are read by position with 1-based Item
      /// indices.
      /// </summary>
      protected void S131( )
      {
         returnInSub = false;
         if ( AV44GridState.gxTpr_Dynamicfilters.Count >= 1 )
         {
            AV42GridStateDynamicFilter = ((SdtWWPGridState_DynamicFilter)AV44GridState.gxTpr_Dynamicfilters.Item(1));
            AV31DynamicFiltersSelector1 = AV42GridStateDynamicFilter.gxTpr_Selected;
            if ( StringUtil.StrCmp(AV31DynamicFiltersSelector1, "MARCAREAL") == 0 )
            {
               AV32DynamicFiltersOperator1 = AV42GridStateDynamicFilter.gxTpr_Operator;
               AV56MarcaReal1 = AV42GridStateDynamicFilter.gxTpr_Value;
            }
            else if ( StringUtil.StrCmp(AV31DynamicFiltersSelector1, "MARCAHOMO") == 0 )
            {
               AV32DynamicFiltersOperator1 = AV42GridStateDynamicFilter.gxTpr_Operator;
               AV33MarcaHomo1 = AV42GridStateDynamicFilter.gxTpr_Value;
            }
            else if ( StringUtil.StrCmp(AV31DynamicFiltersSelector1, "MARCAHOMOUSUARIO") == 0 )
            {
               AV32DynamicFiltersOperator1 = AV42GridStateDynamicFilter.gxTpr_Operator;
               AV57MarcaHomoUsuario1 = AV42GridStateDynamicFilter.gxTpr_Value;
            }
            else if ( StringUtil.StrCmp(AV31DynamicFiltersSelector1, "MARCAHOMOFECHA") == 0 )
            {
               AV32DynamicFiltersOperator1 = AV42GridStateDynamicFilter.gxTpr_Operator;
               // CToD with format 2 turns the stored text into dates for the lower and upper
               // bounds. Filters 2 and 3 parse their date ranges the same way.
               AV58MarcaHomoFecha1 = context.localUtil.CToD( AV42GridStateDynamicFilter.gxTpr_Value, 2);
               AV59MarcaHomoFecha_To1 = context.localUtil.CToD( AV42GridStateDynamicFilter.gxTpr_Valueto, 2);
            }
            else if ( StringUtil.StrCmp(AV31DynamicFiltersSelector1, "MARCAHOMOHORA") == 0 )
            {
               AV32DynamicFiltersOperator1 = AV42GridStateDynamicFilter.gxTpr_Operator;
               AV60MarcaHomoHora1 = AV42GridStateDynamicFilter.gxTpr_Value;
            }
            // Only the second and third filters carry an enabled flag, and it is set from the list
            // length alone, even if the selector matches none of the known names. With exactly two
            // filters, for example, DynamicFiltersEnabled2 is true and DynamicFiltersEnabled3
            // keeps its default false.
            if ( AV44GridState.gxTpr_Dynamicfilters.Count >= 2 )
            {
               AV34DynamicFiltersEnabled2 = true;
               AV42GridStateDynamicFilter = ((SdtWWPGridState_DynamicFilter)AV44GridState.gxTpr_Dynamicfilters.Item(2));
               AV35DynamicFiltersSelector2 = AV42GridStateDynamicFilter.gxTpr_Selected;
               if ( StringUtil.StrCmp(AV35DynamicFiltersSelector2, "MARCAREAL") == 0 )
               {
                  AV36DynamicFiltersOperator2 = AV42GridStateDynamicFilter.gxTpr_Operator;
                  AV61MarcaReal2 = AV42GridStateDynamicFilter.gxTpr_Value;
               }
               else if ( StringUtil.StrCmp(AV35DynamicFiltersSelector2, "MARCAHOMO") == 0 )
               {
                  AV36DynamicFiltersOperator2 = AV42GridStateDynamicFilter.gxTpr_Operator;
                  AV37MarcaHomo2 = AV42GridStateDynamicFilter.gxTpr_Value;
               }
               else if ( StringUtil.StrCmp(AV35DynamicFiltersSelector2, "MARCAHOMOUSUARIO") == 0 )
               {
                  AV36DynamicFiltersOperator2 = AV42GridStateDynamicFilter.gxTpr_Operator;
                  AV62MarcaHomoUsuario2 = AV42GridStateDynamicFilter.gxTpr_Value;
               }
               else if ( StringUtil.StrCmp(AV35DynamicFiltersSelector2, "MARCAHOMOFECHA") == 0 )
               {
                  AV36DynamicFiltersOperator2 = AV42GridStateDynamicFilter.gxTpr_Operator;
                  AV63MarcaHomoFecha2 = context.localUtil.CToD( AV42GridStateDynamicFilter.gxTpr_Value, 2);
                  AV64MarcaHomoFecha_To2 = context.localUtil.CToD( AV42GridStateDynamicFilter.gxTpr_Valueto, 2);
               }
               else if ( StringUtil.StrCmp(AV35DynamicFiltersSelector2, "MARCAHOMOHORA") == 0 )
               {
                  AV36DynamicFiltersOperator2 = AV42GridStateDynamicFilter.gxTpr_Operator;
                  AV65MarcaHomoHora2 = AV42GridStateDynamicFilter.gxTpr_Value;
               }
               // This check is nested inside the second-filter check, so a third filter is read
               // only when at least three are present.
               if ( AV44GridState.gxTpr_Dynamicfilters.Count >= 3 )
               {
                  AV38DynamicFiltersEnabled3 = true;
                  AV42GridStateDynamicFilter = ((SdtWWPGridState_DynamicFilter)AV44GridState.gxTpr_Dynamicfilters.Item(3));
                  AV39DynamicFiltersSelector3 = AV42GridStateDynamicFilter.gxTpr_Selected;
                  if ( StringUtil.StrCmp(AV39DynamicFiltersSelector3, "MARCAREAL") == 0 )
                  {
                     AV40DynamicFiltersOperator3 = AV42GridStateDynamicFilter.gxTpr_Operator;
                     AV66MarcaReal3 = AV42GridStateDynamicFilter.gxTpr_Value;
                  }
                  else if ( StringUtil.StrCmp(AV39DynamicFiltersSelector3, "MARCAHOMO") == 0 )
                  {
                     AV40DynamicFiltersOperator3 = AV42GridStateDynamicFilter.gxTpr_Operator;
                     AV41MarcaHomo3 = AV42GridStateDynamicFilter.gxTpr_Value;
                  }
                  else if ( StringUtil.StrCmp(AV39DynamicFiltersSelector3, "MARCAHOMOUSUARIO") == 0 )
                  {
                     AV40DynamicFiltersOperator3 = AV42GridStateDynamicFilter.gxTpr_Operator;
                     AV67MarcaHomoUsuario3 = AV42GridStateDynamicFilter.gxTpr_Value;
                  }
                  else if ( StringUtil.StrCmp(AV39DynamicFiltersSelector3, "MARCAHOMOFECHA") == 0 )
                  {
                     AV40DynamicFiltersOperator3 = AV42GridStateDynamicFilter.gxTpr_Operator;
                     AV68MarcaHomoFecha3 = context.localUtil.CToD( AV42GridStateDynamicFilter.gxTpr_Value, 2);
                     AV69MarcaHomoFecha_To3 = context.localUtil.CToD( AV42GridStateDynamicFilter.gxTpr_Valueto, 2);
                  }
                  else if ( StringUtil.StrCmp(AV39DynamicFiltersSelector3, "MARCAHOMOHORA") == 0 )
                  {
                     AV40DynamicFiltersOperator3 = AV42GridStateDynamicFilter.gxTpr_Operator;
                     AV70MarcaHomoHora3 = AV42GridStateDynamicFilter.gxTpr_Value;
                  }
               }
            }
         }
      }

      /// <summary>
      /// Writes the header line from the column selector. The selector stays loaded and sorted in
      /// AV16ColumnsSelector for S161 to use on every row.
      /// </summary>
      protected void S141( )
      {
         /* 'WRITEHEADER' Routine */
         returnInSub = false;
         AV15TextFileLine = "";
         // A column selector kept in the session under MarcaHomologaWWColumnsSelector takes
         // precedence. Only when that entry is empty does S151 build the defaults and apply the
         // user's saved layout.
         if ( StringUtil.StrCmp(AV20Session.Get("MarcaHomologaWWColumnsSelector"), "") != 0 )
         {
            AV19ColumnsSelectorXML = AV20Session.Get("MarcaHomologaWWColumnsSelector");
            AV16ColumnsSelector.FromXml(AV19ColumnsSelectorXML, null, "", "");
         }
         else
         {
            /* Execute user subroutine: 'S151' */
            S151 ();
            if (returnInSub) return;
         }
         // Sorting by Order fixes the column sequence for the header, and S161 walks this same
         // sorted collection, so data cells line up under their headings.
         AV16ColumnsSelector.gxTpr_Columns.Sort("Order");
         AV73GXV1 = 1;
         while ( AV73GXV1 <= AV16ColumnsSelector.gxTpr_Columns.Count )
         {
            AV18ColumnsSelector_Column = ((SdtWWPColumnsSelector_Column)AV16ColumnsSelector.gxTpr_Columns.Item(AV73GXV1));
            if ( AV18ColumnsSelector_Column.gxTpr_Isvisible )
            {
               // Each visible column adds a ';' followed by its display name, with any ';' in the
               // name replaced by ','. For visible columns Real and Homo, the line becomes
               // ";Real;Homo".
               AV15TextFileLine = AV15TextFileLine + ";" + StringUtil.StringReplace( AV18ColumnsSelector_Column.gxTpr_Displayname, ";", ",");
            }
            AV73GXV1 = (int)(AV73GXV1+1);
         }
         // Substring from position 2 to the end drops the leading ';', so ";Real;Homo" is written
         // as "Real;Homo". If no column is visible the line stays empty and no header is written.
         if ( StringUtil.Len( AV15TextFileLine) > 0 )
         {
            AV11TextFile.WriteLine(StringUtil.Substring( AV15TextFileLine, 2, -1));
         }
      }

      /// <summary>
      /// Runs the data query and writes one CSV line per returned row. The filter values are first
      /// copied into the Marcahomologawwds_ fields. dynParam receives those copies together with
      /// the row column fields and the ordering to set up cursor 0. execute then receives the same
      /// values, with the text filters turned into '%' patterns. The loop ends early and closes the
      /// cursor if the before-line or after-line hook sets returnInSub.
      /// </summary>
      protected void S161( )
      {
         /* 'LOADCURSOR' Routine */
         returnInSub = false;
         // The copies must be taken after S201 and S131 have filled the filter fields; called
         // earlier, the query would use the initial empty values.
         AV75Marcahomologawwds_1_dynamicfiltersselector1 = AV31DynamicFiltersSelector1;
         AV76Marcahomologawwds_2_dynamicfiltersoperator1 = AV32DynamicFiltersOperator1;
         AV77Marcahomologawwds_3_marcareal1 = AV56MarcaReal1;
         AV78Marcahomologawwds_4_marcahomo1 = AV33MarcaHomo1;
         AV79Marcahomologawwds_5_marcahomousuario1 = AV57MarcaHomoUsuario1;
         AV80Marcahomologawwds_6_marcahomofecha1 = AV58MarcaHomoFecha1;
         AV81Marcahomologawwds_7_marcahomofecha_to1 = AV59MarcaHomoFecha_To1;
         AV82Marcahomologawwds_8_marcahomohora1 = AV60MarcaHomoHora1;
         AV83Marcahomologawwds_9_dynamicfiltersenabled2 = AV34DynamicFiltersEnabled2;
         AV84Marcahomologawwds_10_dynamicfiltersselector2 = AV35DynamicFiltersSelector2;
         AV85Marcahomologawwds_11_dynamicfiltersoperator2 = AV36DynamicFiltersOperator2;
         AV86Marcahomologawwds_12_marcareal2 = AV61MarcaReal2;
         AV87Marcahomologawwds_13_marcahomo2 = AV37MarcaHomo2;
         AV88Marcahomologawwds_14_marcahomousuario2 = AV62MarcaHomoUsuario2;
         AV89Marcahomologawwds_15_marcahomofecha2 = AV63MarcaHomoFecha2;
         AV90Marcahomologawwds_16_marcahomofecha_to2 = AV64MarcaHomoFecha_To2;
         AV91Marcahomologawwds_17_marcahomohora2 = AV65MarcaHomoHora2;
         AV92Marcahomologawwds_18_dynamicfiltersenabled3 = AV38DynamicFiltersEnabled3;
         AV93Marcahomologawwds_19_dynamicfiltersselector3 = AV39DynamicFiltersSelector3;
         AV94Marcahomologawwds_20_dynamicfiltersoperator3 = AV40DynamicFiltersOperator3;
         AV95Marcahomologawwds_21_marcareal3 = AV66MarcaReal3;
         AV96Marcahomologawwds_22_marcahomo3 = AV41MarcaHomo3;
         AV97Marcahomologawwds_23_marcahomousuario3 = AV67MarcaHomoUsuario3;
         AV98Marcahomologawwds_24_marcahomofecha3 = AV68MarcaHomoFecha3;
         AV99Marcahomologawwds_25_marcahomofecha_to3 = AV69MarcaHomoFecha_To3;
         AV100Marcahomologawwds_26_marcahomohora3 = AV70MarcaHomoHora3;
         AV101Marcahomologawwds_27_tfmarcareal = AV46TFMarcaReal;
         AV102Marcahomologawwds_28_tfmarcareal_sel = AV47TFMarcaReal_Sel;
         AV103Marcahomologawwds_29_tfmarcahomo = AV48TFMarcaHomo;
         AV104Marcahomologawwds_30_tfmarcahomo_sel = AV49TFMarcaHomo_Sel;
         AV105Marcahomologawwds_31_tfmarcahomousuario = AV50TFMarcaHomoUsuario;
         AV106Marcahomologawwds_32_tfmarcahomousuario_sel = AV51TFMarcaHomoUsuario_Sel;
         AV107Marcahomologawwds_33_tfmarcahomofecha = AV52TFMarcaHomoFecha;
         AV108Marcahomologawwds_34_tfmarcahomofecha_to = AV53TFMarcaHomoFecha_To;
         AV109Marcahomologawwds_35_tfmarcahomohora = AV54TFMarcaHomoHora;
         AV110Marcahomologawwds_36_tfmarcahomohora_sel = AV55TFMarcaHomoHora_Sel;
         // The values in this array are positional, so inserting or reordering one changes which
         // slot every later value lands in.
         pr_default.dynParam(0, new Object[]{ new Object[]{
                                              AV75Marcahomologawwds_1_dynamicfiltersselector1 ,
                                              AV76Marcahomologawwds_2_dynamicfiltersoperator1 ,
                                              AV77Marcahomologawwds_3_marcareal1 ,
                                              AV78Marcahomologawwds_4_marcahomo1 ,
                                              AV79Marcahomologawwds_5_marcahomousuario1 ,
                                              AV80Marcahomologawwds_6_marcahomofecha1 ,
                                              AV81Marcahomologawwds_7_marcahomofecha_to1 ,
                                              AV82Marcahomologawwds_8_marcahomohora1 ,
                                              AV83Marcahomologawwds_9_dynamicfiltersenabled2 ,
                                              AV84Marcahomologawwds_10_dynamicfiltersselector2 ,
                                              AV85Marcahomologawwds_11_dynamicfiltersoperator2 ,
                                              AV86Marcahomologawwds_12_marcareal2 ,
                                              AV87Marcahomologawwds_13_marcahomo2 ,
                                              AV88Marcahomologawwds_14_marcahomousuario2 ,
                                              AV89Marcahomologawwds_15_marcahomofecha2 ,
                                              AV90Marcahomologawwds_16_marcahomofecha_to2 ,
                                              AV91Marcahomologawwds_17_marcahomohora2 ,
                                              AV92Marcahomologawwds_18_dynamicfiltersenabled3 ,
                                              AV93Marcahomologawwds_19_dynamicfiltersselector3 ,
                                              AV94Marcahomologawwds_20_dynamicfiltersoperator3 ,
                                              AV95Marcahomologawwds_21_marcareal3 ,
                                              AV96Marcahomologawwds_22_marcahomo3 ,
                                              AV97Marcahomologawwds_23_marcahomousuario3 ,
                                              AV98Marcahomologawwds_24_marcahomofecha3 ,
                                              AV99Marcahomologawwds_25_marcahomofecha_to3 ,
                                              AV100Marcahomologawwds_26_marcahomohora3 ,
                                              AV102Marcahomologawwds_28_tfmarcareal_sel ,
                                              AV101Marcahomologawwds_27_tfmarcareal ,
                                              AV104Marcahomologawwds_30_tfmarcahomo_sel ,
                                              AV103Marcahomologawwds_29_tfmarcahomo ,
                                              AV106Marcahomologawwds_32_tfmarcahomousuario_sel ,
                                              AV105Marcahomologawwds_31_tfmarcahomousuario ,
                                              AV107Marcahomologawwds_33_tfmarcahomofecha ,
                                              AV108Marcahomologawwds_34_tfmarcahomofecha_to ,
                                              AV110Marcahomologawwds_36_tfmarcahomohora_sel ,
                                              AV109Marcahomologawwds_35_tfmarcahomohora ,
                                              A1023MarcaReal ,
                                              A1024MarcaHomo ,
                                              A1030MarcaHomoUsuario ,
                                              A1031MarcaHomoFecha ,
                                              A1032MarcaHomoHora ,
                                              A1021MarcaNombre ,
                                              AV29OrderedBy ,
                                              AV30OrderedDsc } ,
                                              new int[]{
                                              2, 8, 8, 10, 2, 8, 8, 10, 2, 8, 8, 8, 8, 10, 10, 8, 10, 10, 2, 10
                                              }
         });
         // Text filters become match patterns using '%', the SQL LIKE wildcard. MarcaReal values
         // are right-trimmed and get one '%' appended, so "ABC  " becomes "ABC%".
         lV77Marcahomologawwds_3_marcareal1 = StringUtil.Concat( StringUtil.RTrim( AV77Marcahomologawwds_3_marcareal1), "%", "");
         lV77Marcahomologawwds_3_marcareal1 = StringUtil.Concat( StringUtil.RTrim( AV77Marcahomologawwds_3_marcareal1), "%", "");
         // The other text filters are right-trimmed and then right-padded with '%' to a fixed
         // length: 2 for MarcaHomo, 30 for MarcaHomoUsuario and 8 for MarcaHomoHora. For example,
         // "A" becomes "A%" at length 2, and "ab" becomes "ab" followed by 28 '%' at length 30.
         lV78Marcahomologawwds_4_marcahomo1 = StringUtil.PadR( StringUtil.RTrim( AV78Marcahomologawwds_4_marcahomo1), 2, "%");
         lV78Marcahomologawwds_4_marcahomo1 = StringUtil.PadR( StringUtil.RTrim( AV78Marcahomologawwds_4_marcahomo1), 2, "%");
         lV79Marcahomologawwds_5_marcahomousuario1 = StringUtil.PadR( StringUtil.RTrim( AV79Marcahomologawwds_5_marcahomousuario1), 30, "%");
         lV79Marcahomologawwds_5_marcahomousuario1 = StringUtil.PadR( StringUtil.RTrim( AV79Marcahomologawwds_5_marcahomousuario1), 30, "%");
         lV82Marcahomologawwds_8_marcahomohora1 = StringUtil.PadR( StringUtil.RTrim( AV82Marcahomologawwds_8_marcahomohora1), 8, "%");
         lV82Marcahomologawwds_8_marcahomohora1 = StringUtil.PadR( StringUtil.RTrim( AV82Marcahomologawwds_8_marcahomohora1), 8, "%");
         lV86Marcahomologawwds_12_marcareal2 = StringUtil.Concat( StringUtil.RTrim( AV86Marcahomologawwds_12_marcareal2), "%", "");
         lV86Marcahomologawwds_12_marcareal2 = StringUtil.Concat( StringUtil.RTrim( AV86Marcahomologawwds_12_marcareal2), "%", "");
         lV87Marcahomologawwds_13_marcahomo2 = StringUtil.PadR( StringUtil.RTrim( AV87Marcahomologawwds_13_marcahomo2), 2, "%");
         lV87Marcahomologawwds_13_marcahomo2 = StringUtil.PadR( StringUtil.RTrim( AV87Marcahomologawwds_13_marcahomo2), 2, "%");
         lV88Marcahomologawwds_14_marcahomousuario2 = StringUtil.PadR( StringUtil.RTrim( AV88Marcahomologawwds_14_marcahomousuario2), 30, "%");
         lV88Marcahomologawwds_14_marcahomousuario2 = StringUtil.PadR( StringUtil.RTrim( AV88Marcahomologawwds_14_marcahomousuario2), 30, "%");
         lV91Marcahomologawwds_17_marcahomohora2 = StringUtil.PadR( StringUtil.RTrim( AV91Marcahomologawwds_17_marcahomohora2), 8, "%");
         lV91Marcahomologawwds_17_marcahomohora2 = StringUtil.PadR( StringUtil.RTrim( AV91Marcahomologawwds_17_marcahomohora2), 8, "%");
         lV95Marcahomologawwds_21_marcareal3 = StringUtil.Concat( StringUtil.RTrim( AV95Marcahomologawwds_21_marcareal3), "%", "");
         lV95Marcahomologawwds_21_marcareal3 = StringUtil.Concat( StringUtil.RTrim( AV95Marcahomologawwds_21_marcareal3), "%", "");
         lV96Marcahomologawwds_22_marcahomo3 = StringUtil.PadR( StringUtil.RTrim( AV96Marcahomologawwds_22_marcahomo3), 2, "%");
         lV96Marcahomologawwds_22_marcahomo3 = StringUtil.PadR( StringUtil.RTrim( AV96Marcahomologawwds_22_marcahomo3), 2, "%");
         lV97Marcahomologawwds_23_marcahomousuario3 = StringUtil.PadR( StringUtil.RTrim( AV97Marcahomologawwds_23_marcahomousuario3), 30, "%");
         lV97Marcahomologawwds_23_marcahomousuario3 = StringUtil.PadR( StringUtil.RTrim( AV97Marcahomologawwds_23_marcahomousuario3), 30, "%");
         lV100Marcahomologawwds_26_marcahomohora3 = StringUtil.PadR( StringUtil.RTrim( AV100Marcahomologawwds_26_marcahomohora3), 8, "%");
         lV100Marcahomologawwds_26_marcahomohora3 = StringUtil.PadR( StringUtil.RTrim( AV100Marcahomologawwds_26_marcahomohora3), 8, "%");
         // Among the column filters, only the free-text MarcaReal, MarcaHomoUsuario and
         // MarcaHomoHora values are turned into patterns. The _sel values and the date range are
         // passed as they are.
         lV101Marcahomologawwds_27_tfmarcareal = StringUtil.Concat( StringUtil.RTrim( AV101Marcahomologawwds_27_tfmarcareal), "%", "");
         lV105Marcahomologawwds_31_tfmarcahomousuario = StringUtil.PadR( StringUtil.RTrim( AV105Marcahomologawwds_31_tfmarcahomousuario), 30, "%");
         lV109Marcahomologawwds_35_tfmarcahomohora = StringUtil.PadR( StringUtil.RTrim( AV109Marcahomologawwds_35_tfmarcahomohora), 8, "%");
         // Each dynamic date value appears four times in this list and each pattern appears twice.
         // The positions are what give each value its role, so the list order must not change.
         pr_default.execute(0, new Object[] {lV77Marcahomologawwds_3_marcareal1, lV77Marcahomologawwds_3_marcareal1, lV78Marcahomologawwds_4_marcahomo1, lV78Marcahomologawwds_4_marcahomo1, lV79Marcahomologawwds_5_marcahomousuario1, lV79Marcahomologawwds_5_marcahomousuario1, AV80Marcahomologawwds_6_marcahomofecha1, AV80Marcahomologawwds_6_marcahomofecha1, AV80Marcahomologawwds_6_marcahomofecha1, AV80Marcahomologawwds_6_marcahomofecha1, AV81Marcahomologawwds_7_marcahomofecha_to1, lV82Marcahomologawwds_8_marcahomohora1, lV82Marcahomologawwds_8_marcahomohora1, lV86Marcahomologawwds_12_marcareal2, lV86Marcahomologawwds_12_marcareal2, lV87Marcahomologawwds_13_marcahomo2, lV87Marcahomologawwds_13_marcahomo2, lV88Marcahomologawwds_14_marcahomousuario2, lV88Marcahomologawwds_14_marcahomousuario2, AV89Marcahomologawwds_15_marcahomofecha2, AV89Marcahomologawwds_15_marcahomofecha2, AV89Marcahomologawwds_15_marcahomofecha2, AV89Marcahomologawwds_15_marcahomofecha2, AV90Marcahomologawwds_16_marcahomofecha_to2, lV91Marcahomologawwds_17_marcahomohora2, lV91Marcahomologawwds_17_marcahomohora2, lV95Marcahomologawwds_21_marcareal3, lV95Marcahomologawwds_21_marcareal3, lV96Marcahomologawwds_22_marcahomo3, lV96Marcahomologawwds_22_marcahomo3, lV97Marcahomologawwds_23_marcahomousuario3, lV97Marcahomologawwds_23_marcahomousuario3, AV98Marcahomologawwds_24_marcahomofecha3, AV98Marcahomologawwds_24_marcahomofecha3, AV98Marcahomologawwds_24_marcahomofecha3, AV98Marcahomologawwds_24_marcahomofecha3, AV99Marcahomologawwds_25_marcahomofecha_to3, lV100Marcahomologawwds_26_marcahomohora3, lV100Marcahomologawwds_26_marcahomohora3, lV101Marcahomologawwds_27_tfmarcareal, AV102Marcahomologawwds_28_tfmarcareal_sel, AV104Marcahomologawwds_30_tfmarcahomo_sel, lV105Marcahomologawwds_31_tfmarcahomousuario, AV106Marcahomologawwds_32_tfmarcahomousuario_sel, AV107Marcahomologawwds_33_tfmarcahomofecha, AV108Marcahomologawwds_34_tfmarcahomofecha_to, lV109Marcahomologawwds_35_tfmarcahomohora, AV110Marcahomologawwds_36_tfmarcahomohora_sel});
         // Rows are read one at a time until the cursor status becomes 101; readNext at the end of
         // the body advances to the next row.
         while ( (pr_default.getStatus(0) != 101) )
         {
            // The cursor fills index 0 of the P00AW2_ buffer arrays registered in initialize.
            // These are copied into the A fields that the column loop reads. The n flags hold each
            // column's null indicator; MarcaReal has no flag.
            A1032MarcaHomoHora = P00AW2_A1032MarcaHomoHora[0];
            n1032MarcaHomoHora = P00AW2_n1032MarcaHomoHora[0];
            A1031MarcaHomoFecha = P00AW2_A1031MarcaHomoFecha[0];
            n1031MarcaHomoFecha = P00AW2_n1031MarcaHomoFecha[0];
            A1030MarcaHomoUsuario = P00AW2_A1030MarcaHomoUsuario[0];
            n1030MarcaHomoUsuario = P00AW2_n1030MarcaHomoUsuario[0];
            A1024MarcaHomo = P00AW2_A1024MarcaHomo[0];
            n1024MarcaHomo = P00AW2_n1024MarcaHomo[0];
            A1023MarcaReal = P00AW2_A1023MarcaReal[0];
            // The line text and the visible-column counter restart for every row, so nothing
            // carries over from the previous row.
            AV15TextFileLine = "";
            AV25VisibleColumnCount = 0;
            /* Execute user subroutine: 'S172' */
            S172 ();
            // If the hook sets returnInSub, the export ends here. The cursor is closed and
            // returnInSub is set again, so executePrivate also stops before S191 attaches the
            // file.
            if ( returnInSub )
            {
               pr_default.close(0);
               returnInSub = true;
               if (true) return;
            }
            AV111GXV2 = 1;
            // Walks the same sorted selector as the header. A visible column whose name matches
            // none of the five known names still gets a separator and counts as written, leaving
            // an empty cell.
            while ( AV111GXV2 <= AV16ColumnsSelector.gxTpr_Columns.Count )
            {
               AV18ColumnsSelector_Column = ((SdtWWPColumnsSelector_Column)AV16ColumnsSelector.gxTpr_Columns.Item(AV111GXV2));
               if ( AV18ColumnsSelector_Column.gxTpr_Isvisible )
               {
                  // The separator goes before every visible column except the first, so three
                  // visible values give "a;b;c" with no leading or trailing ';'.
                  if ( AV25VisibleColumnCount > 0 )
                  {
                     AV15TextFileLine += ";";
                  }
                  if ( StringUtil.StrCmp(AV18ColumnsSelector_Column.gxTpr_Columnname, "MarcaReal") == 0 )
                  {
                     // GXt_char2 is an out argument, so its preset value is replaced by the
                     // helper's result before being appended. Semicolons in the value are turned
                     // into commas first, so the cell stays one column.
                     GXt_char2 = AV15TextFileLine;
                     new GeneXus.Programs.wwpbaseobjects.wwp_export_securetext(context ).execute(  StringUtil.StringReplace( A1023MarcaReal, ";", ","), out  GXt_char2) ;
                     AV15TextFileLine += GXt_char2;
                  }
                  else if ( StringUtil.StrCmp(AV18ColumnsSelector_Column.gxTpr_Columnname, "MarcaHomo") == 0 )
                  {
                     GXt_char2 = AV15TextFileLine;
                     new GeneXus.Programs.wwpbaseobjects.wwp_export_securetext(context ).execute(  StringUtil.StringReplace( A1024MarcaHomo, ";", ","), out  GXt_char2) ;
                     AV15TextFileLine += GXt_char2;
                  }
                  else if ( StringUtil.StrCmp(AV18ColumnsSelector_Column.gxTpr_Columnname, "MarcaHomoUsuario") == 0 )
                  {
                     GXt_char2 = AV15TextFileLine;
                     new GeneXus.Programs.wwpbaseobjects.wwp_export_securetext(context ).execute(  StringUtil.StringReplace( A1030MarcaHomoUsuario, ";", ","), out  GXt_char2) ;
                     AV15TextFileLine += GXt_char2;
                  }
                  else if ( StringUtil.StrCmp(AV18ColumnsSelector_Column.gxTpr_Columnname, "MarcaHomoFecha") == 0 )
                  {
                     // The date is the only column not passed through wwp_export_securetext. DToC
                     // formats it directly with format 2 and '/' as the separator.
                     AV15TextFileLine += context.localUtil.DToC( A1031MarcaHomoFecha, 2, "/");
                  }
                  else if ( StringUtil.StrCmp(AV18ColumnsSelector_Column.gxTpr_Columnname, "MarcaHomoHora") == 0 )
                  {
                     GXt_char2 = AV15TextFileLine;
                     new GeneXus.Programs.wwpbaseobjects.wwp_export_securetext(context ).execute(  StringUtil.StringReplace( A1032MarcaHomoHora, ";", ","), out  GXt_char2) ;
                     AV15TextFileLine += GXt_char2;
                  }
                  AV25VisibleColumnCount = (long)(AV25VisibleColumnCount+1);
               }
               AV111GXV2 = (int)(AV111GXV2+1);
            }
            /* Execute user subroutine: 'S182' */
            S182 ();
            if ( returnInSub )
            {
               pr_default.close(0);
               returnInSub = true;
               if (true) return;
            }
            // The line is written after the after-line hook, so that hook is the last point where
            // AV15TextFileLine can change before it reaches the file.
            AV11TextFile.WriteLine(AV15TextFileLine);
            pr_default.readNext(0);
         }
         // Closes the cursor once every row has been read; the early-exit paths inside the loop
         // close it themselves.
         pr_default.close(0);
      }

      /// <summary>
      /// Closes the file, checks for errors through S121 and, on success, attaches the file to the
      /// HTTP response. Content-Type and Content-Disposition headers are added only for non-Ajax
      /// requests. The download is named MarcaHomologaWWExportCSV.csv whatever random name the file
      /// has on the server.
      /// </summary>
      protected void S191( )
      {
         returnInSub = false;
         AV11TextFile.Close();
         /* Execute user subroutine: 'S121' */
         S121 ();
         if (returnInSub) return;
         if ( AV11TextFile.ErrCode == 0 )
         {
            if ( ! context.isAjaxRequest( ) )
            {
               AV28HttpResponse.AppendHeader("Content-Type", "text/csv");
            }
            if ( ! context.isAjaxRequest( ) )
            {
               AV28HttpResponse.AppendHeader("Content-Disposition", "attachment;filename=MarcaHomologaWWExportCSV.csv");
            }
            // GetAbsoluteName gives the full path of the file created in S111, and that path is
            // what is added to the response.
            AV28HttpResponse.AddFile(AV11TextFile.GetAbsoluteName());
         }
      }

      /// <summary>
      /// Shared error check after each file operation. When the file reports a nonzero ErrCode, it
      /// clears the file name and closes the file. It then writes the error description to the
      /// response instead of the CSV, sets nUserReturn, performs any pending redirect and sets
      /// returnInSub so the caller stops. With ErrCode 0 it only clears returnInSub.
      /// </summary>
      protected void S121( )
      {
         /* 'CHECKSTATUS' Routine */
         returnInSub = false;
         if ( AV11TextFile.ErrCode != 0 )
         {
            AV12Filename = "";
            AV13ErrorMessage = AV11TextFile.ErrDescription;
            AV11TextFile.Close();
            AV28HttpResponse.AddString(AV13ErrorMessage);
            context.nUserReturn = 1;
            if ( context.WillRedirect( ) )
            {
               context.Redirect( context.wjLoc );
               context.wjLoc = "";
            }
            returnInSub = true;
            if (true) return;
         }
      }

      /// <summary>
      /// Builds the default selector with the five export columns, all visible, with display names
      /// Real, Homo, Usuario, Fecha and Hora. A layout saved under MarcaHomologaWWColumnsSelector
      /// is parsed into AV17ColumnsSelectorAux and applied to the defaults through
      /// wwp_columnselector_updatecolumns. An empty or blank saved value keeps the defaults
      /// unchanged.
      /// </summary>
      protected void S151( )
      {
         /* 'LOADCOLUMNSELECTOR' Routine */
         returnInSub = false;
         AV16ColumnsSelector = new GeneXus.Programs.wwpbaseobjects.SdtWWPColumnsSelector(context);
         new GeneXus.Programs.wwpbaseobjects.wwp_columnsselector_add(context ).execute(  ref AV16ColumnsSelector, "MarcaReal", "", "Real", true, "") ;
         new GeneXus.Programs.wwpbaseobjects.wwp_columnsselector_add(context ).execute(  ref AV16ColumnsSelector, "MarcaHomo", "", "Homo", true, "") ;
         new GeneXus.Programs.wwpbaseobjects.wwp_columnsselector_add(context ).execute(  ref AV16ColumnsSelector, "MarcaHomoUsuario", "", "Usuario", true, "") ;
         new GeneXus.Programs.wwpbaseobjects.wwp_columnsselector_add(context ).execute(  ref AV16ColumnsSelector, "MarcaHomoFecha", "", "Fecha", true, "") ;
         new GeneXus.Programs.wwpbaseobjects.wwp_columnsselector_add(context ).execute(  ref AV16ColumnsSelector, "MarcaHomoHora", "", "Hora", true, "") ;
         GXt_char2 = AV21UserCustomValue;
         new GeneXus.Programs.wwpbaseobjects.loadcolumnsselectorstate(context ).execute(  "MarcaHomologaWWColumnsSelector", out  GXt_char2) ;
         AV21UserCustomValue = GXt_char2;
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV21UserCustomValue)) )
         {
            AV17ColumnsSelectorAux.FromXml(AV21UserCustomValue, null, "", "");
            new GeneXus.Programs.wwpbaseobjects.wwp_columnselector_updatecolumns(context ).execute(  ref AV17ColumnsSelectorAux,  ref AV16ColumnsSelector) ;
         }
      }

      /// <summary>
      /// Loads the grid state from the session key MarcaHomologaWWGridState, or from loadgridstate
      /// when that entry is empty. It then takes the ordering and copies each named column filter
      /// into its TF field. Names that match no case are ignored, and a repeated name overwrites
      /// the earlier value. It finishes with S131, so the dynamic filters come from the same grid
      /// state.
      /// </summary>
      protected void S201( )
      {
         /* 'LOADSAVEDFILTERS' Routine */
         returnInSub = false;
         if ( StringUtil.StrCmp(AV20Session.Get("MarcaHomologaWWGridState"), "") == 0 )
         {
            AV44GridState.FromXml(new GeneXus.Programs.wwpbaseobjects.loadgridstate(context).executeUdp(  "MarcaHomologaWWGridState"), null, "", "");
         }
         else
         {
            AV44GridState.FromXml(AV20Session.Get("MarcaHomologaWWGridState"), null, "", "");
         }
         // OrderedBy and OrderedDsc are not applied here; S161 passes them to dynParam along with
         // the filters.
         AV29OrderedBy = AV44GridState.gxTpr_Orderedby;
         AV30OrderedDsc = AV44GridState.gxTpr_Ordereddsc;
         AV112GXV3 = 1;
         while ( AV112GXV3 <= AV44GridState.gxTpr_Filtervalues.Count )
         {
            AV45GridStateFilterValue = ((SdtWWPGridState_FilterValue)AV44GridState.gxTpr_Filtervalues.Item(AV112GXV3));
            if ( StringUtil.StrCmp(AV45GridStateFilterValue.gxTpr_Name, "TFMARCAREAL") == 0 )
            {
               AV46TFMarcaReal = AV45GridStateFilterValue.gxTpr_Value;
            }
            else if ( StringUtil.StrCmp(AV45GridStateFilterValue.gxTpr_Name, "TFMARCAREAL_SEL") == 0 )
            {
               AV47TFMarcaReal_Sel = AV45GridStateFilterValue.gxTpr_Value;
            }
            else if ( StringUtil.StrCmp(AV45GridStateFilterValue.gxTpr_Name, "TFMARCAHOMO") == 0 )
            {
               AV48TFMarcaHomo = AV45GridStateFilterValue.gxTpr_Value;
            }
            else if ( StringUtil.StrCmp(AV45GridStateFilterValue.gxTpr_Name, "TFMARCAHOMO_SEL") == 0 )
            {
               AV49TFMarcaHomo_Sel = AV45GridStateFilterValue.gxTpr_Value;
            }
            else if ( StringUtil.StrCmp(AV45GridStateFilterValue.gxTpr_Name, "TFMARCAHOMOUSUARIO") == 0 )
            {
               AV50TFMarcaHomoUsuario = AV45GridStateFilterValue.gxTpr_Value;
            }
            else if ( StringUtil.StrCmp(AV45GridStateFilterValue.gxTpr_Name, "TFMARCAHOMOUSUARIO_SEL") == 0 )
            {
               AV51TFMarcaHomoUsuario_Sel = AV45GridStateFilterValue.gxTpr_Value;
            }
            else if ( StringUtil.StrCmp(AV45GridStateFilterValue.gxTpr_Name, "TFMARCAHOMOFECHA") == 0 )
            {
               // The date column filter holds a range: Value is the lower bound and Valueto the
               // upper, both parsed with CToD format 2.
               AV52TFMarcaHomoFecha = context.localUtil.CToD( AV45GridStateFilterValue.gxTpr_Value, 2);
               AV53TFMarcaHomoFecha_To = context.localUtil.CToD( AV45GridStateFilterValue.gxTpr_Valueto, 2);
            }
            else if ( StringUtil.StrCmp(AV45GridStateFilterValue.gxTpr_Name, "TFMARCAHOMOHORA") == 0 )
            {
               AV54TFMarcaHomoHora = AV45GridStateFilterValue.gxTpr_Value;
            }
            else if ( StringUtil.StrCmp(AV45GridStateFilterValue.gxTpr_Name, "TFMARCAHOMOHORA_SEL") == 0 )
            {
               AV55TFMarcaHomoHora_Sel = AV45GridStateFilterValue.gxTpr_Value;
            }
            AV112GXV3 = (int)(AV112GXV3+1);
         }
         /* Execute user subroutine: 'S131' */
         S131 ();
         if (returnInSub) return;
      }

      /// <summary>
      /// Per-row hook that runs before the line is built. It only resets returnInSub, so it never
      /// stops the export.
      /// </summary>
      protected void S172( )
      {
         /* 'BEFOREWRITELINE' Routine */
         returnInSub = false;
      }

      /// <summary>
      /// Per-row hook that runs after the line is built and before it is written. It only resets
      /// returnInSub, so it never stops the export.
      /// </summary>
      protected void S182( )
      {
         /* 'AFTERWRITELINE' Routine */
         returnInSub = false;
      }

      /// <summary>
      /// Closes cursors and runs the base cleanup. It closes the data-store connections only when
      /// this instance created its own context (IsMain), then calls ExitApp.
      /// </summary>
      public override void cleanup( )
      {
         CloseOpenCursors();
         base.cleanup();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Gives every field a fresh value before a run. Text becomes empty strings and dates
      /// DateTime.MinValue, and the SDT objects are created new. It also creates the GxFile at the
      /// physical path, the session and response wrappers, and pr_default, the provider for cursor
      /// 0.
      /// </summary>
      public override void initialize( )
      {
         GXKey = "";
         gxfirstwebparm = "";
         AV9WWPContext = new GeneXus.Programs.wwpbaseobjects.SdtWWPContext(context);
         AV12Filename = "";
         // The file object is built with the application's physical path, so the relative name set
         // in S111 is placed under it.
         AV11TextFile = new GxFile( context.GetPhysicalPath( ));
         AV44GridState = new GeneXus.Programs.wwpbaseobjects.SdtWWPGridState(context);
         AV42GridStateDynamicFilter = new GeneXus.Programs.wwpbaseobjects.SdtWWPGridState_DynamicFilter(context);
         AV31DynamicFiltersSelector1 = "";
         AV56MarcaReal1 = "";
         AV33MarcaHomo1 = "";
         AV57MarcaHomoUsuario1 = "";
         // DateTime.MinValue stands as the empty date for each date filter until the grid state
         // supplies one.
         AV58MarcaHomoFecha1 = DateTime.MinValue;
         AV59MarcaHomoFecha_To1 = DateTime.MinValue;
         AV60MarcaHomoHora1 = "";
         AV35DynamicFiltersSelector2 = "";
         AV61MarcaReal2 = "";
         AV37MarcaHomo2 = "";
         AV62MarcaHomoUsuario2 = "";
         AV63MarcaHomoFecha2 = DateTime.MinValue;
         AV64MarcaHomoFecha_To2 = DateTime.MinValue;
         AV65MarcaHomoHora2 = "";
         AV39DynamicFiltersSelector3 = "";
         AV66MarcaReal3 = "";
         AV41MarcaHomo3 = "";
         AV67MarcaHomoUsuario3 = "";
         AV68MarcaHomoFecha3 = DateTime.MinValue;
         AV69MarcaHomoFecha_To3 = DateTime.MinValue;
         AV70MarcaHomoHora3 = "";
         AV15TextFileLine = "";
         AV20Session = context.GetSession();
         AV19ColumnsSelectorXML = "";
         AV16ColumnsSelector = new GeneXus.Programs.wwpbaseobjects.SdtWWPColumnsSelector(context);
         AV18ColumnsSelector_Column = new GeneXus.Programs.wwpbaseobjects.SdtWWPColumnsSelector_Column(context);
         AV75Marcahomologawwds_1_dynamicfiltersselector1 = "";
         AV77Marcahomologawwds_3_marcareal1 = "";
         AV78Marcahomologawwds_4_marcahomo1 = "";
         AV79Marcahomologawwds_5_marcahomousuario1 = "";
         AV80Marcahomologawwds_6_marcahomofecha1 = DateTime.MinValue;
         AV81Marcahomologawwds_7_marcahomofecha_to1 = DateTime.MinValue;
         AV82Marcahomologawwds_8_marcahomohora1 = "";
         AV84Marcahomologawwds_10_dynamicfiltersselector2 = "";
         AV86Marcahomologawwds_12_marcareal2 = "";
         AV87Marcahomologawwds_13_marcahomo2 = "";
         AV88Marcahomologawwds_14_marcahomousuario2 = "";
         AV89Marcahomologawwds_15_marcahomofecha2 = DateTime.MinValue;
         AV90Marcahomologawwds_16_marcahomofecha_to2 = DateTime.MinValue;
         AV91Marcahomologawwds_17_marcahomohora2 = "";
         AV93Marcahomologawwds_19_dynamicfiltersselector3 = "";
         AV95Marcahomologawwds_21_marcareal3 = "";
         AV96Marcahomologawwds_22_marcahomo3 = "";
         AV97Marcahomologawwds_23_marcahomousuario3 = "";
         AV98Marcahomologawwds_24_marcahomofecha3 = DateTime.MinValue;
         AV99Marcahomologawwds_25_marcahomofecha_to3 = DateTime.MinValue;
         AV100Marcahomologawwds_26_marcahomohora3 = "";
         AV101Marcahomologawwds_27_tfmarcareal = "";
         AV46TFMarcaReal = "";
         AV102Marcahomologawwds_28_tfmarcareal_sel = "";
         AV47TFMarcaReal_Sel = "";
         AV103Marcahomologawwds_29_tfmarcahomo = "";
         AV48TFMarcaHomo = "";
         AV104Marcahomologawwds_30_tfmarcahomo_sel = "";
         AV49TFMarcaHomo_Sel = "";
         AV105Marcahomologawwds_31_tfmarcahomousuario = "";
         AV50TFMarcaHomoUsuario = "";
         AV106Marcahomologawwds_32_tfmarcahomousuario_sel = "";
         AV51TFMarcaHomoUsuario_Sel = "";
         AV107Marcahomologawwds_33_tfmarcahomofecha = DateTime.MinValue;
         AV52TFMarcaHomoFecha = DateTime.MinValue;
         AV108Marcahomologawwds_34_tfmarcahomofecha_to = DateTime.MinValue;
         AV53TFMarcaHomoFecha_To = DateTime.MinValue;
         AV109Marcahomologawwds_35_tfmarcahomohora = "";
         AV54TFMarcaHomoHora = "";
         AV110Marcahomologawwds_36_tfmarcahomohora_sel = "";
         AV55TFMarcaHomoHora_Sel = "";
         scmdbuf = "";
         lV77Marcahomologawwds_3_marcareal1 = "";
         lV78Marcahomologawwds_4_marcahomo1 = "";
         lV79Marcahomologawwds_5_marcahomousuario1 = "";
         lV82Marcahomologawwds_8_marcahomohora1 = "";
         lV86Marcahomologawwds_12_marcareal2 = "";
         lV87Marcahomologawwds_13_marcahomo2 = "";
         lV88Marcahomologawwds_14_marcahomousuario2 = "";
         lV91Marcahomologawwds_17_marcahomohora2 = "";
         lV95Marcahomologawwds_21_marcareal3 = "";
         lV96Marcahomologawwds_22_marcahomo3 = "";
         lV97Marcahomologawwds_23_marcahomousuario3 = "";
         lV100Marcahomologawwds_26_marcahomohora3 = "";
         lV101Marcahomologawwds_27_tfmarcareal = "";
         lV105Marcahomologawwds_31_tfmarcahomousuario = "";
         lV109Marcahomologawwds_35_tfmarcahomohora = "";
         A1023MarcaReal = "";
         A1024MarcaHomo = "";
         A1030MarcaHomoUsuario = "";
         A1031MarcaHomoFecha = DateTime.MinValue;
         A1032MarcaHomoHora = "";
         A1021MarcaNombre = "";
         // One-element buffers: the cursor writes the current row's values into index 0, and S161
         // copies them out after each read.
         P00AW2_A1032MarcaHomoHora = new string[] {""} ;
         P00AW2_n1032MarcaHomoHora = new bool[] {false} ;
         P00AW2_A1031MarcaHomoFecha = new DateTime[] {DateTime.MinValue} ;
         P00AW2_n1031MarcaHomoFecha = new bool[] {false} ;
         P00AW2_A1030MarcaHomoUsuario = new string[] {""} ;
         P00AW2_n1030MarcaHomoUsuario = new bool[] {false} ;
         P00AW2_A1024MarcaHomo = new string[] {""} ;
         P00AW2_n1024MarcaHomo = new bool[] {false} ;
         P00AW2_A1023MarcaReal = new string[] {""} ;
         AV28HttpResponse = new GxHttpResponse( context);
         AV13ErrorMessage = "";
         AV21UserCustomValue = "";
         GXt_char2 = "";
         AV17ColumnsSelectorAux = new GeneXus.Programs.wwpbaseobjects.SdtWWPColumnsSelector(context);
         AV45GridStateFilterValue = new GeneXus.Programs.wwpbaseobjects.SdtWWPGridState_FilterValue(context);
         // The buffer arrays are registered in the order the cursor fills them. That order must
         // match the copies at the top of the S161 row loop.
         pr_default = new DataStoreProvider(context, new marcahomologawwexportcsv__default(),
            new Object[][] {
                new Object[] {
               P00AW2_A1032MarcaHomoHora, P00AW2_n1032MarcaHomoHora, P00AW2_A1031MarcaHomoFecha, P00AW2_n1031MarcaHomoFecha, P00AW2_A1030MarcaHomoUsuario, P00AW2_n1030MarcaHomoUsuario, P00AW2_A1024MarcaHomo, P00AW2_n1024MarcaHomo, P00AW2_A1023MarcaReal
               }
            }
         );
         // Starts the run with no recorded error on the context.
         context.Gx_err = 0;
      }

      private short gxcookieaux ;
      private short nGotPars ;
      private short GxWebError ;
      private short AV32DynamicFiltersOperator1 ;
      private short AV36DynamicFiltersOperator2 ;
      private short AV40DynamicFiltersOperator3 ;
      private short AV76Marcahomologawwds_2_dynamicfiltersoperator1 ;
      private short AV85Marcahomologawwds_11_dynamicfiltersoperator2 ;
      private short AV94Marcahomologawwds_20_dynamicfiltersoperator3 ;
      private short AV29OrderedBy ;
      /// <summary>
      /// Random integer used only to vary the export file name.
      /// </summary>
      private int AV14Random ;
      private int AV73GXV1 ;
      private int AV111GXV2 ;
      private int AV112GXV3 ;
      /// <summary>
      /// Number of visible columns already written in the current row; a value above 0 means the
      /// next cell needs a ';' separator first.
      /// </summary>
      private long AV25VisibleColumnCount ;
      private string GXKey ;
      private string gxfirstwebparm ;
      private string AV33MarcaHomo1 ;
      private string AV57MarcaHomoUsuario1 ;
      private string AV60MarcaHomoHora1 ;
      private string AV37MarcaHomo2 ;
      private string AV62MarcaHomoUsuario2 ;
      private string AV65MarcaHomoHora2 ;
      private string AV41MarcaHomo3 ;
      private string AV67MarcaHomoUsuario3 ;
      private string AV70MarcaHomoHora3 ;
      private string AV78Marcahomologawwds_4_marcahomo1 ;
      private string AV79Marcahomologawwds_5_marcahomousuario1 ;
      private string AV82Marcahomologawwds_8_marcahomohora1 ;
      private string AV87Marcahomologawwds_13_marcahomo2 ;
      private string AV88Marcahomologawwds_14_marcahomousuario2 ;
      private string AV91Marcahomologawwds_17_marcahomohora2 ;
      private string AV96Marcahomologawwds_22_marcahomo3 ;
      private string AV97Marcahomologawwds_23_marcahomousuario3 ;
      private string AV100Marcahomologawwds_26_marcahomohora3 ;
      private string AV104Marcahomologawwds_30_tfmarcahomo_sel ;
      private string AV49TFMarcaHomo_Sel ;
      private string AV105Marcahomologawwds_31_tfmarcahomousuario ;
      private string AV50TFMarcaHomoUsuario ;
      private string AV106Marcahomologawwds_32_tfmarcahomousuario_sel ;
      private string AV51TFMarcaHomoUsuario_Sel ;
      private string AV109Marcahomologawwds_35_tfmarcahomohora ;
      private string AV54TFMarcaHomoHora ;
      private string AV110Marcahomologawwds_36_tfmarcahomohora_sel ;
      private string AV55TFMarcaHomoHora_Sel ;
      private string scmdbuf ;
      /// <summary>
      /// The lV fields hold the '%' pattern forms of the text filters that S161 passes to execute.
      /// </summary>
      private string lV78Marcahomologawwds_4_marcahomo1 ;
      private string lV79Marcahomologawwds_5_marcahomousuario1 ;
      private string lV82Marcahomologawwds_8_marcahomohora1 ;
      private string lV87Marcahomologawwds_13_marcahomo2 ;
      private string lV88Marcahomologawwds_14_marcahomousuario2 ;
      private string lV91Marcahomologawwds_17_marcahomohora2 ;
      private string lV96Marcahomologawwds_22_marcahomo3 ;
      private string lV97Marcahomologawwds_23_marcahomousuario3 ;
      private string lV100Marcahomologawwds_26_marcahomohora3 ;
      private string lV105Marcahomologawwds_31_tfmarcahomousuario ;
      private string lV109Marcahomologawwds_35_tfmarcahomohora ;
      private string A1024MarcaHomo ;
      private string A1030MarcaHomoUsuario ;
      private string A1032MarcaHomoHora ;
      /// <summary>
      /// Temporary that carries out-arguments of helper procedures back into fields.
      /// </summary>
      private string GXt_char2 ;
      private DateTime AV58MarcaHomoFecha1 ;
      private DateTime AV59MarcaHomoFecha_To1 ;
      private DateTime AV63MarcaHomoFecha2 ;
      private DateTime AV64MarcaHomoFecha_To2 ;
      private DateTime AV68MarcaHomoFecha3 ;
      private DateTime AV69MarcaHomoFecha_To3 ;
      private DateTime AV80Marcahomologawwds_6_marcahomofecha1 ;
      private DateTime AV81Marcahomologawwds_7_marcahomofecha_to1 ;
      private DateTime AV89Marcahomologawwds_15_marcahomofecha2 ;
      private DateTime AV90Marcahomologawwds_16_marcahomofecha_to2 ;
      private DateTime AV98Marcahomologawwds_24_marcahomofecha3 ;
      private DateTime AV99Marcahomologawwds_25_marcahomofecha_to3 ;
      private DateTime AV107Marcahomologawwds_33_tfmarcahomofecha ;
      private DateTime AV52TFMarcaHomoFecha ;
      private DateTime AV108Marcahomologawwds_34_tfmarcahomofecha_to ;
      private DateTime AV53TFMarcaHomoFecha_To ;
      private DateTime A1031MarcaHomoFecha ;
      private bool entryPointCalled ;
      private bool toggleJsOutput ;
      private bool AV8IsAuthorized ;
      /// <summary>
      /// Temporary that receives the authorization result through an out argument.
      /// </summary>
      private bool GXt_boolean1 ;
      /// <summary>
      /// Set by a subroutine to tell its caller to stop; every subroutine clears it on entry.
      /// </summary>
      private bool returnInSub ;
      private bool AV34DynamicFiltersEnabled2 ;
      private bool AV38DynamicFiltersEnabled3 ;
      private bool AV83Marcahomologawwds_9_dynamicfiltersenabled2 ;
      private bool AV92Marcahomologawwds_18_dynamicfiltersenabled3 ;
      private bool AV30OrderedDsc ;
      private bool n1032MarcaHomoHora ;
      private bool n1031MarcaHomoFecha ;
      private bool n1030MarcaHomoUsuario ;
      private bool n1024MarcaHomo ;
      /// <summary>
      /// The header line or the current data row while it is being built, before it is written to
      /// the file.
      /// </summary>
      private string AV15TextFileLine ;
      private string AV19ColumnsSelectorXML ;
      private string AV21UserCustomValue ;
      private string AV12Filename ;
      private string AV31DynamicFiltersSelector1 ;
      private string AV56MarcaReal1 ;
      private string AV35DynamicFiltersSelector2 ;
      private string AV61MarcaReal2 ;
      private string AV39DynamicFiltersSelector3 ;
      private string AV66MarcaReal3 ;
      /// <summary>
      /// The Marcahomologawwds_ fields are a snapshot of the filter values, taken at the start of
      /// S161 and used for the query.
      /// </summary>
      private string AV75Marcahomologawwds_1_dynamicfiltersselector1 ;
      private string AV77Marcahomologawwds_3_marcareal1 ;
      private string AV84Marcahomologawwds_10_dynamicfiltersselector2 ;
      private string AV86Marcahomologawwds_12_marcareal2 ;
      private string AV93Marcahomologawwds_19_dynamicfiltersselector3 ;
      private string AV95Marcahomologawwds_21_marcareal3 ;
      private string AV101Marcahomologawwds_27_tfmarcareal ;
      private string AV46TFMarcaReal ;
      private string AV102Marcahomologawwds_28_tfmarcareal_sel ;
      private string AV47TFMarcaReal_Sel ;
      private string AV103Marcahomologawwds_29_tfmarcahomo ;
      private string AV48TFMarcaHomo ;
      private string lV77Marcahomologawwds_3_marcareal1 ;
      private string lV86Marcahomologawwds_12_marcareal2 ;
      private string lV95Marcahomologawwds_21_marcareal3 ;
      private string lV101Marcahomologawwds_27_tfmarcareal ;
      private string A1023MarcaReal ;
      private string A1021MarcaNombre ;
      private string AV13ErrorMessage ;
      /// <summary>
      /// Export file. It is created in S111, written by S141 and S161, and closed in S191, or by
      /// S121 on error.
      /// </summary>
      private GxFile AV11TextFile ;
      private GeneXus.Http.IGxSession AV20Session ;
      private IGxDataStore dsEvvorioReport ;
      private IGxDataStore dsAzure ;
      private IGxDataStore dsActa ;
      private IGxDataStore dsGAM ;
      private IGxDataStore dsDefault ;
      /// <summary>
      /// Provider for cursor 0, created in initialize with the P00AW2_ buffers.
      /// </summary>
      private IDataStoreProvider pr_default ;
      private string[] P00AW2_A1032MarcaHomoHora ;
      private bool[] P00AW2_n1032MarcaHomoHora ;
      private DateTime[] P00AW2_A1031MarcaHomoFecha ;
      private bool[] P00AW2_n1031MarcaHomoFecha ;
      private string[] P00AW2_A1030MarcaHomoUsuario ;
      private bool[] P00AW2_n1030MarcaHomoUsuario ;
      private string[] P00AW2_A1024MarcaHomo ;
      private bool[] P00AW2_n1024MarcaHomo ;
      private string[] P00AW2_A1023MarcaReal ;
      /// <summary>
      /// Response wrapper that receives either the CSV file and headers from S191 or the error text
      /// from S121.
      /// </summary>
      private GeneXus.Http.Server.GxHttpResponse AV28HttpResponse ;
      private GeneXus.Programs.wwpbaseobjects.SdtWWPContext AV9WWPContext ;
      /// <summary>
      /// Column layout shared by the header written in S141 and the row lines written in S161.
      /// </summary>
      private GeneXus.Programs.wwpbaseobjects.SdtWWPColumnsSelector AV16ColumnsSelector ;
      private GeneXus.Programs.wwpbaseobjects.SdtWWPColumnsSelector AV17ColumnsSelectorAux ;
      private GeneXus.Programs.wwpbaseobjects.SdtWWPColumnsSelector_Column AV18ColumnsSelector_Column ;
      /// <summary>
      /// Grid state loaded by S201 and read again by S131 for the dynamic filters.
      /// </summary>
      private GeneXus.Programs.wwpbaseobjects.SdtWWPGridState AV44GridState ;
      private GeneXus.Programs.wwpbaseobjects.SdtWWPGridState_FilterValue AV45GridStateFilterValue ;
      private GeneXus.Programs.wwpbaseobjects.SdtWWPGridState_DynamicFilter AV42GridStateDynamicFilter ;
   }

}
