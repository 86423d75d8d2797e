/*
 * Relays HTTP requests arriving on three local ports to one XML-RPC endpoint and writes back its
 * reply bytes; Start must run before Connect, which serves one request at a time forever.
 */
using System;
using System.Net;
using System.Net.Http;
namespace Roc.WCCOA
{
  public class WCCOAXmlRpc : HttpClient
  {
    public WCCOAXmlRpc (string host, int port, string path, NetworkCredential login, int timeout) : base (new HttpClientHandler { Credentials = login })
    {
      BaseAddress = new UriBuilder ("http", host, port, path).Uri;
      // Timeout is in milliseconds, so 5000 gives five seconds.
      Timeout = TimeSpan.FromMilliseconds (timeout);
    }
  }

  public class WCCOAProxy (WCCOAXmlRpc xmlrpc, int xmlrpc_port, int http_port, int csclient_port, string ip)
  {
    HttpListener listener = new HttpListener ();

    public void Start ()
    {
      foreach (int port in new[] { xmlrpc_port, http_port, csclient_port })
        listener.Prefixes.Add ($"http://{ip}:{port}/");
      listener.Start ();
    }

    public void Connect ()
    {
      while (true) {
        HttpListenerContext call = listener.GetContext ();
        try {
          HttpContent body = new StreamContent (call.Request.InputStream);
          body.LoadIntoBufferAsync ().Wait ();
          // Every request is posted to BaseAddress, whatever URL path the incoming request used.
          call.Response.Close (xmlrpc.PostAsync (xmlrpc.BaseAddress, body).Result.Content.ReadAsByteArrayAsync ().Result, false);
        } catch {
          // Any failure, including an upstream timeout, drops the connection without sending a
          // reply.
          call.Response.Abort ();
        }
      }
    }
  }
}
