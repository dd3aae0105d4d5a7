// Stand-in for the GeneXus .NET runtime (GxClasses) data layer and for SQL Server: the cursors of a data-store helper run on SQLite through Microsoft.Data.Sqlite.
using GeneXus.Application;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier.ADO;
using Microsoft.Data.Sqlite;
using System;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;

namespace GeneXus.Data
{
   public enum GXType { Int32, NChar, Date, Decimal }

   [Flags]
   public enum GxErrorMask { GX_NOMASK = 1, GX_MASKLOOPLOCK = 2 }

   public enum GxCacheFrequency { OFF }

}

namespace GeneXus.Data.ADO
{
   public class ParDef
   {
      public string Name ;

      /// <summary>
      /// The stub keeps only the name and ignores type, length and decimals, which the real runtime
      /// uses to bind typed parameters.
      /// </summary>
      public ParDef( string name, GXType type, int length, int decimals )
      {
         Name = name;
      }

   }

}

namespace GeneXus.Data.NTier
{
   public interface ICursor
   {
   }

   public interface IFieldGetter
   {
      DateTime getGXDate( int id );
      string getString( int id, int size );
      decimal getDecimal( int id );
      int getInt( int id );
      long getLong( int id );
   }

   public interface IFieldSetter
   {
      void SetParameter( int id, Object value );
   }

   public interface IDataStoreHelper
   {
      ICursor[] getCursors( );
      Object[] getDynamicStatement( int cursor, IGxContext context, Object[] dynConstraints );
      void setParameters( int cursor, IFieldSetter stmt, Object[] parms );
      void getResults( int cursor, IFieldGetter rslt, Object[] buf );
   }

   public class DataStoreHelperBase
   {
      protected void AddWhere( StringBuilder sWhereString, string condition )
      {
         sWhereString.Append( sWhereString.Length == 0 ? " WHERE " : " and " ).Append( condition );
      }

      public virtual Object[] getDynamicStatement( int cursor, IGxContext context, Object[] dynConstraints )
      {
         return null ;
      }

      protected void setParameters( int cursor, IFieldSetter stmt, Object[] parms )
      {
         for ( int i = 0 ; i < parms.Length ; i++ )
         {
            stmt.SetParameter( i, parms[i] );
         }
      }

   }

   public class DataStoreProvider
   {
      private IGxContext context ;
      private IDataStoreHelper helper ;
      private Object[][] buffers ;
      private Cursor[] cursors ;

      public DataStoreProvider( IGxContext context, IDataStoreHelper helper, Object[][] buffers )
      {
         this.context = context;
         this.helper = helper;
         this.buffers = buffers;
         cursors = Array.ConvertAll( helper.getCursors( ), cursor => (Cursor)cursor );
      }

      public void dynParam( int cursor, Object[] dynConstraints )
      {
         Object[] dynamic = helper.getDynamicStatement( cursor, context, dynConstraints );
         // Strips the SQL Server hints WITH (NOLOCK) and OPTION (FAST n) because SQLite rejects
         // them; the real runtime sends the generated statement to SQL Server with the hints in
         // place.
         cursors[cursor].statement = Regex.Replace( (string)dynamic[0], @" WITH \(NOLOCK\)| OPTION \(FAST \d+\)", "" );
         cursors[cursor].unused = (short[])dynamic[1];
      }

      public void execute( int cursor, Object[] parms )
      {
         close( cursor );
         if ( context.DataStore.State != ConnectionState.Open )
         {
            context.DataStore.Open( );
         }
         Cursor c = cursors[cursor] ;
         c.command = context.DataStore.CreateCommand( );
         c.command.CommandText = c.statement;
         helper.setParameters( cursor, c, parms );
         c.reader = c.command.ExecuteReader( );
         readNext( cursor );
      }

      public void readNext( int cursor )
      {
         Cursor c = cursors[cursor] ;
         c.status = (short)(c.reader.Read( ) ? 0 : 101);
         if ( c.status == 0 )
         {
            helper.getResults( cursor, c, buffers[cursor] );
         }
      }

      public short getStatus( int cursor )
      {
         return cursors[cursor].status ;
      }

      public void close( int cursor )
      {
         cursors[cursor].reader?.Dispose( );
         cursors[cursor].command?.Dispose( );
      }

   }

   public class DataStoreUtil
   {
      public static void LoadDataStores( IGxContext context )
      {
         context.DataStore = new SqliteConnection( Environment.GetEnvironmentVariable( "GX_DEFAULT_CONNECTION" ) ?? "Data Source=PlanCapacitacion.db" );
      }

   }

}

namespace GeneXus.Data.NTier.ADO
{
   public class CursorDef
   {
      public Object[] ParmBinds ;

      public CursorDef( string name, string stmt, bool current, GxErrorMask errMask, bool hold, IDataStoreHelper parent, Object[] parmBinds, int blockSize, GxCacheFrequency cacheFrequency, bool nested, bool forFirst )
      {
         ParmBinds = parmBinds;
      }

   }

   public class Cursor : ICursor, IFieldSetter, IFieldGetter
   {
      public CursorDef def ;
      public string statement ;
      public short[] unused ;
      public SqliteCommand command ;
      public SqliteDataReader reader ;
      public short status ;

      public Cursor( CursorDef def )
      {
         this.def = def;
      }

      public void SetParameter( int id, Object value )
      {
         string name = ((ParDef)def.ParmBinds[id]).Name ;
         if ( unused[id] != 1 && ! command.Parameters.Contains( name ) )
         {
            command.Parameters.AddWithValue( name, value is DateTime date ? date.ToString( "yyyy-MM-dd" ) : value );
         }
      }

      public DateTime getGXDate( int id )
      {
         return reader.GetDateTime( id - 1 );
      }

      public string getString( int id, int size )
      {
         return reader.GetString( id - 1 );
      }

      public decimal getDecimal( int id )
      {
         return reader.GetDecimal( id - 1 );
      }

      public int getInt( int id )
      {
         return reader.GetInt32( id - 1 );
      }

      public long getLong( int id )
      {
         return reader.GetInt64( id - 1 );
      }

   }

   public class ForEachCursor : Cursor
   {
      public ForEachCursor( CursorDef def ) : base( def )
      {
      }

   }

}
