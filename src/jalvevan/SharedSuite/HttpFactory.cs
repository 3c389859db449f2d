using Assets.Jalvevan.Util;
using Jalvevan.SharedSuite.Generated;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;

namespace Jalvevan.SharedSuite {
    /// <summary>
    /// Every request and session shares one HttpClient, so each create call resets the shared
    /// Timeout.
    /// </summary>
    class HttpFactory : IFactory {
        private List<HttpRequest> httpRequests = new List<HttpRequest>();
        private List<HttpSession> httpSessions = new List<HttpSession>();
        private HttpClient client = new HttpClient();

        public override IRequest createRequest(IEventHandler eventHandler, long timeout) {
            client.Timeout = TimeSpan.FromMilliseconds(timeout);
            HttpRequest httpRequest = new HttpRequest(eventHandler, client, timeout);
            httpRequests.Add(httpRequest);
            return httpRequest;
        }

        public override ISession createSession(IEventHandler eventHandler, long timeout) {
            client.Timeout = TimeSpan.FromMilliseconds(timeout);
            HttpSession httpSession = new HttpSession(client, eventHandler, timeout);
            httpSessions.Add(httpSession);
            return httpSession;
        }
    }

    class HttpRequest : IRequest {
        private HttpClient client;
        private IEventHandler eventHandler;
        private HttpMethod method;
        private string uri;
        private string postContent;
        private string postContentType;

        public HttpRequest(IEventHandler eventHandler, HttpClient client, long timeout) {
            this.client = client;
            this.eventHandler = eventHandler;
            // Runs for every request on the shared client.
            WWWUtil.SetUserAgent(client);
        }

        public override void send()
        {
            try {
                HttpResponseMessage response = null;
                if (method == HttpMethod.Get) {
                    // Blocks the calling thread until the response or a failure arrives.
                    response = client.GetAsync(uri).Result;
                } else if (method == HttpMethod.Post) {
                    HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, uri);
                    request.Content = new StringContent(postContent, Encoding.UTF8, postContentType);
                    response = client.SendAsync(request).Result;
                }
                if (eventHandler != null) {
                    eventHandler.onComplete(getUuid(), new HttpResponse(response, null));
                }
            } catch (HttpRequestException e) {
                if (eventHandler != null) {
                    eventHandler.onComplete(getUuid(), new HttpResponse(null, e));
                }
            } catch (AggregateException e) {
                if (eventHandler != null) {
                    eventHandler.onComplete(getUuid(), new HttpResponse(null, e.InnerException as HttpRequestException));
                }
            }
        }

        public override bool setUrl(string uri) {
            this.uri = uri;
            return true;
        }

        public override bool setMethod(Method method) {
            // Any method other than POST becomes GET.
            this.method = (method == Method.POST) ? HttpMethod.Post : HttpMethod.Get;
            return true;
        }

        public override bool setPostPayload(string body, string contentType) {
            this.postContent = body;
            this.postContentType = contentType;
            return true;
        }

        public override bool setMaxResponseSize(long maxResponseSize) {
            return true;
        }

        protected override bool isValid() {
            return true;
        }
    }

    class HttpResponse : IResponse {
        private HttpResponseMessage response;
        private HttpRequestException exception;

        public HttpResponse(HttpResponseMessage response, HttpRequestException e) {
            this.response = response;
            this.exception = e;
        }

        public override bool success() {
            return response != null && response.IsSuccessStatusCode;
        }

        public override int responseCode() {
            // -1 stands for no response at all.
            return (response != null) ? (int)response.StatusCode : -1;
        }

        public override string contentText() {
            if (response == null || response.Content == null) {
                return "";
            }
            try {
                return response.Content.ReadAsStringAsync().Result;
            } catch (Exception) {
                return "";
            }
        }

        public override string contentType() {
            if (response == null || response.Content == null || response.Content.Headers == null) {
                return "";
            }
            // Returns the first Content-Type value.
            return response.Content.Headers.GetValues("Content-Type").FirstOrDefault();
        }

        public override Error error() {
            return new Error();
        }
    }

    /// <summary>
    /// Requests from a session share its handler, timeout and client.
    /// </summary>
    public class HttpSession : ISession {
        private readonly IEventHandler eventHandler;
        private readonly long timeout;
        private readonly HttpClient client;
        private readonly List<HttpRequest> httpRequests = new List<HttpRequest>();

        public HttpSession(HttpClient client, IEventHandler eventHandler, long timeout) {
            this.client = client;
            this.eventHandler = eventHandler;
            this.timeout = timeout;
        }

        public override IRequest createRequest() {
            HttpRequest httpRequest = new HttpRequest(eventHandler, client, timeout);
            httpRequests.Add(httpRequest);
            return httpRequest;
        }
    }
}
