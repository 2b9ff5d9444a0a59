/* Stand-in of the GeneXus .NET runtime (GxClasses), which no package registry here serves:
   the string functions, the event log and the base of the SDTs. */
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using GeneXus.Application;

namespace GeneXus.Utils {
   public class StringUtil {
      public static string Trim( string text )
      {
         return text.Trim() ;
      }

      public static string RTrim( string text )
      {
         return text.TrimEnd() ;
      }

      public static string Lower( string text )
      {
         return text.ToLower() ;
      }

      public static string Upper( string text )
      {
         return text.ToUpper() ;
      }

      public static int Len( string text )
      {
         return text.Length ;
      }

      /* Compares as the generated code's fields are compared: trailing blanks do not count. */
      public static int StrCmp( string left ,
                                string right )
      {
         return String.CompareOrdinal(RTrim(left), RTrim(right)) ;
      }

      /* from counts from 1; the part asked for is clipped to the text. */
      public static string Substring( string text ,
                                      int from ,
                                      int length )
      {
         int start = Math.Max(from, 1) - 1;
         if ( start >= text.Length || length <= 0 )
         {
            return "" ;
         }
         return text.Substring(start, Math.Min(length, text.Length - start)) ;
      }

      /* The 1-based position of sought in text, looking from position from; 0 when absent. */
      public static int StringSearch( string text ,
                                      string sought ,
                                      int from )
      {
         return text.IndexOf(sought, Math.Max(from, 1) - 1, StringComparison.Ordinal) + 1 ;
      }

      public static string StringReplace( string text ,
                                          string oldText ,
                                          string newText )
      {
         return text.Replace(oldText, newText) ;
      }

   }

   public class GXUtil {
      public static void SaveToEventLog( string source ,
                                         Exception e )
      {
         Console.Error.WriteLine(source + ": " + e);
      }

   }

   public class GxUserType {
      public string ToXml( bool includeHeader ,
                           bool includeState ,
                           string name ,
                           string sNameSpace )
      {
         StringWriter xml = new StringWriter();
         using ( XmlWriter writer = XmlWriter.Create(xml, new XmlWriterSettings { OmitXmlDeclaration = ! includeHeader }) )
         {
            Serializer(name, sNameSpace).Serialize(writer, this);
         }
         return xml.ToString() ;
      }

      /* Takes the values that xml holds; an empty xml leaves the object as it was. */
      public bool FromXml( string xml ,
                           GxMessageList messages ,
                           string name ,
                           string sNameSpace )
      {
         if ( String.IsNullOrEmpty(xml) )
         {
            return false ;
         }
         object read = Serializer(name, sNameSpace).Deserialize(new StringReader(xml));
         foreach ( PropertyInfo property in GetType().GetProperties() )
         {
            if ( property.CanWrite )
            {
               property.SetValue(this, property.GetValue(read));
            }
         }
         return true ;
      }

      private XmlSerializer Serializer( string name ,
                                        string sNameSpace )
      {
         if ( String.IsNullOrEmpty(name) )
         {
            return new XmlSerializer(GetType()) ;
         }
         return new XmlSerializer(GetType(), new XmlRootAttribute(name) { Namespace = sNameSpace }) ;
      }

   }

}
