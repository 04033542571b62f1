// Stand-in for the generated code's runtime framework: the base of a web procedure, the way one
// ASP.NET Core request reaches it, and its HTTP response.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using GeneXus.Application;
using Microsoft.AspNetCore.Http;

namespace GeneXus.Procedure
{
   public abstract class GXWebProcedure
   {
      protected IGxContext context;
      protected bool IsMain;
      private int nextParameter;

      public abstract void webExecute( );
      public virtual void initialize( ) { }
      public virtual void cleanup( ) { }

      /// <summary>Serves one request: binds this procedure's context to it and runs webExecute.</summary>
      public void ProcessRequest( HttpContext httpContext )
      {
         context.HttpContext = httpContext;
         webExecute();
      }

      /// <summary>Ends the program's own work; the server it runs in goes on.</summary>
      protected void ExitApp( ) { }

      /// <summary>Runs the call on a background thread; an exception stays with its task.</summary>
      protected void Submit( Action<object> call, object state )
      {
         Task.Factory.StartNew(() => call(state), TaskCreationOptions.LongRunning);
      }

      /// <summary>The next of the comma-separated URL parameters (page.aspx?a,b), "" when none is left.</summary>
      protected string GetNextPar( )
      {
         string[] parameters = (context.HttpContext?.Request.QueryString.Value ?? "").TrimStart('?').Split(',');
         return nextParameter < parameters.Length ? Uri.UnescapeDataString(parameters[nextParameter++]) : "";
      }

      /// <summary>This framework writes no JavaScript output.</summary>
      protected bool isJsOutputEnabled( ) => false;

      /// <summary>AES with a hexadecimal key, as Base64 text.</summary>
      protected string Encrypt64( string value, string key )
      {
         using Aes aes = Aes.Create();
         aes.Key = Convert.FromHexString(key);
         return Convert.ToBase64String(aes.EncryptCbc(Encoding.UTF8.GetBytes(value), new byte[16]));
      }

      /// <summary>Reverses Encrypt64; a text that it did not make gives "".</summary>
      protected string Decrypt64( string value, string key )
      {
         try
         {
            using Aes aes = Aes.Create();
            aes.Key = Convert.FromHexString(key);
            return Encoding.UTF8.GetString(aes.DecryptCbc(Convert.FromBase64String(value), new byte[16]));
         }
         catch ( FormatException ) { return ""; }
         catch ( CryptographicException ) { return ""; }
      }
   }
}

namespace GeneXus.Http.Server
{
   /// <summary>Writes onto the bound request's response; with no request bound it writes nothing.</summary>
   public class GxHttpResponse
   {
      private readonly IGxContext context;

      public GxHttpResponse( IGxContext context ) { this.context = context; }

      private HttpResponse Response => context.HttpContext?.Response;

      public void AppendHeader( string name, string value ) => Response?.Headers.Append(name, value);

      public void AddFile( string fileName )
      {
         if ( Response == null )
            return;
         using FileStream file = File.OpenRead(fileName);
         file.CopyTo(Response.Body);
      }

      public void AddString( string text )
      {
         if ( Response == null )
            return;
         byte[] bytes = Encoding.UTF8.GetBytes(text);
         Response.Body.Write(bytes, 0, bytes.Length);
      }
   }
}
