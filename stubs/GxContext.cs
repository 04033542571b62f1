// Stand-in for the generated code's runtime framework: the context a program runs in (session,
// cookies, redirect, physical path, data stores, date conversions), bound to one ASP.NET Core
// request when it serves one.
using System;
using System.Collections.Generic;
using System.Globalization;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Http;
using GeneXus.Utils;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.Features;
using Microsoft.Extensions.Configuration;

namespace GeneXus.Http
{
   public interface IGxSession
   {
      string Get( string key );
      void Set( string key, string value );
   }

   /// <summary>The bound request's ASP.NET Core session, else the context's own values.</summary>
   public class GxSession : IGxSession
   {
      private readonly GeneXus.Application.IGxContext context;
      private readonly Dictionary<string, string> values = new Dictionary<string, string>();

      public GxSession( GeneXus.Application.IGxContext context ) { this.context = context; }

      private ISession RequestSession => context.HttpContext?.Features.Get<ISessionFeature>()?.Session;

      internal IEnumerable<string> Keys => RequestSession?.Keys ?? values.Keys;

      public string Get( string key )
      {
         if ( RequestSession != null )
            return RequestSession.GetString(key) ?? "";
         return values.TryGetValue(key, out string value) ? value : "";
      }

      public void Set( string key, string value )
      {
         if ( RequestSession != null )
            RequestSession.SetString(key, value);
         else
            values[key] = value;
      }
   }
}

namespace GeneXus.Application
{
   public interface IGxContext
   {
      HttpContext HttpContext { get; set; }
      LocalUtil localUtil { get; }
      short Gx_err { get; set; }
      short nUserReturn { get; set; }
      string wjLoc { get; set; }
      IGxSession GetSession( );
      string GetCookie( string name );
      short SetCookie( string name, string value, string path, DateTime expires, string domain, int secure );
      int GetHttpSecure( );
      bool isAjaxRequest( );
      bool WillRedirect( );
      void Redirect( string url );
      string GetPhysicalPath( );
      IGxDataStore GetDataStore( string name );
      void CloseConnections( );
      void SetSubmitInitialConfig( IGxContext caller );
      void SetDefaultTheme( string theme );
   }

   public class GxContext : IGxContext
   {
      /// <summary>The program's settings and the folder files are written to; the start sets both.</summary>
      public static IConfiguration Settings = new ConfigurationBuilder().Build();
      public static string PhysicalPath = AppContext.BaseDirectory;

      private HttpContext httpContext;
      private readonly GxSession session;
      private readonly Dictionary<string, string> cookiesSet = new Dictionary<string, string>();
      private readonly Dictionary<string, IGxDataStore> dataStores = new Dictionary<string, IGxDataStore>();

      public GxContext( ) { session = new GxSession(this); }

      /// <summary>Binding a request lets the framework write its response synchronously.</summary>
      public HttpContext HttpContext
      {
         get { return httpContext; }
         set
         {
            httpContext = value;
            IHttpBodyControlFeature body = value?.Features.Get<IHttpBodyControlFeature>();
            if ( body != null )
               body.AllowSynchronousIO = true;
         }
      }

      public LocalUtil localUtil { get; } = new LocalUtil();
      public short Gx_err { get; set; }
      public short nUserReturn { get; set; }
      public string wjLoc { get; set; } = "";

      public IGxSession GetSession( ) => session;

      public string GetCookie( string name )
      {
         if ( cookiesSet.TryGetValue(name, out string value) )
            return value;
         return httpContext?.Request.Cookies[name] ?? "";
      }

      public short SetCookie( string name, string value, string path, DateTime expires, string domain, int secure )
      {
         cookiesSet[name] = value;
         httpContext?.Response.Cookies.Append(name, value, new CookieOptions {
            Path = String.IsNullOrEmpty(path) ? "/" : path,
            Domain = String.IsNullOrEmpty(domain) ? null : domain,
            Expires = expires == DateTime.MinValue ? null : expires,
            Secure = secure != 0 });
         return 0;
      }

      public int GetHttpSecure( ) => httpContext != null && httpContext.Request.IsHttps ? 1 : 0;

      public bool isAjaxRequest( ) => httpContext != null && httpContext.Request.Headers["X-Requested-With"] == "XMLHttpRequest";

      public bool WillRedirect( ) => !String.IsNullOrEmpty(wjLoc);

      public void Redirect( string url ) => httpContext?.Response.Redirect(url);

      public string GetPhysicalPath( ) => PhysicalPath;

      /// <summary>The named data store; it connects on first use, with the file the settings give it.</summary>
      public IGxDataStore GetDataStore( string name )
      {
         if ( ! dataStores.TryGetValue(name, out IGxDataStore dataStore) )
            dataStores[name] = dataStore = new GxDataStore(name, Settings["DataStores:" + name]);
         return dataStore;
      }

      public void CloseConnections( )
      {
         foreach ( IGxDataStore dataStore in dataStores.Values )
            dataStore.Close();
      }

      /// <summary>A submitted run starts from the caller's session values.</summary>
      public void SetSubmitInitialConfig( IGxContext caller )
      {
         GxSession callerSession = (GxSession)caller.GetSession();
         foreach ( string key in callerSession.Keys )
            session.Set(key, callerSession.Get(key));
      }

      /// <summary>The export draws no page, so this framework keeps no theme.</summary>
      public void SetDefaultTheme( string theme ) { }
   }

   public static class DataStoreUtil
   {
      /// <summary>Makes the data stores that the settings name known to the context.</summary>
      public static void LoadDataStores( IGxContext context )
      {
         foreach ( IConfigurationSection dataStore in GxContext.Settings.GetSection("DataStores").GetChildren() )
            context.GetDataStore(dataStore.Key);
      }
   }
}

namespace GeneXus.Utils
{
   /// <summary>Date format 2: day/month/two-digit year; 00-39 are 2000-2039, 40-99 1940-1999.</summary>
   public class LocalUtil
   {
      /// <summary>
      /// The format argument is ignored and text is always read day first, unlike the GeneXus
      /// runtime, where that argument picks the order of day, month and year. For example, 12/03/25
      /// gives 12 March 2025.
      /// </summary>
      public DateTime CToD( string text, int format )
      {
         string[] parts = (text ?? "").Trim().Split('/');
         if ( parts.Length != 3 || ! int.TryParse(parts[0], out int day) || ! int.TryParse(parts[1], out int month) || ! int.TryParse(parts[2], out int year) )
            return DateTime.MinValue;
         if ( parts[2].Length <= 2 )
            year += year < 40 ? 2000 : 1900;
         try { return new DateTime(year, month, day); }
         catch ( ArgumentOutOfRangeException ) { return DateTime.MinValue; }
      }

      /// <summary>
      /// The format argument is ignored here too, so every date comes out as day, month and
      /// two-digit year with the given separator, and the empty date gives empty text; the GeneXus
      /// runtime follows the format instead.
      /// </summary>
      public string DToC( DateTime date, int format, string separator )
      {
         if ( date == DateTime.MinValue )
            return "";
         return date.ToString("dd'" + separator + "'MM'" + separator + "'yy", CultureInfo.InvariantCulture);
      }
   }
}
