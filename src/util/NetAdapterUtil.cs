using System;
using System.Linq;
using System.Text;
using System.Net.NetworkInformation;
using ClientSystemParam.model;
using System.Collections;

namespace ClientSystemParam.util
{
  public class NetAdapterUtil
    {
      public static NetworkAdepter[] ShowNetworkInterfaceMessage()
      {
          //获取本机计算机上的网络接口对象  
          NetworkInterface[] netCards = NetworkInterface.GetAllNetworkInterfaces();
          ArrayList netcardList = new ArrayList();
          NetworkAdepter netCard = null;

          //循环所有计算机上的网络接口  
          foreach (NetworkInterface netInterface in netCards)
          {
              netCard = new NetworkAdepter();
              netCard.Caption = netInterface.Name;
              netCard.MediaSubType = netInterface.NetworkInterfaceType.ToString();
              // PhysicalAddress.ToString gives the MAC as bare hex digits with no separators, e.g.
              // "001A2B3C4D5E".
              netCard.MacAddrress =netInterface.GetPhysicalAddress().ToString();
              IPInterfaceProperties ClientInfo = netInterface.GetIPProperties();
              //检索描述符对象。  
              UnicastIPAddressInformationCollection UnicastIPInfoCol = ClientInfo.UnicastAddresses;   //IP信息  
              foreach (UnicastIPAddressInformation UnicastIPInfo in UnicastIPInfoCol)
              {
                  //判断是否为IPV4协议,同时根据子网掩码判断是否为本机真实IP地址 
                 if(UnicastIPInfo.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork && UnicastIPInfo.Address != null && UnicastIPInfo.IPv4Mask != null)
                 {
                      netCard.IPAddress = UnicastIPInfo.Address.ToString();
                      netCard.IPSubnet =UnicastIPInfo.IPv4Mask.ToString();
                      break;
                 }
              }
              // This check runs after the IPv4 search and before the DNS and gateway reads, so
              // skipped interfaces need no further lookups and loopback never appears in the
              // result.
              if (string.IsNullOrWhiteSpace(netCard.IPAddress) || "127.0.0.1".Equals(netCard.IPAddress))
              {
                  continue;
              }
              IPAddressCollection DNServer = ClientInfo.DnsAddresses;    //DNS信息
              //获取全部dns服务器，以分号分隔
              StringBuilder sbuilderDNS = new StringBuilder();
              foreach (System.Net.IPAddress dns in DNServer)
              {
                  sbuilderDNS.Append(dns.ToString()).Append(";");
              }
              netCard.DNSServerSearchOrder = sbuilderDNS.ToString();
              GatewayIPAddressInformationCollection GatewayIP = ClientInfo.GatewayAddresses;   //默认网关信息 
              //这里只获取第一个网关信息
              foreach (GatewayIPAddressInformation gip in GatewayIP)
              {
                  // The first gateway is taken whatever its address family; with no gateway,
                  // DefaultIPGateway is never assigned.
                  netCard.DefaultIPGateway = gip.Address.ToString();
                  break;
              }
 
              netcardList.Add(netCard);
          }
          NetworkAdepter[] temp ;
          temp = new NetworkAdepter[netcardList.Count];
          for(int i=0;i<netcardList.Count;i++)
          {
              temp[i] = (NetworkAdepter)(netcardList[i]);
          }
          return temp;
      }
    }
}
