/* The host's part, as the GeneXus runtime does it: one user's context, then each data store
   that the app connects (DEFAULT and those of the tcargoshistoria transaction) goes through
   beforeconnectnet before it connects. Run it from the folder that holds gente.ini. */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
namespace GeneXus.Programs {
   public class Example {
      public static void Main( string[] args )
      {
         GxContext context = new GxContext();
         // The first argument, if any, is kept as the Base of the sdtGlobal under the session key
         // "global", as the app's login keeps it; with no argument that entry stays unset.
         if ( args.Length > 0 )
         {
            SdtsdtGlobal sdtGlobal = new SdtsdtGlobal(context);
            sdtGlobal.gxTpr_Base = args[0];
            context.GetSession().Set("global", sdtGlobal.ToXml(false, true, "", ""));
         }
         // The two tcargoshistoria stores are named by their helpers, so this list follows
         // whatever names those helpers return.
         string[] dataStores = {"DEFAULT", new tcargoshistoria__master().getDataStoreName(), new tcargoshistoria__tellavio_master().getDataStoreName()};
         foreach ( string id in dataStores )
         {
            GxDataStore dataStore = new GxDataStore(id);
            new beforeconnectnet(context).execute(ref dataStore);
            Console.WriteLine(dataStore.Id + ": UserId=" + dataStore.Connection.UserId + " Data=" + dataStore.Connection.Data);
         }
         // beforeconnectnet reports problems, such as a missing gente.ini, in the context's
         // message list, so they are printed once every store has gone through.
         foreach ( string message in context.GX_msglist )
         {
            Console.WriteLine(message);
         }
      }

   }

}
