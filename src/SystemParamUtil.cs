/*
 * Gathers facts about the local Windows machine from WMI queries, System.IO drive data, the
 * process list and environment variables. It returns them either as JSON strings or as labelled
 * text. The public GetAddressInfo and GetDeviceInfo entry points build a result envelope, fill it
 * from private helpers and serialize it with JsonUtil.ToJson. The CPU and memory helpers return
 * null on failure, and the envelope still reports success. A separate pair of methods drives a
 * modal dialog through static slots on GlobalResult: showModalDialog registers the dialog, and
 * saveReturnValue stores a value and closes whatever dialog is registered.
 */
using System;
using System.Collections;
using System.Management;
using ClientSystemParam.model;
using UniDeskPC.JsonConver;
using System.Windows.Forms;
using UniDeskPC.form.moduleDialog;
using ClientSystemParam.util;
using System.IO;
using System.Diagnostics;


namespace ClientSystemParam
{
    /// <summary>
    /// All members are static, and the only state shared between calls is held in
    /// GlobalResult.cruModalDialog and GlobalResult.returnValue.
    /// </summary>
    public class SystemParamUtil
    {
        
        /// <summary>
        /// 显示模态对话框 
        /// </summary>
        /// <param name="paramNode">初始化参数节点</param>
        /// <returns>是否正常关闭</returns>
        public static string showModalDialog(JsonNode paramNode)
        {
            // The dialog is registered before showMe is called so that saveReturnValue can find
            // and close it; returnValue is cleared first so that a value left by an earlier dialog
            // is not read as this one's result.
            ShowModalDialog dialog = new ShowModalDialog();
            Gecko.webform.moduleDialog.GlobalResult.cruModalDialog = dialog;
            Gecko.webform.moduleDialog.GlobalResult.returnValue = null;
         
            return  dialog.showMe(paramNode);
           
         
        }

        /// <summary>
        /// 保存返回值
        /// </summary>
        /// <param name="returnValue">返回值</param>
        /// <returns></returns>
        public static string saveReturnValue(string returnValue)
        { Gecko.webform.moduleDialog.GlobalResult.returnValue = returnValue;
        
            // If no dialog has been registered, the value is still stored and "OK" is still
            // returned.
            if (Gecko.webform.moduleDialog.GlobalResult.cruModalDialog != null)
            {
                // The cruModalDialog slot is not reset here, so it keeps referring to the closed
                // dialog until the next showModalDialog call replaces it.
                Gecko.webform.moduleDialog.GlobalResult.cruModalDialog.Close();
            }
            return "OK";
        }

        /// <summary>
        /// initParam is never read; the call is forwarded unchanged to the parameterless overload.
        /// </summary>
        public static string GetAddressInfo(String initParam) //获取网卡信息
        {
            return GetAddressInfo();
        }
        private static string GetAddressInfo()
        {
            ResultMsgObject result = new ResultMsgObject();
            // Code "0" and message "OK" are fixed values; nothing below changes them, whatever the
            // helpers return.
            result.resultCode = "0";
            result.resultMsg = "OK";
            NetworkAdressConfig resultObj = new NetworkAdressConfig();
            resultObj.hostname = GetComputerName();
            resultObj.networkAdepter = NetAdapterUtil.ShowNetworkInterfaceMessage();
            result.resultObj = resultObj;
            // Serializing with ResultMsgObject as the type gives JSON with resultCode, resultMsg
            // and a resultObj holding hostname and networkAdepter.
            return JsonUtil.ToJson(result);
        }

        /// <summary>
        /// As with GetAddressInfo, initParam is ignored and the parameterless overload does the
        /// work.
        /// </summary>
        public static string GetDeviceInfo(String initParam) //获取设备信息
        {
            return GetDeviceInfo();
        }
        private static string GetDeviceInfo()
        {
            ResultMsgObject_Device result = new ResultMsgObject_Device();
            result.resultCode = "0";
            result.resultMsg = "OK";
            DeviceConfig resultObj = new DeviceConfig();
            resultObj.hostname = GetComputerName();
            // GetCpuID and GetPhysicalMemory return null on failure, which appears as a null cpu
            // or memory in the JSON; GetDiskInfo has no catch, so its exceptions reach the caller
            // of GetDeviceInfo.
            resultObj.cpu = GetCpuID();
            resultObj.disk = GetDiskInfo();
            resultObj.memory = GetPhysicalMemory();
            result.resultObj = resultObj;
            return JsonUtil.ToJson(result);
        }



