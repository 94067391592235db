using System.Net.NetworkInformation;

namespace SmartUpdater
{
    class InternetClass
    {
        /// <summary>True when a network interface is up; the loopback counts, so a server on this machine can be checked.</summary>
        public static bool IsConnectedToInternet()
        {
            try
            {
                foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                    if (ni.OperationalStatus == OperationalStatus.Up || ni.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                        return true;
            }
            catch (NetworkInformationException)
            {
            }
            return false;
        }
    }
}
