/*
 * Checks the smaller procedures one at a time, each with a fresh in-memory context. It covers the
 * display-name builder, the pencryp64/pdecryp64 pair, the session round trip of the connection
 * data, and the reading of the global data. Its two helpers build an SdtSDT_Datos_Conexion and
 * store an sdtGlobal under "global", and GenteIniTest uses them as well.
 */
using System;
using GeneXus.Application;
using GeneXus.Programs;
using Xunit;
namespace PlanCapacitacion.Tests {
   public class ProceduresTest {
      /// <summary>
      /// The cases trace the naming rule. All four parts can appear as given, and a blank second
      /// name or an empty second surname is dropped. In a long name the second name shrinks to its
      /// initial with a period. With longer surnames the second name is dropped and the second
      /// surname is cut to its initial without a period.
      /// </summary>
      [Theory]
      [InlineData("Juan", "Carlos", "Perez", "Gomez", "Juan Carlos Perez Gomez")]
      [InlineData("Juan", "  ", "Perez", "", "Juan Perez")]
      [InlineData("Maximiliano", "Bartolomeo", "Fernandez", "Rodriguez", "Maximiliano B. Fernandez Rodriguez")]
      [InlineData("Maximiliano", "", "Fernandez de la Torre", "Rodriguez Alvarez", "Maximiliano Fernandez de la Torre R")]
      public void pconcatnomape_BuildsTheDisplayName( string nom1 , string nom2 , string ape1 , string ape2 , string expected )
      {
         Assert.Equal(expected, new pconcatnomape(new GxContext()).executeUdp(ref nom1, ref nom2, ref ape1, ref ape2));
      }

      [Fact]
      public void pencryp64_GivesBase64Text( )
      {
         string encrypted = new pencryp64(new GxContext()).executeUdp("xxsecreto");
         // The encrypted text must not reveal the plain part and must decode as non-empty Base64.
         Assert.DoesNotContain("secreto", encrypted);
         Assert.NotEmpty(Convert.FromBase64String(encrypted));
      }

      [Fact]
      public void pdecryp64_DecryptsWhatpencryp64Gives_AndNothingElse( )
      {
         GxContext context = new GxContext();
         Assert.Equal("xxcontraseña", new pdecryp64(context).executeUdp(new pencryp64(context).executeUdp("xxcontraseña")));
         // Empty input and Base64 text that pencryp64 did not produce both give an empty string
         // rather than an exception.
         Assert.Equal("", new pdecryp64(context).executeUdp(""));
         Assert.Equal("", new pdecryp64(context).executeUdp("bm8gY2lmcmFkbw=="));
      }

      [Fact]
      public void set_sdt_datos_conexion_KeepsItInTheSession_AndGetReadsItBack( )
      {
         GxContext context = new GxContext();
         // Before anything is stored, get returns an object whose four fields are empty strings.
         SdtSDT_Datos_Conexion none = new get_sdt_datos_conexion(context).executeUdp();
         Assert.Equal(new[] {"", "", "", ""}, new[] {none.gxTpr_Servidor, none.gxTpr_Base, none.gxTpr_Usuariobd, none.gxTpr_Contraseniabd});
         new set_sdt_datos_conexion(context).execute(DatosConexion(context, "db.local,1433", "NOMINA", "usr", "pwd"));
         // The session keeps the connection data as XML under the key "datos_conexion".
         Assert.Contains("<Servidor>db.local,1433</Servidor>", context.GetSession().Get("datos_conexion"));
         SdtSDT_Datos_Conexion read = new get_sdt_datos_conexion(context).executeUdp();
         Assert.Equal(new[] {"db.local,1433", "NOMINA", "usr", "pwd"}, new[] {read.gxTpr_Servidor, read.gxTpr_Base, read.gxTpr_Usuariobd, read.gxTpr_Contraseniabd});
      }

      [Fact]
      public void get_sdtglobal_ReadsTheGlobalDataFromTheSession( )
      {
         GxContext context = new GxContext();
         SetGlobalBase(context, "NOMINA");
         Assert.Equal("NOMINA", new get_sdtglobal(context).executeUdp().gxTpr_Base);
      }

      /// <summary>
      /// Only builds the object and leaves the session untouched; callers pass the result to
      /// set_sdt_datos_conexion themselves.
      /// </summary>
      internal static SdtSDT_Datos_Conexion DatosConexion( IGxContext context , string servidor , string nombreBase , string usuario , string contrasenia )
      {
         SdtSDT_Datos_Conexion datos = new SdtSDT_Datos_Conexion(context);
         datos.gxTpr_Servidor = servidor;
         datos.gxTpr_Base = nombreBase;
         datos.gxTpr_Usuariobd = usuario;
         datos.gxTpr_Contraseniabd = contrasenia;
         return datos ;
      }

      /* As the app's login keeps it. */
      internal static void SetGlobalBase( IGxContext context , string nombreBase )
      {
         // Because the name passed is empty, the XML has no declaration and uses the class's own
         // root element, sdtGlobal, in the same form the host program stores.
         SdtsdtGlobal sdtGlobal = new SdtsdtGlobal(context);
         sdtGlobal.gxTpr_Base = nombreBase;
         context.GetSession().Set("global", sdtGlobal.ToXml(false, true, "", ""));
      }

   }

}
