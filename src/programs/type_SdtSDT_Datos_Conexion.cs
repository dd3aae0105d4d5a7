/*
 * A GxUserType subclass that adds only a constructor passing its context on.
 */
using GeneXus.Application;
using GeneXus.Utils;

namespace GeneXus.Programs
{
   public class SdtSDT_Datos_Conexion : GxUserType
   {
      public SdtSDT_Datos_Conexion( IGxContext context ) : base( context )
      {
      }

   }

}
