/*
 * Runs one of two paths chosen by the first argument, which must exist. For gx0180 it opens the
 * SQLite data store, builds filter and paging parameters from the other arguments, prints each row
 * cursor 0 returns as tab-separated fields and then the count cursor 1 returns for the same
 * filters. Otherwise it puts the second argument, if any, in the session under the first, runs
 * get_sdtglobal for global or get_sdt_datos_conexion for any other key, and prints the resulting
 * SDT as XML.
 */
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using System;
using System.Globalization;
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
         if ( args[0] == "gx0180" )
         {
            gx0180( context, args, output );
            return ;
         }
         // With only a key, the session never gets it, and the tests expect empty XML in that
         // case.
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

      private static void gx0180( IGxContext context, string[] args, TextWriter output )
      {
         // Pads missing trailing arguments with null so each filter below falls back to its
         // default; for example, gx0180 2 leaves args[2] to args[9] null. Arguments past the tenth
         // are dropped.
         Array.Resize( ref args, 10 );
         int AV6cHLCorLiq = String.IsNullOrEmpty( args[1] ) ? 0 : int.Parse( args[1] ) ;
         string AV7cHLTLId = args[2] ?? "" ;
         string AV8cHLDesc = args[3] ?? "" ;
         DateTime AV9cHLFch = date( args[4] ) ;
         decimal AV10cHLCoti = String.IsNullOrEmpty( args[5] ) ? 0 : decimal.Parse( args[5], CultureInfo.InvariantCulture ) ;
         DateTime AV11cHLFchDescuento = date( args[6] ) ;
         string AV12cHLPendiente = args[7] ?? "" ;
         // With no paging arguments, from is 1 and to is 0; the tests show that a to below from
         // reads to the last row.
         int GXPagingFrom2 = String.IsNullOrEmpty( args[8] ) ? 1 : int.Parse( args[8] ) ;
         int GXPagingTo2 = String.IsNullOrEmpty( args[9] ) ? 0 : int.Parse( args[9] ) ;
         DateTime[] H00242_A557HLFchDescu = new DateTime[1] ;
         string[] H00242_A419HLPendient = new string[1] ;
         decimal[] H00242_A418HLCoti = new decimal[1] ;
         DateTime[] H00242_A416HLFch = new DateTime[1] ;
         string[] H00242_A417HLDesc = new string[1] ;
         string[] H00242_A414HLTLId = new string[1] ;
         int[] H00242_A413HLCorLiq = new int[1] ;
         long[] H00243_AGRID1_nRecordCount = new long[1] ;
         DataStoreUtil.LoadDataStores( context );
         // Inner array 0 holds the one-element buffers that getResults fills for each row of
         // cursor 0, and inner array 1 holds the buffer for cursor 1.
         DataStoreProvider pr_default = new DataStoreProvider( context, new gx0180__default( ), new Object[][] {
             new Object[] {H00242_A557HLFchDescu, H00242_A419HLPendient, H00242_A418HLCoti, H00242_A416HLFch, H00242_A417HLDesc, H00242_A414HLTLId, H00242_A413HLCorLiq}
            ,new Object[] {H00243_AGRID1_nRecordCount}
         } );
         Object[] dynConstraints = new Object[] {AV7cHLTLId, AV8cHLDesc, AV9cHLFch, AV10cHLCoti, AV11cHLFchDescuento, AV12cHLPendiente, "", "", DateTime.MinValue, 0m, DateTime.MinValue, "", AV6cHLCorLiq} ;
         // Text filters lose their trailing spaces and gain %, so Sueldo becomes the prefix
         // pattern Sueldo% and an empty filter becomes %.
         Object[] parms = new Object[] {AV6cHLCorLiq, StringUtil.RTrim( AV7cHLTLId ) + "%", StringUtil.RTrim( AV8cHLDesc ) + "%", AV9cHLFch, AV10cHLCoti, AV11cHLFchDescuento, StringUtil.RTrim( AV12cHLPendiente ) + "%", GXPagingFrom2, GXPagingTo2, GXPagingFrom2, GXPagingTo2} ;
         pr_default.dynParam( 0, dynConstraints );
         pr_default.execute( 0, parms );
         // execute has already read the first row, and status 101 means the reader has no rows
         // left.
         while ( pr_default.getStatus( 0 ) != 101 )
         {
            output.WriteLine( String.Join( "\t", H00242_A413HLCorLiq[0], H00242_A414HLTLId[0], H00242_A417HLDesc[0], H00242_A416HLFch[0].ToString( "yyyy-MM-dd" ), H00242_A418HLCoti[0].ToString( CultureInfo.InvariantCulture ), H00242_A557HLFchDescu[0].ToString( "yyyy-MM-dd" ), H00242_A419HLPendient[0] ) );
            pr_default.readNext( 0 );
         }
         pr_default.close( 0 );
         pr_default.dynParam( 1, dynConstraints );
         // The count gets only the seven filter values and no paging, so it does not change with
         // the page: a page holding rows 3 and 4 still prints a count of 3.
         pr_default.execute( 1, parms[..7] );
         output.WriteLine( H00243_AGRID1_nRecordCount[0] );
         pr_default.close( 1 );
         context.CloseConnections( );
      }

      private static DateTime date( string s )
      {
         // Any non-empty text must be exactly yyyy-MM-dd, or ParseExact throws FormatException.
         return String.IsNullOrEmpty( s ) ? DateTime.MinValue : DateTime.ParseExact( s, "yyyy-MM-dd", CultureInfo.InvariantCulture ) ;
      }

   }

}
