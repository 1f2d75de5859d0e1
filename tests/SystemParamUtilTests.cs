/*
 * Calls each SystemParamUtil lookup on the machine running the tests and checks the JSON or
 * labelled text it returns against what .NET's NetworkInterface and DriveInfo and /proc/meminfo
 * report, so the expected values follow whatever hardware the tests run on.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using ClientSystemParam;
using ClientSystemParam.model;
using ClientSystemParam.util;
using Xunit;

namespace ClientSystemParam.Tests
{
    public class SystemParamUtilTests
    {
        public SystemParamUtilTests()
        {
            // xUnit builds a new instance for each test, so every test sees this host name, which
            // the hostname fields and GetComputerName are expected to echo.
            Environment.SetEnvironmentVariable("ComputerName", "test-host");
        }

        [Fact]
        public void GetAddressInfoReportsEachInterfaceWithAnIPv4AddressButLoopback()
        {
            var result = new JsonUtil().FromJson<ResultMsgObject>(SystemParamUtil.GetAddressInfo(null));

            var expected = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.GetIPProperties().UnicastAddresses.Any(a =>
                    a.Address.AddressFamily == AddressFamily.InterNetwork && a.Address.ToString() != "127.0.0.1"))
                .Select(n => n.Name);
            Assert.Equal("0", result.resultCode);
            Assert.Equal("OK", result.resultMsg);
            Assert.Equal("test-host", result.resultObj.hostname);
            // Both sides are sorted, so the order of the adapters is not checked.
            Assert.Equal(expected.OrderBy(n => n), result.resultObj.networkAdepter.Select(a => a.Caption).OrderBy(n => n));
        }

        [Fact]
        public void GetDeviceInfoReportsCpuDisksAndMemory()
        {
            var result = new JsonUtil().FromJson<ResultMsgObject_Device>(SystemParamUtil.GetDeviceInfo(null));

            string memTotal = File.ReadLines("/proc/meminfo").First(l => l.StartsWith("MemTotal:"));
            long kilobytes = long.Parse(memTotal.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1]);
            Assert.Equal("0", result.resultCode);
            Assert.Equal("test-host", result.resultObj.hostname);
            Assert.NotNull(result.resultObj.cpu);
            // Disks are counted as the drives that are ready and are not CD-ROMs.
            Assert.Equal(DriveInfo.GetDrives().Count(d => d.DriveType != DriveType.CDRom && d.IsReady), result.resultObj.disk.Length);
            // Memory is expected in whole megabytes, truncated: 16384500 kB gives 16000.
            Assert.Equal((kilobytes / 1024).ToString(), result.resultObj.memory.TotalPhysicalMemory);
            Assert.Null(result.resultObj.process);
        }

        [Fact]
        public void GetNetworkConnectionInfoHoldsTheMacOfEachConnectedEthernetAdapter()
        {
            string info = SystemParamUtil.GetNetworkConnectionInfo();

            Assert.NotEqual("unknow", info);
            foreach (var card in NetworkInterface.GetAllNetworkInterfaces().Where(n =>
                n.NetworkInterfaceType == NetworkInterfaceType.Ethernet && n.OperationalStatus == OperationalStatus.Up))
            {
                // The expected MAC is uppercase hex pairs joined by colons, so bytes 0x00 and 0x1a
                // give "00:1A".
                string mac = string.Join(":", card.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2")));
                Assert.Contains("MAC地址：" + mac + "网卡类型ID：", info);
            }
        }

        [Fact]
        public void WmiLookupsGiveTheirLabelAndAValue()
        {
            // Each lookup should give its label and then a non-empty value; only the user name is
            // checked exactly.
            Assert.Matches("^硬盘序列号：.+$", SystemParamUtil.GetDiskID());
            Assert.Equal("系统登录用户名：" + Environment.UserName, SystemParamUtil.GetUserName());
            Assert.Matches("^电脑类型:.+$", SystemParamUtil.GetSystemType());
        }

        [Fact]
        public void GetComputerNameReadsTheEnvironment()
        {
            Assert.Equal("test-host", SystemParamUtil.GetComputerName());
        }
    }
}
