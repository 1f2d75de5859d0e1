/*
 * Converts objects to and from JSON text with DataContractJsonSerializer, using UTF-8 in both
 * directions. ToJson is static: it writes into a memory stream whose bytes are then decoded.
 * FromJson is an instance method, so callers need a JsonUtil object to use it.
 */
using System.Linq;
using System.Text;

using System.Runtime.Serialization.Json; 
using System.IO;

namespace ClientSystemParam.util
{
  public  class JsonUtil
    {
      public static string ToJson<T>(T t)
      {
          var stream = new MemoryStream(); 
          DataContractJsonSerializer ds = new DataContractJsonSerializer(typeof(T));
          ds.WriteObject(stream, t); 
          string jsonString = Encoding.UTF8.GetString(stream.ToArray()); 
          stream.Close();
          return jsonString;
   
      }

      public T FromJson<T>(string strJson) where T : class 
      { 
          var jsonSer = new DataContractJsonSerializer(typeof(T)); 
          var stream = new MemoryStream(Encoding.UTF8.GetBytes(strJson)); 
          return jsonSer.ReadObject(stream) as T; 
      }

      
      
    }
}
