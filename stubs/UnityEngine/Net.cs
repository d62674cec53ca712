// Stand-in for UnityEngine's WWW and WWWForm. Requests are real HTTP, made when the WWW is
// created (so a run is the same every time); a request that cannot connect leaves
// uploadProgress at 0 and sets error.
using System;
using System.Collections.Generic;
using System.Net.Http;

namespace UnityEngine
{
    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        public void AddField(string name, string value) => fields.Add(new KeyValuePair<string, string>(name, value));
        public void AddField(string name, int value) => AddField(name, value.ToString());
    }

    public class WWW : IDisposable
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        public string text { get; private set; } = "";
        public byte[] bytes { get; private set; } = new byte[0];
        public string error { get; private set; }
        public bool isDone { get; private set; }
        public float uploadProgress { get; private set; }

        public WWW(string url) : this(url, null) { }
        public WWW(string url, WWWForm form)
        {
            try
            {
                if (url.StartsWith("file://")) { bytes = System.IO.File.ReadAllBytes(new Uri(url).LocalPath); uploadProgress = 1; }
                else
                {
                    var response = form == null ? client.GetAsync(url).Result : client.PostAsync(url, new FormUrlEncodedContent(form.fields)).Result;
                    uploadProgress = 1;
                    bytes = response.Content.ReadAsByteArrayAsync().Result;
                    if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
                }
                text = System.Text.Encoding.UTF8.GetString(bytes);
            }
            catch (Exception e) { error = (e.InnerException ?? e).Message; }
            // In this stub, isDone is already true when the constructor returns, even after an
            // error. In Unity, isDone becomes true later, once the request finishes in the
            // background.
            isDone = true;
        }

        public void Dispose() { }
    }
}
