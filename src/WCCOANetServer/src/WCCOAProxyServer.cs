/*
 * Builds a proxy around an XML-RPC client for a remote endpoint, gives it three local ports and an
 * address, then starts and connects it.
 */
using Roc.WCCOA;
namespace WCCOANetServer
{
  class WCCOAProxyServer
  {
    public static WCCOAProxy proxy;

    public static void Main (string[] args)
    {
      System.Net.NetworkCredential wcc_loc = new System.Net.NetworkCredential ("root", "");
      string wcc_ip = "127.0.0.1";
      string proxy_ip = "127.0.0.1";

      // With fewer than three arguments all defaults stand; otherwise the arguments are endpoint
      // address, proxy address, user name and an optional fourth password.
      if (args.Length >= 3) {
        wcc_ip = args [0];
        proxy_ip = args [1];
        wcc_loc = new System.Net.NetworkCredential (args [2], args.Length == 3 ? "" : args [3]);
      }

      int wcc_xmlrpc_port = 8080;
      int proxy_xmlrpc_port = 8090;
      int proxy_http_port = 8091;
      int proxy_csclient_port = 8092;

      WCCOAProxyServer.proxy = 
        new WCCOAProxy (new WCCOAXmlRpc (wcc_ip, wcc_xmlrpc_port, "RPC2", wcc_loc, 10000),
            proxy_xmlrpc_port,
            proxy_http_port,
            proxy_csclient_port,
            proxy_ip);
      // Start runs before Connect.
      WCCOAProxyServer.proxy.Start ();
      WCCOAProxyServer.proxy.Connect ();
    }
  }
}
