/* Stand-in of the GeneXus .NET runtime (GxClasses), which no package registry here serves:
   the base of the procedures, with only what this application's procedures call. */
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using GeneXus.Application;

namespace GeneXus.Procedure {
   public abstract class GXProcedure {
      protected IGxContext context ;
      protected bool IsMain ;

      protected GxMessageList GX_msglist
      {
         get {
            return context.GX_msglist ;
         }

      }

      public abstract void initialize( ) ;

      public abstract void cleanup( ) ;

      protected void ExitApp( )
      {
      }

      public static WaitCallback PropagateCulture( WaitCallback callback )
      {
         CultureInfo culture = Thread.CurrentThread.CurrentCulture;
         CultureInfo uiCulture = Thread.CurrentThread.CurrentUICulture;
         return delegate( object stateInfo ) {
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = uiCulture;
            callback(stateInfo);
         };
      }

      public static string Encrypt64( string text ,
                                      string key )
      {
         using ( Aes cipher = CreateCipher( key) )
         {
            byte[] plain = Encoding.UTF8.GetBytes(text);
            return Convert.ToBase64String(cipher.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length));
         }
      }

      public static string Decrypt64( string text ,
                                      string key )
      {
         try
         {
            using ( Aes cipher = CreateCipher( key) )
            {
               byte[] encrypted = Convert.FromBase64String(text);
               return Encoding.UTF8.GetString(cipher.CreateDecryptor().TransformFinalBlock(encrypted, 0, encrypted.Length));
            }
         }
         catch ( Exception )
         {
            return "" ;
         }
      }

      /* AES-256: the key is the SHA-256 of the key string, the IV the MD5 of it. */
      private static Aes CreateCipher( string key )
      {
         byte[] keyBytes = Encoding.UTF8.GetBytes(key);
         Aes cipher = Aes.Create();
         cipher.Key = SHA256.Create().ComputeHash(keyBytes);
         cipher.IV = MD5.Create().ComputeHash(keyBytes);
         return cipher ;
      }

   }

}
