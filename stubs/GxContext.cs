// Stand-in for the GeneXus .NET runtime (GxClasses), which no registry here serves: the context, session, procedure and SDT base that the generated code calls.
using GeneXus.Http;
using Microsoft.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace GeneXus.Application
{
   public interface IGxContext
   {
      short Gx_err { get; set; }
      SqliteConnection DataStore { get; set; }
      IGxSession GetSession( );
      void SetDefaultTheme( string theme );
      void SetSubmitInitialConfig( IGxContext context );
      void CloseConnections( );
   }

   public class GxContext : IGxContext
   {
      private IGxSession session = new GxWebSession( );
      public short Gx_err { get; set; }
      public SqliteConnection DataStore { get; set; }

      public IGxSession GetSession( )
      {
         return session ;
      }

      public void SetDefaultTheme( string theme )
      {
      }

      public void SetSubmitInitialConfig( IGxContext context )
      {
         session = context.GetSession( );
      }

      public void CloseConnections( )
      {
         DataStore?.Close( );
      }

   }

}

namespace GeneXus.Http
{
   public interface IGxSession
   {
      string Get( string key );
      void Set( string key, string value );
   }

   public class GxWebSession : IGxSession
   {
      private Dictionary<string, string> values = new Dictionary<string, string>( );

      public string Get( string key )
      {
         return values.TryGetValue( key, out string value ) ? value : "" ;
      }

      public void Set( string key, string value )
      {
         values[key] = value ;
      }

   }

}

namespace GeneXus.Procedure
{
   using GeneXus.Application;

   public class GXProcedure
   {
      protected IGxContext context ;
      protected bool IsMain ;

      public virtual void initialize( )
      {
      }

      public virtual void cleanup( )
      {
      }

      protected void ExitApp( )
      {
      }

      protected WaitCallback PropagateCulture( WaitCallback callback )
      {
         CultureInfo culture = CultureInfo.CurrentCulture ;
         return state => {
            CultureInfo.CurrentCulture = culture ;
            callback( state );
         };
      }

   }

}

namespace GeneXus.Utils
{
   using GeneXus.Application;

   public class GXUtil
   {
      public static void SaveToEventLog( string source, Exception e )
      {
         Console.Error.WriteLine( source + ": " + e );
      }

   }

   public class StringUtil
   {
      public static string RTrim( string s )
      {
         return ( s ?? "" ).TrimEnd( ' ' );
      }

   }

   public class GxUserType
   {
      public IGxContext context ;
      private string xml = "" ;

      public GxUserType( IGxContext context )
      {
         this.context = context;
      }

      /// <summary>
      /// This stub only checks that the text is well-formed XML and keeps it verbatim for ToXml,
      /// unlike the real SDT base, which reads the elements into the type's fields and writes XML
      /// back from them.
      /// </summary>
      public bool FromXml( string s, Object messages, string sName, string sNameSpace )
      {
         try
         {
            XDocument.Parse( s );
         }
         catch ( XmlException )
         {
            return false ;
         }
         xml = s ;
         return true ;
      }

      public string ToXml( )
      {
         return xml ;
      }

   }

}
