using onlineserver;
using System.Data.OleDb;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace RalsaTra
{
    public class clasApplication
    {
        /// <summary>
        /// True only for an interface that is Up, is neither tunnel nor loopback, and has sent and
        /// received IPv4 bytes. Otherwise false.
        /// </summary>
        public bool IsNetworkAvailable()
        {
            // only recognizes changes related to Internet adapters
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                // however, this will include all adapters -- filter by opstatus and activity
                NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
                foreach (NetworkInterface face in interfaces)
                {
                    // discard because of standard reasons
                    if ((face.OperationalStatus != OperationalStatus.Up) || 
                        (face.NetworkInterfaceType == NetworkInterfaceType.Tunnel) || 
                        (face.NetworkInterfaceType == NetworkInterfaceType.Loopback))
                        continue;

                    IPv4InterfaceStatistics statistics = face.GetIPv4Statistics();
                    // These counters add up since the adapter started, so this shows traffic has
                    // flowed both ways at some point, not that the link works now.
                    if ((statistics.BytesReceived > 0) && (statistics.BytesSent > 0))
                    {
                        // all test passed return true
                        return true;
                    }
                }
            }
            return false;
        }

    }
}