        ///<summary>
        /// 获取CPU的类型
        /// </summary>
        private static Cpu GetCpuID()
        {
            // The Cpu object is created before the query, so a machine that reports no processor
            // instances still yields a Cpu whose Name is unset, not a null.
            Cpu cpu = new Cpu();
            // Each processor instance overwrites Name, so with several processors the last one
            // enumerated wins.
            try
            {
                //创建ManagementClass对象
                ManagementClass mcProcessor = new ManagementClass("Win32_Processor");
                //获取Win32_Processor实例的集合
                ManagementObjectCollection moc = mcProcessor.GetInstances();
                //遍历集合中的每个对象
                foreach (ManagementObject mo in moc)
                {
                    //初始化实例的属性值
                    cpu.Name = (string)mo["Name"];
                }
                //关闭对象和回收资源
                moc.Dispose();
                mcProcessor.Dispose();
                return cpu;
            }
            catch
            {
                // Any WMI failure turns into a null result instead of an exception.
                return null;
            }
            finally
            {
            }
        }


        /// <summary>
        /// 获取进程信息
        /// </summary>
        /// <returns></returns>
        private static ProcessInfo[] GetProcessInfo()
        {
            // Collects Id (as a string) and ProcessName for every running process, then copies the
            // ArrayList into a typed array in the same order.
            ArrayList arrayList = new ArrayList();
            Process[] processList = Process.GetProcesses();
            ProcessInfo p = null;
            foreach (Process pro in processList)
            {
                p = new ProcessInfo();
                p.Id = pro.Id.ToString();
                p.ProcessName = pro.ProcessName;
                arrayList.Add(p);
            }
            ProcessInfo[] temp;
            temp = new ProcessInfo[arrayList.Count];
            for(int i=0;i<arrayList.Count;i++)
            {
                temp[i] = (ProcessInfo)(arrayList[i]);
            }
            return temp;
        }
        /// <summary>
        /// 获取磁盘信息
        /// </summary>
        /// <returns></returns>
        private static Disk[] GetDiskInfo()
        {
            ArrayList diskList = new ArrayList();
            DriveInfo[] drives = DriveInfo.GetDrives();
            Disk d = null;

            foreach (DriveInfo drive in drives)
            {
                // CD-ROM drives and drives that are not ready are skipped; IsReady is checked
                // before DriveFormat, VolumeLabel and the size properties because those throw on a
                // drive that is not ready.
                if (drive.DriveType != System.IO.DriveType.CDRom && drive.IsReady)
                {
                    d = new Disk();
                    d.Name = drive.Name;
                    d.DriveFormat = drive.DriveFormat;
                    d.DriveType = drive.DriveType.ToString();
                    d.VolumeLabel = drive.VolumeLabel;
                    // Bytes become whole mebibytes by integer division, dropping any remainder;
                    // e.g. 8,589,934,592 bytes gives "8192".
                    d.TotalSize = (drive.TotalSize / 1024 / 1024).ToString();
                    d.TotalFreeSpace = (drive.TotalFreeSpace / 1024 / 1024).ToString();
                    diskList.Add(d);

                }
            }
            Disk[] temp;
            // The copy keeps the order in which DriveInfo.GetDrives reported the drives.
            temp = new Disk[diskList.Count];
            for (int i = 0; i < diskList.Count; i++)
            {
                temp[i] = (Disk)(diskList[i]);
            }
            return temp;
        }
        /// <summary>
        /// 将字符串数组转换为指定字符分割的字符串
        /// </summary>
        /// <param name="array"></param>
        /// <returns></returns>
        private static string parseArray2String(string[] array)
        {
            // Every element is followed by ";", so {"a","b"} gives "a;b;", an empty array gives
            // "", and a null array throws.
            string result = "";
            foreach (string temp in array)
            {
                result += temp;
                result += ";";
            }
            return result;
        }
        public static string GetNetworkConnectionInfo()          //获取电脑的网络连接情况  
        {
            try
            {
                string netInfo = "";
                ManagementClass mcAdapter = new ManagementClass("Win32_NetworkAdapter");
                ManagementObjectCollection moc = mcAdapter.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    // Adapters that report no NetConnectionStatus are skipped.
                    if (mo.Properties["NetConnectionStatus"].Value != null)
                    {
                        ushort i = (ushort)mo.Properties["NetConnectionStatus"].Value;   //当等于2时说明网络连接
                        // Comparing the string form with "2" is the same test as i == 2.
                        if (i.ToString() == "2")
                        {
                            // Fields for each connected adapter are appended with no separator
                            // between fields or between adapters, so two adapters run together in
                            // one string.
                            netInfo += "MAC地址：" + (string)mo["MACAddress"];
                            // AdapterTypeID is read through Value.ToString(), so a connected
                            // adapter lacking it throws and the whole call falls into the catch.
                            netInfo += "网卡类型ID：" + mo.Properties["AdapterTypeID"].Value.ToString();
                            netInfo += "协议类型：" + (string)mo["AdapterType"];
                        }
                    }
                }
                //关闭对象和回收资源
                moc.Dispose();
                mcAdapter.Dispose();
                return netInfo;
            }
            catch (Exception ex)
            {
                // On failure the exception text is shown in a message box, any text gathered so
                // far is discarded and "unknow" is returned.
                MessageBox.Show(ex.ToString());
                return "unknow";
            }
            finally
            {

            }
        }
        public static string GetDiskID()                         //获取硬盘ID  
        {
            try
            {
                string HDid = "";
                ManagementClass mcHDid = new ManagementClass("Win32_DiskDrive");
                //获取Win32_DiskDrive实例的集合
                ManagementObjectCollection mocHDid = mcHDid.GetInstances();
                //遍历集合中的每个对象
                foreach (ManagementObject mo in mocHDid)
                {
                    // Each Win32_DiskDrive instance overwrites HDid, so with several disks only
                    // the last one's Model is returned.
                    HDid = (string)mo.Properties["Model"].Value;
                }
                //关闭对象和回收资源
                mocHDid.Dispose();
                mcHDid.Dispose();
                return "硬盘序列号：" + HDid;
            }
            catch
            {
                // On failure the label prefix is not added, so callers get plain "unknow";
                // GetUserName and GetSystemType behave the same way.
                return "unknow";
            }
            finally
            {
            }
        }

