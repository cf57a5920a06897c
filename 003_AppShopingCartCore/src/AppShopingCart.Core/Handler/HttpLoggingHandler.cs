/*
 * Sits in an HTTP handler chain and writes each request and response to the debug output.
 * SendAsync first logs the request line, headers and any text body. It then forwards the request
 * to the inner handler and times the call, and finally logs the status, elapsed time, headers and
 * any text body of the response. IsTextBasedContentType decides which bodies are read by matching
 * the Content-Type header against the types list.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace AppShopingCart.Core.Handler
{
    public class HttpLoggingHandler : DelegatingHandler
    {
        /// <summary>
        /// These entries are matched as substrings, not as full media types: "application/json;
        /// charset=utf-8" matches on "json", while "image/png" matches none.
        /// </summary>
        private readonly string[] types = new[] { "html", "text", "xml", "json", "txt", "x-www-form-urlencoded" };

        /// <summary>
        /// Without an inner handler, a new HttpClientHandler ends the chain, so the logger can also
        /// be used on its own.
        /// </summary>
        public HttpLoggingHandler(HttpMessageHandler innerHandler = null)
            : base(innerHandler ?? new HttpClientHandler())
        {

        }


        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            Debug.WriteLine($"HTTP {request.Method} {request.RequestUri.AbsoluteUri}");
            foreach (var header in request.Headers)
            {
                // Authorization values are printed as *** so they stay out of the debug output.
                var value = string.Equals(header.Key, "Authorization", StringComparison.OrdinalIgnoreCase) ? "***" : string.Join(", ", header.Value);
                Debug.WriteLine($"{header.Key}: {value}");
            }

            if (request.Content != null)
            {
                foreach (var header in request.Content.Headers)
                    Debug.WriteLine($"{header.Key}: {string.Join(", ", header.Value)}");

                if (request.Content is StringContent || IsTextBasedContentType(request.Headers) || IsTextBasedContentType(request.Content.Headers))
                {
                    // Debug.WriteLine calls are kept only in builds with DEBUG defined, but this
                    // read is its own statement and still runs in every build.
                    var result = await request.Content.ReadAsStringAsync();

                    Debug.WriteLine($"Content:");
                    Debug.WriteLine(result);
                }
            }

            var start = DateTime.Now;

            // The timer covers only the inner handler's send, so the request body read above is
            // not counted in the elapsed time.
            var response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);

            var end = DateTime.Now;

            Debug.WriteLine($"Received {response.StatusCode} response for {response.RequestMessage.RequestUri.AbsoluteUri} in {end - start}.");

            foreach (var header in response.Headers)
            {
                Debug.WriteLine($"{header.Key}: {string.Join(", ", header.Value)}");
            }

            if (response.Content != null)
            {
                foreach (var header in response.Content.Headers)
                    Debug.WriteLine($"{header.Key}: {string.Join(", ", header.Value)}");

                if (response.Content is StringContent || IsTextBasedContentType(response.Headers) || IsTextBasedContentType(response.Content.Headers))
                {
                    start = DateTime.Now;
                    var result = await response.Content.ReadAsStringAsync();
                    end = DateTime.Now;

                    Debug.WriteLine($"Content ({end - start}):");
                    Debug.WriteLine(result);

                }
            }

            return response;
        }

        bool IsTextBasedContentType(HttpHeaders headers)
        {
            if (!headers.TryGetValues("Content-Type", out var values))
                return false;
            var header = string.Join(" ", values).ToLowerInvariant();

            return types.Any(t => header.Contains(t));
        }
    }
}
