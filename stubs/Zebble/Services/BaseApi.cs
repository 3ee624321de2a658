// Stand-in for Zebble's BaseApi: calls the app's web APIs over HttpClient and reads their JSON answers.
// Relative urls go to the Endpoints.BaseUrl setting (the local server stand-in).
using System;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Olive;

namespace Zebble
{
    /// <summary>Whether a GET may be answered from the cache of earlier answers.</summary>
    public enum ApiResponseCache { Accept, Prefer, Bypass, Refuse }

    public class BaseApi
    {
        static readonly System.Collections.Concurrent.ConcurrentDictionary<string, string> Cache = new();

        /// <summary>The base that relative urls are resolved against; where unset, the Endpoints.BaseUrl setting.</summary>
        public static string BaseUrl { get; set; }

        /// <summary>The absolute url: relative ones are resolved against BaseUrl.</summary>
        public static string ToAbsoluteUrl(string url)
        {
            if (Uri.TryCreate(url, UriKind.Absolute, out var absolute) && absolute.Scheme.StartsWith("http"))
                return Device.Network.EnsureLocal(absolute).ToString();
            var baseUrl = BaseUrl ?? Config.Get("Endpoints.BaseUrl", "http://127.0.0.1:5080");
            return baseUrl.TrimEnd('/') + "/" + url.OrEmpty().TrimStart('/');
        }

        public static async Task<T> Get<T>(string url, object queryParams = null, OnError onError = OnError.Toast,
            ApiResponseCache cacheChoice = ApiResponseCache.Accept, Action<HttpClient> httpClientAction = null)
        {
            var fullUrl = ToAbsoluteUrl(url) + ToQueryString(queryParams, url.OrEmpty().Contains("?"));
            try
            {
                using var client = new HttpClient();
                httpClientAction?.Invoke(client);
                using var response = await client.GetAsync(fullUrl);
                var body = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode) throw new HttpRequestException(body.Or($"{(int)response.StatusCode} {response.ReasonPhrase}"));
                if (cacheChoice != ApiResponseCache.Refuse) Cache[fullUrl] = body;
                return Read<T>(body);
            }
            catch (Exception ex)
            {
                // Only Accept falls back to an earlier answer, and only after the call fails;
                // Prefer, which in Zebble returns a cached answer without calling the server,
                // still calls the server first in this stub.
                if (cacheChoice == ApiResponseCache.Accept && Cache.TryGetValue(fullUrl, out var cached)) return Read<T>(cached);
                return Fail<T>(ex, onError);
            }
        }

        public static Task<T> Get<T>(string url, ApiResponseCache cacheChoice, OnError onError = OnError.Toast) =>
            Get<T>(url, null, onError, cacheChoice);

        public static Task<T> Post<T>(string url, object jsonParams = null, OnError onError = OnError.Toast, bool showWaiting = true) =>
            Send<T>(HttpMethod.Post, url, jsonParams, onError, showWaiting);

        public static Task<T> Post<T>(string url, OnError onError) => Post<T>(url, null, onError);

        /// <summary>Posts and tells whether the call succeeded.</summary>
        public static async Task<bool> Post(string url, object jsonParams = null, OnError onError = OnError.Toast, bool showWaiting = true) =>
            await Send<object>(HttpMethod.Post, url, jsonParams, onError, showWaiting, success: true) is true;

        public static Task<T> Put<T>(string url, object jsonParams = null, OnError onError = OnError.Toast, bool showWaiting = true) =>
            Send<T>(HttpMethod.Put, url, jsonParams, onError, showWaiting);

        static async Task<T> Send<T>(HttpMethod method, string url, object jsonParams, OnError onError, bool showWaiting, bool success = false)
        {
            if (showWaiting) Mvvm.DialogsViewModel.Current.ShowWaiting(block: false);
            try
            {
                using var client = new HttpClient();
                using var request = new HttpRequestMessage(method, ToAbsoluteUrl(url));
                if (jsonParams != null)
                    request.Content = new StringContent(JsonConvert.SerializeObject(jsonParams), Encoding.UTF8, "application/json");
                using var response = await client.SendAsync(request);
                var body = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode) throw new HttpRequestException(body.Or($"{(int)response.StatusCode} {response.ReasonPhrase}"));
                return success ? (T)(object)true : Read<T>(body);
            }
            catch (Exception ex) { return success ? (T)(object)false : Fail<T>(ex, onError); }
            finally { if (showWaiting) Mvvm.DialogsViewModel.Current.HideWaiting(); }
        }

        static T Read<T>(string body)
        {
            if (typeof(T) == typeof(string) && !body.OrEmpty().TrimStart().StartsWith("\"")) return (T)(object)body;
            if (body.IsEmpty()) return default;
            return JsonConvert.DeserializeObject<T>(body);
        }

        static T Fail<T>(Exception error, OnError onError)
        {
            Log.For(typeof(BaseApi)).Error(error);
            switch (onError)
            {
                case OnError.Throw: throw error;
                case OnError.Toast: Mvvm.DialogsViewModel.Current.Toast(error.Message); break;
                case OnError.Alert: Mvvm.DialogsViewModel.Current.Alert(error.Message); break;
            }

            return default;
        }

        static string ToQueryString(object queryParams, bool hasQuery)
        {
            if (queryParams is null || queryParams is string s && s.IsEmpty()) return "";
            if (queryParams is string text) return (hasQuery ? "&" : "?") + text.TrimStart('?');
            var pairs = queryParams.GetType().GetProperties()
                .Select(p => Uri.EscapeDataString(p.Name) + "=" + Uri.EscapeDataString(p.GetValue(queryParams)?.ToString() ?? ""));
            return (hasQuery ? "&" : "?") + string.Join("&", pairs);
        }
    }
}
