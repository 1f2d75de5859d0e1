/*
 * Same envelope shape as ResultMsgObject, with resultObj typed as DeviceConfig instead.
 * GetDeviceInfo fills it with code "0", message "OK" and the device snapshot, giving JSON such as
 * {"resultCode":"0","resultMsg":"OK","resultObj":{...}}.
 */
using System.Runtime.Serialization;

namespace ClientSystemParam.model
{
    [DataContract]
 internal   class ResultMsgObject_Device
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
        private DeviceConfig resultObj1;
        [DataMember]
        public DeviceConfig resultObj
        {
            get { return resultObj1; }
            set { resultObj1 = value; }
        }
    }
}
