/* Stand-in of the GeneXus .NET runtime (GxClasses), which no package registry here serves:
   the data stores and their helpers, with only what this slice uses. Nothing here opens a database. */
using System;
using GeneXus.Application;

namespace GeneXus.Data.NTier {
   public class DataStoreUtil {
      /// <summary>
      /// Does nothing in this stub, whereas in GeneXus it sets up the context's data stores from
      /// the application's configuration.
      /// </summary>
      public static void LoadDataStores( IGxContext context )
      {
      }

   }

   public class GxDataStore {
      public GxDataStore( string id )
      {
         Id = id;
      }

      public string Id { get; }

      public GxConnection Connection { get; } = new GxConnection();
   }

   public class GxConnection {
      public string UserId { get; set; }

      public string UserPassword { get; set; }

      public string Data { get; set; }

      public int ShowPrompt { get; set; }
   }

   public interface IDataStoreHelper {
      ICursor[] getCursors( ) ;

      void getResults( int cursor ,
                       IFieldGetter rslt ,
                       Object[] buf ) ;

      void setParameters( int cursor ,
                          IFieldSetter stmt ,
                          Object[] buf ) ;

      string getDataStoreName( ) ;
   }

   public abstract class DataStoreHelperBase {
      public virtual string getDataStoreName( )
      {
         return "DEFAULT" ;
      }

      public virtual void setParameters( int cursor ,
                                         IFieldSetter stmt ,
                                         Object[] buf )
      {
      }

   }

   public interface ICursor {
   }

   public class Cursor : ICursor {
   }

   public class CursorDef {
   }

   public interface IFieldGetter {
   }

   public interface IFieldSetter {
   }

}
