/*
               File: type_SdtSDT_Datos_Conexion
        Description: SDT_Datos_Conexion
*/
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs {
   /// <summary>
   /// Holds four strings for one database connection: server, database name, database user and
   /// password. It serializes to XML under the root SDT_Datos_Conexion in the PlanCapacitacion
   /// namespace. The tests keep it in the session as XML and read it back. After beforeconnectnet,
   /// the user and password fields hold pencryp64 output, which pdecryp64 turns back into plain
   /// text.
   /// </summary>
   [XmlRoot(ElementName = "SDT_Datos_Conexion", Namespace = "PlanCapacitacion")]
   public class SdtSDT_Datos_Conexion : GxUserType
   {
      /// <summary>
      /// Both constructors end in initialize, so every field starts as an empty string rather than
      /// null. XmlSerializer needs this parameterless constructor, and the context constructor
      /// ignores its argument.
      /// </summary>
      public SdtSDT_Datos_Conexion( )
      {
         /* Constructor for serialization */
         initialize();
      }

      public SdtSDT_Datos_Conexion( IGxContext context ) : this( )
      {
      }

      /// <summary>
      /// Each property maps to one child element of that name, for example
      /// &lt;Servidor&gt;db.local,1433&lt;/Servidor&gt;, and a test searches the stored XML for
      /// that exact text.
      /// </summary>
      [XmlElement(ElementName = "Servidor")]
      public string gxTpr_Servidor
      {
         get {
            return gxTv_SdtSDT_Datos_Conexion_Servidor ;
         }

         set {
            gxTv_SdtSDT_Datos_Conexion_Servidor = value;
         }

      }

      [XmlElement(ElementName = "Base")]
      public string gxTpr_Base
      {
         get {
            return gxTv_SdtSDT_Datos_Conexion_Base ;
         }

         set {
            gxTv_SdtSDT_Datos_Conexion_Base = value;
         }

      }

      [XmlElement(ElementName = "UsuarioBD")]
      public string gxTpr_Usuariobd
      {
         get {
            return gxTv_SdtSDT_Datos_Conexion_Usuariobd ;
         }

         set {
            gxTv_SdtSDT_Datos_Conexion_Usuariobd = value;
         }

      }

      [XmlElement(ElementName = "ContraseniaBD")]
      public string gxTpr_Contraseniabd
      {
         get {
            return gxTv_SdtSDT_Datos_Conexion_Contraseniabd ;
         }

         set {
            gxTv_SdtSDT_Datos_Conexion_Contraseniabd = value;
         }

      }

      /// <summary>
      /// Resets all four fields to empty strings, which is what get_sdt_datos_conexion returns when
      /// the session holds nothing.
      /// </summary>
      public void initialize( )
      {
         gxTv_SdtSDT_Datos_Conexion_Servidor = "";
         gxTv_SdtSDT_Datos_Conexion_Base = "";
         gxTv_SdtSDT_Datos_Conexion_Usuariobd = "";
         gxTv_SdtSDT_Datos_Conexion_Contraseniabd = "";
      }

      protected string gxTv_SdtSDT_Datos_Conexion_Servidor ;
      protected string gxTv_SdtSDT_Datos_Conexion_Base ;
      protected string gxTv_SdtSDT_Datos_Conexion_Usuariobd ;
      protected string gxTv_SdtSDT_Datos_Conexion_Contraseniabd ;
   }

}
