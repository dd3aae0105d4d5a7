/*
 * Drives Program.run with a StringWriter in place of the console. One test stores each key and XML
 * pair in the session and reads it back. Another checks that a missing or empty value gives empty
 * output, and a third checks that executeSubmit completes without throwing.
 */
using GeneXus.Application;
using System.IO;
using Xunit;

namespace GeneXus.Programs
{
   public class get_sdtTest
   {
      public static string run( params string[] args )
      {
         StringWriter output = new StringWriter( );
         Program.run( args, output );
         // TrimEnd drops the newline that WriteLine adds, so single-line output compares directly
         // with the expected text.
         return output.ToString( ).TrimEnd( );
      }

      [Theory]
      [InlineData( "global", "<sdtGlobal xmlns=\"PlanCapacitacion\"><Usuario>ana</Usuario></sdtGlobal>" )]
      [InlineData( "datos_conexion", "<SDT_Datos_Conexion xmlns=\"PlanCapacitacion\"><Host>db</Host></SDT_Datos_Conexion>" )]
      public void returns_the_sdt_its_session_holds( string key, string xml )
      {
         Assert.Equal( xml, run( key, xml ) );
      }

      [Fact]
      public void a_session_without_the_key_gives_an_empty_sdt( )
      {
         Assert.Equal( "", run( "global" ) );
         // Passing an empty string does set the key, but to an empty value.
         Assert.Equal( "", run( "datos_conexion", "" ) );
      }

      [Fact]
      public void submit_runs_its_background_copy_without_an_exception( )
      {
         IGxContext context = new GxContext( );
         context.GetSession( ).Set( "global", "<sdtGlobal/>" );
         new get_sdtglobal( context ).executeSubmit( out SdtsdtGlobal sdtGlobal );
         new get_sdt_datos_conexion( context ).executeSubmit( out SdtSDT_Datos_Conexion sdtDatosConexion );
      }

   }

}
