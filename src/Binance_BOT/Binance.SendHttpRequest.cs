/*
 * Sends one HTTP request to requestUrl and returns the response as text. The verb is chosen by
 * comparing method against strings from StringTable. Each matched branch creates its own
 * HttpClient with two default headers holding the shared baseUrl and ApiKey values, reads the
 * body, and disposes the client. Exceptions inside a branch are caught and returned as text, so
 * callers must inspect the returned string rather than catch errors.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Metadata;

namespace Binance_BOT
{
    public partial class Binance
    {
        /// <summary>
        /// Sends one request whose verb is picked by matching method against fixed strings; the
        /// body for POST and PUT is requestContent. If method matches none of them, no request is
        /// made and the initial value is returned.
        /// </summary>
        public static async Task<string> SendHttpRequest(string requestUrl, string method, string requestContent)
        {
            // This start value is returned unchanged when no branch matches; every matched branch
            // overwrites it with a body or an error text.
            string responseBody = StringTable.Lookup(2580);

            // Zorg er eerst voor dat de juiste SSL/TLS protocollen worden gebruikt
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            // The == comparison is ordinal and case-sensitive, so method must equal the table
            // string exactly. This branch calls GetAsync and sends no body, so requestContent is
            // ignored.
            if (method == StringTable.Lookup(2618))
            {
                try
                {
                    using (HttpClient httpClient = new HttpClient())
                    {
                        // The header names come from the table. The static baseUrl and ApiKey are
                        // read at call time, so changes to them affect the next request.
                        httpClient.DefaultRequestHeaders.Add(StringTable.Lookup(2625), baseUrl);
                        httpClient.DefaultRequestHeaders.Add(StringTable.Lookup(2646), ApiKey);

                        // The status code is not checked, so the body of an error response comes
                        // back just like a success.
                        using (HttpResponseMessage httpResponse = await httpClient.GetAsync(new Uri(requestUrl)))
                        {
                            responseBody = await httpResponse.Content.ReadAsStringAsync();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A fixed prefix plus the exception message reaches the caller as an ordinary
                    // string instead of an exception.
                    responseBody = StringTable.Lookup(2603) + ex.Message;
                }
            }

            // These are separate if checks rather than else-if, so each later comparison still
            // runs after an earlier one matched.
            if (method == StringTable.Lookup(2671))
            {
                try
                {
                    // The body is the UTF-8 bytes of requestContent, sent with a content type set
                    // explicitly from the lookup.
                    byte[] postBytes = Encoding.UTF8.GetBytes(requestContent);
                    ByteArrayContent postContent = new ByteArrayContent(postBytes);
                    // The content type is set on the body content, not on the client, because it
                    // describes what is sent.
                    postContent.Headers.ContentType = new MediaTypeHeaderValue(StringTable.Lookup(2680));

                    using (HttpClient postClient = new HttpClient())
                    {
                        postClient.DefaultRequestHeaders.Add(StringTable.Lookup(2625), baseUrl);
                        postClient.DefaultRequestHeaders.Add(StringTable.Lookup(2646), ApiKey);

                        using (HttpResponseMessage postResponse = await postClient.PostAsync(new Uri(requestUrl), postContent))
                        {
                            // The response is read as bytes and decoded as UTF-8 explicitly, so
                            // any charset in the response header is not consulted.
                            byte[] postResultBytes = await postResponse.Content.ReadAsByteArrayAsync();
                            responseBody = Encoding.UTF8.GetString(postResultBytes, 0, postResultBytes.Length);
                        }
                    }
                }
                catch (Exception ex)
                {
                    responseBody = StringTable.Lookup(2603) + ex.Message;
                }
            }

            // This branch builds the body exactly as the POST branch does and differs only in
            // calling PutAsync.
            if (method == StringTable.Lookup(2713))
            {
                try
                {
                    byte[] putBytes = Encoding.UTF8.GetBytes(requestContent);
                    ByteArrayContent putContent = new ByteArrayContent(putBytes);
                    putContent.Headers.ContentType = new MediaTypeHeaderValue(StringTable.Lookup(2680));

                    using (HttpClient putClient = new HttpClient())
                    {
                        putClient.DefaultRequestHeaders.Add(StringTable.Lookup(2625), baseUrl);
                        putClient.DefaultRequestHeaders.Add(StringTable.Lookup(2646), ApiKey);

                        using (HttpResponseMessage putResponse = await putClient.PutAsync(new Uri(requestUrl), putContent))
                        {
                            byte[] putResultBytes = await putResponse.Content.ReadAsByteArrayAsync();
                            responseBody = Encoding.UTF8.GetString(putResultBytes, 0, putResultBytes.Length);
                        }
                    }
                }
                catch (Exception ex)
                {
                    responseBody = StringTable.Lookup(2603) + ex.Message;
                }
            }

            // Like the GET branch, this sends no body, so requestContent is unused here.
            if (method == StringTable.Lookup(2720))
            {
                try
                {
                    using (HttpClient deleteClient = new HttpClient())
                    {
                        deleteClient.DefaultRequestHeaders.Add(StringTable.Lookup(2625), baseUrl);
                        deleteClient.DefaultRequestHeaders.Add(StringTable.Lookup(2646), ApiKey);

                        using (HttpResponseMessage deleteResponse = await deleteClient.DeleteAsync(new Uri(requestUrl)))
                        {
                            responseBody = await deleteResponse.Content.ReadAsStringAsync();
                        }
                    }
                }
                catch (Exception ex)
                {
                    responseBody = StringTable.Lookup(2603) + ex.Message;
                }
            }

            // Without a match this is still the start value. Otherwise it is the result of the
            // last matching branch.
            return responseBody;
        }
    }
}
