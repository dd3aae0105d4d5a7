using GeneXus.Application;
using GeneXus.Utils;
using System;
using System.IO;

namespace GeneXus.Programs
{
   public class Program
   {
      public static void Main( string[] args )
      {
         run( args, Console.Out );
      }

      public static void run( string[] args, TextWriter output )
      {
         IGxContext context = new GxContext( );
         if ( args.Length > 1 )
         {
            context.GetSession( ).Set( args[0], args[1] );
         }
         GxUserType sdt ;
         if ( args[0] == "global" )
         {
            sdt = new get_sdtglobal( context ).executeUdp( );
         }
         else
         {
            sdt = new get_sdt_datos_conexion( context ).executeUdp( );
         }
         output.WriteLine( sdt.ToXml( ) );
      }

   }

}
