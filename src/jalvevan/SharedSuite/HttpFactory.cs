/*
 * Builds HTTP requests and sessions that all use one static HttpClient, whose own timeout is
 * switched off so that each request can enforce its timeout through a cancellation token. A caller
 * sets the URL, method and optional POST body on an HttpRequest and then calls send, which blocks
 * until the reply arrives, fails or times out. The outcome goes to the request's event handler as
 * an HttpResponse that holds either the reply or an HttpRequestException. The factory and each
 * session keep a list of the requests or sessions they create.
 */
using Assets.Jalvevan.Util;
using Jalvevan.SharedSuite.Generated;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;

namespace Jalvevan.SharedSuite {
    /// <summary>
    /// Every request and session shares one HttpClient, and each request keeps its own timeout.
    /// </summary>
    class HttpFactory : IFactory {
        /// <summary>
        /// Holds every request this factory has created; requests from sessions go into the
        /// session's own list instead.
        /// </summary>
        private List<HttpRequest> httpRequests = new List<HttpRequest>();
        private List<HttpSession> httpSessions = new List<HttpSession>();
        /// <summary>
        /// Static, so one client serves every factory, session and request. The infinite client
        /// timeout keeps HttpClient from cutting requests off on its own, which leaves each
        /// request's token in send as the only limit.
        /// </summary>
        private static HttpClient client = new HttpClient { Timeout = Timeout.InfiniteTimeSpan };

        /// <summary>
        /// The timeout is in milliseconds, because send turns it into a TimeSpan with
        /// FromMilliseconds.
        /// </summary>
        public override IRequest createRequest(IEventHandler eventHandler, long timeout) {
            HttpRequest httpRequest = new HttpRequest(eventHandler, client, timeout);
            httpRequests.Add(httpRequest);
            return httpRequest;
        }

        /// <summary>
        /// The session constructor takes the client first, unlike the HttpRequest constructor, and
        /// passes the same handler and timeout to every request it creates.
        /// </summary>
        public override ISession createSession(IEventHandler eventHandler, long timeout) {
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
        private long timeout;

        public HttpRequest(IEventHandler eventHandler, HttpClient client, long timeout) {
            this.client = client;
            this.eventHandler = eventHandler;
            this.timeout = timeout;
            // Acts on the shared client, so whatever it sets applies to every request and not only
            // to this one.
            WWWUtil.SetUserAgent(client);
        }

        public override void send()
        {
            try {
                HttpResponseMessage response = null;
                // With timeout 5000 the token cancels after five seconds. A cancelled call then
                // surfaces through .Result as an AggregateException, which the second catch
                // handles.
                CancellationToken token = new CancellationTokenSource(TimeSpan.FromMilliseconds(timeout)).Token;
                // If setMethod was never called, method is null and neither branch runs, so the
                // handler receives a response with nothing in it: success false and responseCode
                // -1.
                if (method == HttpMethod.Get) {
                    // Blocks the calling thread until the response, a failure or the timeout.
                    response = client.GetAsync(uri, token).Result;
                } else if (method == HttpMethod.Post) {
                    // A POST needs a full request message so that the body and its content type
                    // can be attached.
                    HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, uri);
                    request.Content = new StringContent(postContent, Encoding.UTF8, postContentType);
                    response = client.SendAsync(request, token).Result;
                }
                // With no handler the outcome is dropped, because send returns nothing.
                if (eventHandler != null) {
                    eventHandler.onComplete(getUuid(), new HttpResponse(response, null));
                }
            } catch (HttpRequestException e) {
                // Handles an HttpRequestException that reaches here without the AggregateException
                // that .Result adds.
                if (eventHandler != null) {
                    eventHandler.onComplete(getUuid(), new HttpResponse(null, e));
                }
            } catch (AggregateException e) {
                // .Result wraps failures in AggregateException. An inner HttpRequestException is
                // passed on as it is, and any other inner exception, such as the cancellation from
                // a timeout, is wrapped in a new HttpRequestException with the same message. As a
                // result, the handler only ever sees that one exception type.
                if (eventHandler != null) {
                    eventHandler.onComplete(getUuid(), new HttpResponse(null, e.InnerException as HttpRequestException ?? new HttpRequestException(e.InnerException.Message, e.InnerException)));
                }
            }
        }

        public override bool setUrl(string uri) {
            this.uri = uri;
            return true;
        }

        public override bool setMethod(Method method) {
            // Every value other than POST, including any later additions to Method, becomes GET.
            this.method = (method == Method.POST) ? HttpMethod.Post : HttpMethod.Get;
            return true;
        }

        public override bool setPostPayload(string body, string contentType) {
            this.postContent = body;
            this.postContentType = contentType;
            return true;
        }

        /// <summary>
        /// The limit is accepted but not stored, and contentText reads the whole body.
        /// </summary>
        public override bool setMaxResponseSize(long maxResponseSize) {
            return true;
        }

        /// <summary>
        /// Always reports valid, whether or not a URL or method has been set.
        /// </summary>
        protected override bool isValid() {
            return true;
        }
    }

    /// <summary>
    /// Holds either a reply or the exception that prevented one. A null reply stands for a failed
    /// request throughout.
    /// </summary>
    class HttpResponse : IResponse {
        private HttpResponseMessage response;
        private HttpRequestException exception;

        public HttpResponse(HttpResponseMessage response, HttpRequestException e) {
            this.response = response;
            this.exception = e;
        }

        /// <summary>
        /// Needs an actual reply with a 2xx status; a 404 reply gives false even though the request
        /// completed.
        /// </summary>
        public override bool success() {
            return response != null && response.IsSuccessStatusCode;
        }

        /// <summary>
        /// Returns -1 when there is no reply at all, for example after a timeout, so callers can
        /// tell it apart from real HTTP codes.
        /// </summary>
        public override int responseCode() {
            return (response != null) ? (int)response.StatusCode : -1;
        }

        /// <summary>
        /// Blocks while the body is read. A missing body or a failed read both give an empty
        /// string, never null.
        /// </summary>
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
            // Returns the first Content-Type value, or "" when the reply has none.
            IEnumerable<string> values;
            return response.Content.Headers.TryGetValues("Content-Type", out values) ? values.FirstOrDefault() : "";
        }

        public override Error error() {
            return new Error();
        }
    }

    /// <summary>
    /// Creates requests that share this session's handler, timeout and the factory's client.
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

        /// <summary>
        /// Each request is recorded in the session's own list, not in the factory's list.
        /// </summary>
        public override IRequest createRequest() {
            HttpRequest httpRequest = new HttpRequest(eventHandler, client, timeout);
            httpRequests.Add(httpRequest);
            return httpRequest;
        }
    }
}
