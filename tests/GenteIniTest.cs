/*
 * Checks how gente.ini is read and how data-store connections are set up from it, using a file
 * written into the working directory. leegenteini is checked for key lookup in any case, for
 * trimmed values, and for its codes 1 (no file) and 2 (no key). beforeconnectnet is checked to
 * build credentials and a connection string from the file plus the session's database name, and to
 * keep them in the session so later connections work without the file. It is also checked to
 * report a missing file through the submitter's message list, and to point the tcargoshistoria
 * stores at their own databases. The constructor and Dispose delete the file, so each test starts
 * and ends without it.
 */
using System;
using System.IO;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Programs;
using Xunit;
namespace PlanCapacitacion.Tests {
   /* Every test that writes gente.ini (in the working directory) stays in this class, so that none runs beside another. */
   public class GenteIniTest : IDisposable {
      public GenteIniTest( )
      {
         File.Delete("gente.ini");
      }

      public void Dispose( )
      {
         File.Delete("gente.ini");
      }

      [Fact]
      public void leegenteini_ReadsAKeyInAnyCase( )
      {
         // The key is written as Servidor with blanks around its value, so looking up SERVIDOR
         // must match it and give the trimmed value with retN 0.
         File.WriteAllText("gente.ini", "[gente]\r\nServidor=  db.local:1433 \r\nusuario=abc\r\n");
         string valor;
         short retN;
         new leegenteini(new GxContext()).execute("SERVIDOR", out valor, out retN);
         Assert.Equal("db.local:1433", valor);
         Assert.Equal(0, retN);
      }

      [Fact]
      public void leegenteini_Gives1WithNoFile_And2WithNoKey( )
      {
         string valor;
         // Without a file the result is 1, and a file lacking the key gives 2 with an empty valor.
         Assert.Equal(1, new leegenteini(new GxContext()).executeUdp("servidor", out valor));
         File.WriteAllText("gente.ini", "usuario=abc\r\n");
         Assert.Equal(2, new leegenteini(new GxContext()).executeUdp("servidor", out valor));
         Assert.Equal("", valor);
      }

      /// <summary>
      /// Both spellings of the password key, with ñ and with ni, must be accepted.
      /// </summary>
      [Theory]
      [InlineData("contraseña")]
      [InlineData("contrasenia")]
      public void beforeconnectnet_ConnectsFromGenteIni_ThenFromTheSession( string passwordKey )
      {
         GxContext context = new GxContext();
         pencryp64 encrypt = new pencryp64(context);
         // The file holds pencryp64 output of values prefixed "xx", yet the connection and the
         // kept session data are expected to give "sa" and "secreto". So the two leading
         // characters are not part of the credential taken from gente.ini.
         File.WriteAllText("gente.ini", "servidor=db.local:1433\r\nusuario=" + encrypt.executeUdp("xxsa") + "\r\n" + passwordKey + "=" + encrypt.executeUdp("xxsecreto") + "\r\n");
         ProceduresTest.SetGlobalBase(context, "NOMINA");
         // The host:port in the file becomes host,port, both in the Data string and in the kept
         // Servidor.
         AssertConnects(context, "DEFAULT", "sa", "secreto", "Database=NOMINA;Server=db.local,1433;");
         SdtSDT_Datos_Conexion kept = new get_sdt_datos_conexion(context).executeUdp();
         Assert.Equal("db.local,1433", kept.gxTpr_Servidor);
         Assert.Equal("NOMINA", kept.gxTpr_Base);
         Assert.NotEqual("sa", kept.gxTpr_Usuariobd);
         Assert.Equal("sa", new pdecryp64(context).executeUdp(kept.gxTpr_Usuariobd));
         Assert.Equal("secreto", new pdecryp64(context).executeUdp(kept.gxTpr_Contraseniabd));
         // With the file gone, the second connection must come from what the first one kept in the
         // session. The id is given in lower case to check that it still counts as DEFAULT.
         File.Delete("gente.ini");
         AssertConnects(context, "default", "sa", "secreto", "Database=NOMINA;Server=db.local,1433;");
         Assert.Empty(context.GX_msglist);
      }

      [Fact]
      public void beforeconnectnet_WithNoGenteIni_SaysSo_InTheSubmittersMessages( )
      {
         GxContext context = new GxContext();
         ProceduresTest.SetGlobalBase(context, "NOMINA");
         GxDataStore dataStore = new GxDataStore("DEFAULT");
         GxDataStore submitted = dataStore;
         // The test does not assume the submitted run has finished when executeSubmit returns, so
         // it polls for up to 10 seconds until ShowPrompt reaches 2.
         new beforeconnectnet(context).executeSubmit(ref submitted);
         Assert.True(SpinWait.SpinUntil(() => dataStore.Connection.ShowPrompt == 2, 10000));
         // Without the file, the user and server are empty, but the database name still comes from
         // the session.
         Assert.Equal(new[] {"", "Database=NOMINA;Server=;"}, new[] {dataStore.Connection.UserId, dataStore.Connection.Data});
         // The submitted run writes its error into the caller's context message list, not into a
         // separate one.
         Assert.Equal(new[] {"Error: No existe el archivo gente.ini o no se puede acceder."}, context.GX_msglist);
      }

      [Fact]
      public void tcargoshistoria_DataStoresConnectToTheirOwnDatabase( )
      {
         GxContext context = new GxContext();
         pencryp64 encrypt = new pencryp64(context);
         // Only the session connection data is set here, with no gente.ini and no global base.
         // Each tcargoshistoria store must take the session's server and credentials but use its
         // own fixed database, master or TELLAVIO_MASTER.
         new set_sdt_datos_conexion(context).execute(ProceduresTest.DatosConexion(context, "db.local,1433", "NOMINA", encrypt.executeUdp("sa"), encrypt.executeUdp("secreto")));
         AssertConnects(context, new tcargoshistoria__master().getDataStoreName(), "sa", "secreto", "Database=master;Server=db.local,1433;");
         AssertConnects(context, new tcargoshistoria__tellavio_master().getDataStoreName(), "sa", "secreto", "Database=TELLAVIO_MASTER;Server=db.local,1433;");
      }

      /// <summary>
      /// Runs beforeconnectnet synchronously on a fresh data store. It compares user, password,
      /// Data and ShowPrompt in one assertion, so a failure shows all four values together.
      /// </summary>
      private static void AssertConnects( IGxContext context , string dataStoreId , string userId , string password , string data )
      {
         GxDataStore dataStore = new GxDataStore(dataStoreId);
         new beforeconnectnet(context).execute(ref dataStore);
         Assert.Equal(new object[] {userId, password, data, 2}, new object[] {dataStore.Connection.UserId, dataStore.Connection.UserPassword, dataStore.Connection.Data, dataStore.Connection.ShowPrompt});
      }

   }

}
