/*
 * Sends every request through one fixed proxy: GetProxy returns the constructor's Uri for any
 * destination, and IsBypassed never exempts a host.
 */
using System;

using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;

namespace SolleVia.Mobile.Data
{
    public class Proxy : System.Net.IWebProxy
    {
        readonly Uri _proxyUri;

        public Proxy(Uri proxyUri)
        {
            _proxyUri = proxyUri;
        }

        public Uri GetProxy(Uri destination)
        {
            return _proxyUri;
        }

        public bool IsBypassed(Uri host)
        {
            return false;
        }

        public ICredentials Credentials { get; set; }
    }
}
