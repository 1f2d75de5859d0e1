/*
 * Envelope for the network-address reply: resultCode and resultMsg carry status strings ("0" and
 * "OK" as GetAddressInfo sets them), and resultObj carries the NetworkAdressConfig payload. All
 * three serialize as same-named JSON keys.
 */
using System.Runtime.Serialization;


namespace ClientSystemParam.model
{
   
    [DataContract]
   internal class ResultMsgObject
    {
        private string resultCode1;
       [DataMember]
       public string resultCode
       {
           get { return resultCode1; }
           set { resultCode1 = value; }
       }
       private string resultMsg1;
       [DataMember]
       public string resultMsg
       {
           get { return resultMsg1; }
           set { resultMsg1 = value; }
       }
       private NetworkAdressConfig resultObj1;
       [DataMember]
       public NetworkAdressConfig resultObj
       {
           get { return resultObj1; }
           set { resultObj1 = value; }
       }
    }
}
