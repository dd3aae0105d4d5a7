/*
 * Builds a temporary SQLite file once from HisLiq.sql plus four rows and points
 * GX_DEFAULT_CONNECTION at it, so DataStoreUtil opens that file. The tests then check the rows and
 * trailing count that gx0180 prints for various filters and pages.
 */
using Microsoft.Data.Sqlite;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace GeneXus.Programs
{
   public class gx0180Test
   {
      static gx0180Test( )
      {
         // The static constructor runs before any test in the class, and the environment variable
         // it sets applies to the whole process.
         string connection = "Data Source=" + Path.GetTempFileName( ) ;
         using ( SqliteConnection db = new SqliteConnection( connection ) )
         {
            db.Open( );
            SqliteCommand cmd = db.CreateCommand( ) ;
            // Rows are inserted with CorLiq in the order 4, 2, 1, 3, yet the tests expect output
            // sorted as 1 2 3 4.
            cmd.CommandText = File.ReadAllText( "HisLiq.sql" ) + "INSERT INTO HisLiq VALUES (4,'A','Sueldo marzo','2024-03-31',3,'2024-04-05','S'), (2,'B','Aguinaldo','2024-06-30',2,'2024-07-05','N'), (1,'A','Sueldo enero','2024-01-31',1.5,'2024-02-05','S'), (3,'A','Sueldo febrero','2024-02-29',2.5,'2024-03-05','N')";
            cmd.ExecuteNonQuery( );
         }
         Environment.SetEnvironmentVariable( "GX_DEFAULT_CONNECTION", connection );
      }

      private static string gx0180( params string[] args )
      {
         string[] lines = get_sdtTest.run( args.Prepend( "gx0180" ).ToArray( ) ).Split( '\n' ) ;
         // Keeps only the first field of each line, CorLiq, so 3 4 3 reads as rows 3 and 4
         // followed by a count of 3.
         return String.Join( " ", lines.Select( line => line.Split( '\t' )[0] ) );
      }

      [Fact]
      public void lists_the_asked_page_of_the_rows_that_match( )
      {
         Assert.Equal( "3\tA\tSueldo febrero\t2024-02-29\t2.5\t2024-03-05\tN", get_sdtTest.run( "gx0180", "0", "A", "Sueldo", "", "", "", "", "2", "2" ).Split( '\n' )[0] );
         // The rows with A and a Sueldo prefix are 1, 3 and 4; the page from 2 to 3 lists rows 3
         // and 4, and the count stays 3.
         Assert.Equal( "3 4 3", gx0180( "0", "A", "Sueldo", "", "", "", "", "2", "3" ) );
      }

      [Fact]
      public void counts_the_rows_that_match( )
      {
         Assert.Equal( "2 3 2", gx0180( "2", "", "", "", "", "", "N" ) );
      }

      /// <summary>
      /// The date 2024-02-29 keeps row 3, whose date equals it, which shows that bounds include
      /// equal values. A from of 3 and a to of 1 lists rows 3 and 4 while the count stays 4.
      /// </summary>
      [Theory]
      [InlineData( "1 2 3 4 4" )]
      [InlineData( "2 3 4 3", "0", "", "", "2024-02-29" )]
      [InlineData( "3 4 2", "0", "", "", "", "2.5" )]
      [InlineData( "2 4 2", "0", "", "", "", "", "2024-04-05" )]
      [InlineData( "3 4 4", "0", "", "", "", "", "", "", "3", "1" )]
      public void empty_filters_drop_their_conditions_bounds_keep_the_equal_row_and_a_to_below_from_reads_to_the_end( string expected, params string[] args )
      {
         Assert.Equal( expected, gx0180( args ) );
      }

   }

}