        public static string GetUserName()                       //获取系统登录用户名  
        {
            try
            {
                string UserNameID = "";
                //创建ManagementClass对象
                ManagementClass mcUserNameID = new ManagementClass("Win32_ComputerSystem");
                //获取Win32_ComputerSystem实例的集合
                ManagementObjectCollection mocUserNameID = mcUserNameID.GetInstances();
                //遍历集合中的每个对象
                foreach (ManagementObject mo in mocUserNameID)
                {
                    // If UserName is null, ToString throws and the catch returns "unknow".
                    UserNameID = mo["UserName"].ToString();
                }
                //关闭对象和回收资源
                mocUserNameID.Dispose();
                mcUserNameID.Dispose();
                return "系统登录用户名：" + UserNameID;
            }
            catch
            {
                return "unknow";
            }
            finally
            {
            }
        }

        public static string GetSystemType()                     //获取电脑类型  
        {
            try
            {
                string SystemType = "";
                ManagementClass mcSystemType = new ManagementClass("Win32_ComputerSystem");
                //获取Win32_ComputerSystem实例的集合
                ManagementObjectCollection mocSystemType = mcSystemType.GetInstances();
                //遍历集合中的每个对象
                foreach (ManagementObject mo in mocSystemType)
                {
                    // The value is overwritten for each instance; Win32_ComputerSystem describes
                    // the local computer, so the loop normally runs once.
                    SystemType = mo["SystemType"].ToString();
                }
                //关闭对象和回收资源
                mocSystemType.Dispose();
                mcSystemType.Dispose();
                return "电脑类型:" + SystemType;
            }
            catch
            {
                return "unknow";
            }
            finally
            {
            }
        }


        /// <summary>
        /// 获取电脑最大物理内存
        /// </summary>
        /// <returns></returns>
        private static Memory GetPhysicalMemory()
        {
            Memory physicalMemory = new Memory();
            // TotalPhysicalMemory is parsed through its string form and reduced to whole
            // mebibytes; e.g. 17,179,869,184 bytes gives "16384".
            try
            {
                //创建ManagementClass对象
                ManagementClass mcPhysicalMemory = new ManagementClass("Win32_ComputerSystem");
                //获取Win32_ComputerSystem实例的集合
                ManagementObjectCollection mocPhysicalMemory = mcPhysicalMemory.GetInstances();
                //遍历集合中的每个对象
                foreach (ManagementObject mo in mocPhysicalMemory)
                {
                    //初始化实例的属性值
                    physicalMemory.TotalPhysicalMemory = (long.Parse(mo["TotalPhysicalMemory"].ToString()) / 1024 / 1024).ToString();
                }
                //关闭对象和回收资源
                mocPhysicalMemory.Dispose();
                mcPhysicalMemory.Dispose();
                return physicalMemory;
            }
            catch (Exception ex)
            {
                // Unlike GetCpuID, a failure here shows a message box before returning null, and
                // GetDeviceInfo then serializes memory as null.
                MessageBox.Show(ex.ToString());
                return null;
            }
            finally
            {
            }
        }
        /// <summary>
        /// 获取电脑名称
        /// </summary>
        /// <returns></returns>
        public static string GetComputerName()
        {
            try
            {
                // If the ComputerName variable is not set, this returns null, not "unknow";
                // "unknow" is returned only when the read itself throws.
                return System.Environment.GetEnvironmentVariable("ComputerName");
            }
            catch
            {
                return "unknow";
            }
            finally
            {
            }
        }
    }
}
