/*
               File: type_SdtsdtGlobal
        Description: sdtGlobal
*/
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// Carries one string, the database name (Base), serialized under the root sdtGlobal. The host
   /// and the tests store it in the session under "global", and beforeconnectnet then uses it as
   /// the Database of the DEFAULT store's connection string.
   /// </summary>
   [XmlRoot(ElementName = "sdtGlobal", Namespace = "PlanCapacitacion")]
   public class SdtsdtGlobal : GxUserType
   {
      public SdtsdtGlobal( )
      {
         /* Constructor for serialization */
         initialize();
      }

      public SdtsdtGlobal( IGxContext context ) : this( )
      {
      }

      [XmlElement(ElementName = "Base")]
      public string gxTpr_Base
      {
         get {
            return gxTv_SdtsdtGlobal_Base ;
         }

         set {
            gxTv_SdtsdtGlobal_Base = value;
         }

      }

      /// <summary>
      /// Base starts as an empty string, not null.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtsdtGlobal_Base = "";
      }

      protected string gxTv_SdtsdtGlobal_Base ;
   }

}
