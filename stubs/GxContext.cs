/* Stand-in of the GeneXus .NET runtime (GxClasses), which no package registry here serves:
   a user's context, with its in-memory session, its message list and its delimited text file reader. */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace GeneXus.Application {
   public interface IGxContext {
      short Gx_err { get; set; }

      GxMessageList GX_msglist { get; }

      GxDelimitedFile FileIOInstance { get; }

      IGxSession GetSession( ) ;

      int FileExists( string fileName ) ;

      void SetDefaultTheme( string theme ) ;

      void SetSubmitInitialConfig( IGxContext context ) ;

      void CloseConnections( ) ;
   }

   public interface IGxSession {
      string Get( string key ) ;

      void Set( string key ,
                string value ) ;
   }

   public class GxContext : IGxContext {
      public short Gx_err { get; set; }

      public GxMessageList GX_msglist { get; private set; } = new GxMessageList();

      public GxDelimitedFile FileIOInstance { get; } = new GxDelimitedFile();

      public IGxSession GetSession( )
      {
         return session ;
      }

      public int FileExists( string fileName )
      {
         return File.Exists(fileName) ? 1 : 0 ;
      }

      public void SetDefaultTheme( string theme )
      {
      }

      /* A submitted procedure's context works on its caller's session and message list. */
      public void SetSubmitInitialConfig( IGxContext context )
      {
         session = context.GetSession();
         GX_msglist = context.GX_msglist;
      }

      /// <summary>
      /// Closes nothing in this stub, unlike GeneXus's CloseConnections, which closes the context's
      /// open database connections.
      /// </summary>
      public void CloseConnections( )
      {
      }

      private IGxSession session = new GxSession();
   }

   public class GxSession : ConcurrentDictionary<string, string>, IGxSession {
      public string Get( string key )
      {
         string value;
         return TryGetValue(key, out value) ? value : "" ;
      }

      public void Set( string key ,
                       string value )
      {
         this[key] = value;
      }

   }

   public class GxMessageList : List<string> {
      public void addItem( string text )
      {
         Add(text);
      }

   }

   /* Reads a text file record by record (a line each), and each record field by field. */
   public class GxDelimitedFile {
      /// <summary>
      /// This stub ignores recordLength and stringDelimiter, so a quoted field keeps its quotes and
      /// is still split at a field delimiter inside it. GeneXus's DFROpen honours the string
      /// delimiter.
      /// </summary>
      public short dfropen( string fileName ,
                            int recordLength ,
                            string fieldDelimiter ,
                            string stringDelimiter ,
                            string encoding )
      {
         try
         {
            reader = new StreamReader(fileName, String.IsNullOrEmpty(encoding) ? Encoding.UTF8 : Encoding.GetEncoding(encoding));
         }
         catch ( Exception )
         {
            return -1 ;
         }
         this.fieldDelimiter = fieldDelimiter;
         return 0 ;
      }

      public short dfrnext( )
      {
         string record = (reader == null) ? null : reader.ReadLine();
         if ( record == null )
         {
            return 1 ;
         }
         fields = record.Split(new string[] {fieldDelimiter}, StringSplitOptions.None);
         fieldIndex = 0;
         return 0 ;
      }

      public short dfrgtxt( out string text ,
                            int length )
      {
         if ( fieldIndex >= fields.Length )
         {
            text = "";
            return 1 ;
         }
         text = fields[fieldIndex++];
         if ( text.Length > length )
         {
            text = text.Substring(0, length);
         }
         return 0 ;
      }

      public short dfrclose( )
      {
         if ( reader != null )
         {
            reader.Dispose();
         }
         reader = null;
         return 0 ;
      }

      private StreamReader reader ;
      private string fieldDelimiter ;
      private string[] fields = new string[0] ;
      private int fieldIndex ;
   }

}
