/*
 * Gives the data layer two cursors over the HisLiq table: cursor 0 returns a page of seven columns
 * ordered by HLCorLiq, and cursor 1 counts the rows that match the same filters.
 * getDynamicStatement builds each SQL text at run time, so only the filters actually given appear
 * in the WHERE clause. Each builder also returns flags marking the parameters it left out.
 * cursorDefinitions lazily fills the shared static definitions that getCursors wraps. getResults
 * copies fetched columns into the caller's buffers by cursor number.
 */
using GeneXus;
using GeneXus.Data;
using GeneXus.Utils;
using System;

namespace GeneXus.Programs
{
   public  class gx0180__default : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
   {
      /// <summary>
      /// This array is shared by every instance and built on the first call to cursorDefinitions;
      /// index 0 is the paged list and index 1 is the count.
      /// </summary>
      private static GeneXus.Data.NTier.ADO.CursorDef[] def ;
      protected  object[] conditional_H00242(GeneXus.Application.IGxContext context ,
                                            string AV7cHLTLId ,
                                            string AV8cHLDesc ,
                                            DateTime AV9cHLFch ,
                                            decimal AV10cHLCoti ,
                                            DateTime AV11cHLFchDescuento ,
                                            string AV12cHLPendiente ,
                                            string A414HLTLId ,
                                            string A417HLDesc ,
                                            DateTime A416HLFch ,
                                            decimal A418HLCoti ,
                                            DateTime A557HLFchDescu ,
                                            string A419HLPendient ,
                                            int AV6cHLCorLiq )
      {
         System.Text.StringBuilder sWhereString = new System.Text.StringBuilder();
         string scmdbuf ;
         short[] GXv_int4 ;
         // There is one flag per entry of prmH00242 (11 entries). A 1 at index i marks parameter i
         // as absent from the SQL, because its placeholder was not added. Index 0 is never set,
         // since the HLCorLiq condition is always present, and the paging indices 7–10 are never
         // set either.
         GXv_int4 = new short [11];
         Object[] GXv_Object5 ;
         GXv_Object5 = new Object [2] ;
         string sSelectString ;
         string sFromString ;
         string sOrderString ;
         sSelectString = " [HLFchDescu], [HLPendient], [HLCoti], [HLFch], [HLDesc], [HLTLId], [HLCorLiq]" ;
         // NOLOCK reads without taking shared locks, so results may include uncommitted changes.
         sFromString = " FROM [HisLiq] WITH (NOLOCK)" ;
         sOrderString = "" ;
         // This lower bound is added unconditionally, so with AV6cHLCorLiq = 0 negative HLCorLiq
         // values are still excluded.
         AddWhere(sWhereString, "([HLCorLiq] >= @AV6cHLCorLiq)");
         // RTrim makes whitespace-only text count as empty, so a value of "  " adds no condition
         // and flags parameter 1.
         if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV7cHLTLId ))) )
         {
            AddWhere(sWhereString, "([HLTLId] like @lV7cHLTLId)");
         }
         else
         {
            GXv_int4[1] = 1 ;
         }
         if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV8cHLDesc ))) )
         {
            AddWhere(sWhereString, "([HLDesc] like @lV8cHLDesc)");
         }
         else
         {
            GXv_int4[2] = 1 ;
         }
         // DateTime.MinValue is the "not given" value for both date filters.
         if ( ! (DateTime.MinValue==AV9cHLFch) )
         {
            AddWhere(sWhereString, "([HLFch] >= @AV9cHLFch)");
         }
         else
         {
            GXv_int4[3] = 1 ;
         }
         // Zero means no filter, so a minimum of exactly 0 cannot be requested; a value of 0.5
         // adds HLCoti >= 0.5.
         if ( ! (Convert.ToDecimal(0)==AV10cHLCoti) )
         {
            AddWhere(sWhereString, "([HLCoti] >= @AV10cHLCoti)");
         }
         else
         {
            GXv_int4[4] = 1 ;
         }
         if ( ! (DateTime.MinValue==AV11cHLFchDescuento) )
         {
            AddWhere(sWhereString, "([HLFchDescu] >= @AV11cHLFchDescuento)");
         }
         else
         {
            GXv_int4[5] = 1 ;
         }
         if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV12cHLPendiente ))) )
         {
            AddWhere(sWhereString, "([HLPendient] like @lV12cHLPendiente)");
         }
         else
         {
            GXv_int4[6] = 1 ;
         }
         // The ordering sits inside ROW_NUMBER() rather than on the outer query, so it decides
         // which rows fall inside the page.
         sOrderString = sOrderString + " ORDER BY [HLCorLiq]" ;
         // Rows are numbered by HLCorLiq, and only numbers between @GXPagingFrom2 and @GXPagingTo2
         // are kept. When To is below From, the upper bound becomes the largest bigint, so
         // From=11, To=20 returns rows 11–20, while From=11, To=0 returns row 11 onward. The
         // placeholders appear in the order From, To, From, To, which is why the parameter list
         // repeats them.
         scmdbuf = "SELECT * FROM (SELECT " + sSelectString + ", ROW_NUMBER() OVER (" + sOrderString + " ) AS GX_ROW_NUMBER" + sFromString + sWhereString + ") AS GX_CTE WHERE GX_ROW_NUMBER >= @GXPagingFrom2 AND GX_ROW_NUMBER <= (CASE WHEN (@GXPagingTo2 < @GXPagingFrom2) THEN CAST(0x7FFFFFFFFFFFFFFF AS bigint) ELSE @GXPagingTo2 END)";
         // This SQL Server hint asks the optimizer to return the first 11 rows quickly.
         scmdbuf = scmdbuf + " OPTION (FAST 11)";
         // Slot 0 holds the SQL text and slot 1 holds the omitted-parameter flags.
         GXv_Object5[0] = scmdbuf;
         GXv_Object5[1] = GXv_int4;
         return GXv_Object5 ;
      }

      protected  object[] conditional_H00243(GeneXus.Application.IGxContext context ,
                                            string AV7cHLTLId ,
                                            string AV8cHLDesc ,
                                            DateTime AV9cHLFch ,
                                            decimal AV10cHLCoti ,
                                            DateTime AV11cHLFchDescuento ,
                                            string AV12cHLPendiente ,
                                            string A414HLTLId ,
                                            string A417HLDesc ,
                                            DateTime A416HLFch ,
                                            decimal A418HLCoti ,
                                            DateTime A557HLFchDescu ,
                                            string A419HLPendient ,
                                            int AV6cHLCorLiq )
      {
         System.Text.StringBuilder sWhereString = new System.Text.StringBuilder();
         string scmdbuf ;
         short[] GXv_int6 ;
         // Seven flags, one per entry of prmH00243, set the same way as in the list query so that
         // the count reflects the same filters.
         GXv_int6 = new short [7];
         Object[] GXv_Object7 ;
         GXv_Object7 = new Object [2] ;
         // Counts rows under the same filters without paging or ordering, which gives the total
         // behind the paged list.
         scmdbuf = "SELECT COUNT(*) FROM [HisLiq] WITH (NOLOCK)" ;
         AddWhere(sWhereString, "([HLCorLiq] >= @AV6cHLCorLiq)");
         if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV7cHLTLId ))) )
         {
            AddWhere(sWhereString, "([HLTLId] like @lV7cHLTLId)");
         }
         else
         {
            GXv_int6[1] = 1 ;
         }
         if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV8cHLDesc ))) )
         {
            AddWhere(sWhereString, "([HLDesc] like @lV8cHLDesc)");
         }
         else
         {
            GXv_int6[2] = 1 ;
         }
         if ( ! (DateTime.MinValue==AV9cHLFch) )
         {
            AddWhere(sWhereString, "([HLFch] >= @AV9cHLFch)");
         }
         else
         {
            GXv_int6[3] = 1 ;
         }
         if ( ! (Convert.ToDecimal(0)==AV10cHLCoti) )
         {
            AddWhere(sWhereString, "([HLCoti] >= @AV10cHLCoti)");
         }
         else
         {
            GXv_int6[4] = 1 ;
         }
         if ( ! (DateTime.MinValue==AV11cHLFchDescuento) )
         {
            AddWhere(sWhereString, "([HLFchDescu] >= @AV11cHLFchDescuento)");
         }
         else
         {
            GXv_int6[5] = 1 ;
         }
         if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV12cHLPendiente ))) )
         {
            AddWhere(sWhereString, "([HLPendient] like @lV12cHLPendiente)");
         }
         else
         {
            GXv_int6[6] = 1 ;
         }
         scmdbuf = scmdbuf + sWhereString;
         GXv_Object7[0] = scmdbuf;
         GXv_Object7[1] = GXv_int6;
         return GXv_Object7 ;
      }

      public override object [] getDynamicStatement( int cursor ,
                                                     GeneXus.Application.IGxContext context ,
                                                     Object [] dynConstraints )
      {
         // dynConstraints must hold the 13 values in the listed order and types; a value of the
         // wrong type makes its cast throw.
         switch ( cursor )
         {
               case 0 :
                     return conditional_H00242(context, (string)dynConstraints[0] , (string)dynConstraints[1] , (DateTime)dynConstraints[2] , (decimal)dynConstraints[3] , (DateTime)dynConstraints[4] , (string)dynConstraints[5] , (string)dynConstraints[6] , (string)dynConstraints[7] , (DateTime)dynConstraints[8] , (decimal)dynConstraints[9] , (DateTime)dynConstraints[10] , (string)dynConstraints[11] , (int)dynConstraints[12] );
               case 1 :
                     return conditional_H00243(context, (string)dynConstraints[0] , (string)dynConstraints[1] , (DateTime)dynConstraints[2] , (decimal)dynConstraints[3] , (DateTime)dynConstraints[4] , (string)dynConstraints[5] , (string)dynConstraints[6] , (string)dynConstraints[7] , (DateTime)dynConstraints[8] , (decimal)dynConstraints[9] , (DateTime)dynConstraints[10] , (string)dynConstraints[11] , (int)dynConstraints[12] );
         }
         // Any other cursor number falls back to the base helper.
         return base.getDynamicStatement(cursor, context, dynConstraints);
      }

      public  GeneXus.Data.NTier.ICursor[] getCursors( )
      {
         // This must run first so that the static def array exists before it is indexed.
         cursorDefinitions();
         GeneXus.Data.NTier.ADO.Cursor[] cursors = new GeneXus.Data.NTier.ADO.Cursor[2] ;
         cursors[0] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[0]);
         cursors[1] = new GeneXus.Data.NTier.ADO.ForEachCursor(def[1]);
         return cursors ;
      }

      private  void  cursorDefinitions( )
      {
         if ( def == null )
         {
            // Entries follow the order of the placeholders in the list query's text. ParDef gives
            // the name, type, length and decimals, for example HLDesc as a 40-character NChar and
            // HLCoti as 13 digits with 6 decimals.
            Object[] prmH00242 = new Object[11];
            prmH00242[0] = new GeneXus.Data.ADO.ParDef("@AV6cHLCorLiq",GeneXus.Data.GXType.Int32,6,0);
            prmH00242[1] = new GeneXus.Data.ADO.ParDef("@lV7cHLTLId",GeneXus.Data.GXType.NChar,1,0);
            prmH00242[2] = new GeneXus.Data.ADO.ParDef("@lV8cHLDesc",GeneXus.Data.GXType.NChar,40,0);
            prmH00242[3] = new GeneXus.Data.ADO.ParDef("@AV9cHLFch",GeneXus.Data.GXType.Date,8,0);
            prmH00242[4] = new GeneXus.Data.ADO.ParDef("@AV10cHLCoti",GeneXus.Data.GXType.Decimal,13,6);
            prmH00242[5] = new GeneXus.Data.ADO.ParDef("@AV11cHLFchDescuento",GeneXus.Data.GXType.Date,8,0);
            prmH00242[6] = new GeneXus.Data.ADO.ParDef("@lV12cHLPendiente",GeneXus.Data.GXType.NChar,1,0);
            prmH00242[7] = new GeneXus.Data.ADO.ParDef("@GXPagingFrom2",GeneXus.Data.GXType.Int32,9,0);
            prmH00242[8] = new GeneXus.Data.ADO.ParDef("@GXPagingTo2",GeneXus.Data.GXType.Int32,9,0);
            prmH00242[9] = new GeneXus.Data.ADO.ParDef("@GXPagingFrom2",GeneXus.Data.GXType.Int32,9,0);
            prmH00242[10] = new GeneXus.Data.ADO.ParDef("@GXPagingTo2",GeneXus.Data.GXType.Int32,9,0);
            Object[] prmH00243 = new Object[7];
            prmH00243[0] = new GeneXus.Data.ADO.ParDef("@AV6cHLCorLiq",GeneXus.Data.GXType.Int32,6,0);
            prmH00243[1] = new GeneXus.Data.ADO.ParDef("@lV7cHLTLId",GeneXus.Data.GXType.NChar,1,0);
            prmH00243[2] = new GeneXus.Data.ADO.ParDef("@lV8cHLDesc",GeneXus.Data.GXType.NChar,40,0);
            prmH00243[3] = new GeneXus.Data.ADO.ParDef("@AV9cHLFch",GeneXus.Data.GXType.Date,8,0);
            prmH00243[4] = new GeneXus.Data.ADO.ParDef("@AV10cHLCoti",GeneXus.Data.GXType.Decimal,13,6);
            prmH00243[5] = new GeneXus.Data.ADO.ParDef("@AV11cHLFchDescuento",GeneXus.Data.GXType.Date,8,0);
            prmH00243[6] = new GeneXus.Data.ADO.ParDef("@lV12cHLPendiente",GeneXus.Data.GXType.NChar,1,0);
            // The command text is only the literal "scmdbuf"; the real SQL comes from
            // getDynamicStatement for the matching cursor number.
            def= new GeneXus.Data.NTier.ADO.CursorDef[] {
                new GeneXus.Data.NTier.ADO.CursorDef("H00242", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH00242 , 11, GxCacheFrequency.OFF ,false,false )
               ,new GeneXus.Data.NTier.ADO.CursorDef("H00243", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmH00243 , 1, GxCacheFrequency.OFF ,false,false )
            };
         }
      }

      public  void  getResults( int cursor ,
                                GeneXus.Data.NTier.IFieldGetter rslt ,
                                Object[] buf )
      {
         switch ( cursor )
         {
               // Columns are read by their 1-based position in the select list, with string widths
               // 1 and 40 matching the parameter lengths; the trailing GX_ROW_NUMBER column is not
               // read.
               case 0 :
                  ((DateTime[]) buf[0])[0] = rslt.getGXDate(1) ;
                  ((string[]) buf[1])[0] = rslt.getString(2, 1) ;
                  ((decimal[]) buf[2])[0] = rslt.getDecimal(3) ;
                  ((DateTime[]) buf[3])[0] = rslt.getGXDate(4) ;
                  ((string[]) buf[4])[0] = rslt.getString(5, 40) ;
                  ((string[]) buf[5])[0] = rslt.getString(6, 1) ;
                  ((int[]) buf[6])[0] = rslt.getInt(7) ;
                  return;
               case 1 :
                  ((long[]) buf[0])[0] = rslt.getLong(1) ;
                  return;
         }
      }

      void GeneXus.Data.NTier.IDataStoreHelper.setParameters( int cursor ,
                                                              GeneXus.Data.NTier.IFieldSetter stmt ,
                                                              Object[] parms )
      {
         // Forwards the explicit interface call to the inherited setParameters.
         setParameters( cursor, stmt, parms);
      }

   }

}
