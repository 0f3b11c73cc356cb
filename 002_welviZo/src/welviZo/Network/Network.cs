using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace welviZo.Network
{
    public static class Network
    {
        private static readonly HttpClient client = new HttpClient();

        /// <summary>
        /// GETs the address in the background and calls back with its text, or with the error.
        /// </summary>
        public static void GetStringFromURL(Uri url, Action<string, Exception> callback)
        {
            client.GetStringAsync(url).ContinueWith(t =>
            {
                if (t.IsFaulted)
                    callback(null, t.Exception.GetBaseException());
                else
                    callback(t.Result, null);
            }, TaskScheduler.Default);
        }
    }
}
