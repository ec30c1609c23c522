/*
 * Tests whether two hosts answer an ICMP ping and returns one flag for each. Both hosts are pinged
 * one after the other with a single Ping instance. Each send sits in its own try block, so a
 * failure on the first host still lets the second be tested. A flag is true only when the reply
 * status is Success.
 */
using System;

namespace Configuration
{
    internal class NetworkPinger
    {
        /// <summary>
        /// 当前运行的设备是否能ping通地址
        /// </summary>
        /// <param name="firstHost">第一个测试地址</param>
        /// <param name="secondHost">第二个测试地址</param>
        /// <returns>两个地址各自是否ping通，ping通返回true</returns>
        public static (bool, bool) CheckHostReachability(string firstHost, string secondHost)
        {
            return PingHosts(firstHost, secondHost);
        }

        /// <summary>
        /// Blocks the calling thread for both sends, so callers run it off the UI thread.
        /// </summary>
        private static (bool, bool) PingHosts(string firstHost, string secondHost)
        {
            // Stays false on a timeout, on any non-success status, or when Send throws, for
            // example on an unresolvable name.
            bool isOnline = false;
            bool officeOnline = false;
            System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();
            try
            {
                // 先判断第一个地址是否连通
                System.Net.NetworkInformation.PingReply pingReply = ping.Send(firstHost);
                if (pingReply.Status == System.Net.NetworkInformation.IPStatus.Success)
                {
                    isOnline = true;
                }
            }
            catch (Exception)
            {
            }
            // A separate try block means an exception for the first host cannot skip this test.
            try
            {
                // 再判断第二个测试地址是否连通
                System.Net.NetworkInformation.PingReply pingReply = ping.Send(secondHost);
                if (pingReply.Status == System.Net.NetworkInformation.IPStatus.Success)
                {
                    officeOnline = true;
                }
            }
            catch (Exception)
            {
            }
            // Order matches the arguments: the first flag is for firstHost and the second for
            // secondHost.
            return (isOnline, officeOnline);
        }
    }
}
