/*
 * Another GxUserType subclass whose constructor only forwards the context.
 */
using GeneXus.Application;
using GeneXus.Utils;

namespace GeneXus.Programs
{
   public class SdtsdtGlobal : GxUserType
   {
      public SdtsdtGlobal( IGxContext context ) : base( context )
      {
      }

   }

}
