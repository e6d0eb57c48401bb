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
        /// Sends one request whose verb is picked by matching requestBody against fixed strings;
        /// the body for POST and PUT comes from apiKey, not requestBody. If requestBody matches
        /// none of them, no request is made and the initial value is returned.
        /// </summary>
        public static async Task<string> SendHttpRequest(string requestUrl, string requestBody, string apiKey)
        {
            // Default result, returned unchanged when no verb branch runs.
            string responseBody = StringTable.Lookup(2580);

            // Zorg er eerst voor dat de juiste SSL/TLS protocollen worden gebruikt
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            // The branches are separate ifs, so if two lookups held the same text, both requests
            // would run and the later result would overwrite the earlier one.
            if (requestBody == StringTable.Lookup(2618))
            {
                try
                {
                    // Each branch builds and disposes its own HttpClient, so the two headers are
                    // added fresh per call and never build up on a shared instance.
                    using (HttpClient httpClient = new HttpClient())
                    {
                        httpClient.DefaultRequestHeaders.Add(StringTable.Lookup(2625), baseUrl);
                        httpClient.DefaultRequestHeaders.Add(StringTable.Lookup(2646), ApiKey);

                        using (HttpResponseMessage httpResponse = await httpClient.GetAsync(new Uri(requestUrl)))
                        {
                            // The response text is returned whatever the HTTP status; an error
                            // status from the server is not turned into the error message.
                            responseBody = await httpResponse.Content.ReadAsStringAsync();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Only exceptions, such as network failures or an invalid requestUrl passed to
                    // new Uri, land here; the caller gets the prefix plus the exception text
                    // instead of a response.
                    responseBody = StringTable.Lookup(2603) + ex.Message;
                }
            }

            if (requestBody == StringTable.Lookup(2671))
            {
                try
                {
                    // The body is the UTF-8 bytes of apiKey, sent with a content type set
                    // explicitly from the lookup.
                    byte[] firstBytes = Encoding.UTF8.GetBytes(apiKey);
                    ByteArrayContent firstContent = new ByteArrayContent(firstBytes);
                    firstContent.Headers.ContentType = new MediaTypeHeaderValue(StringTable.Lookup(2680));

                    using (HttpClient firstClient = new HttpClient())
                    {
                        firstClient.DefaultRequestHeaders.Add(StringTable.Lookup(2625), baseUrl);
                        firstClient.DefaultRequestHeaders.Add(StringTable.Lookup(2646), ApiKey);

                        using (HttpResponseMessage firstResponse = await firstClient.PostAsync(new Uri(requestUrl), firstContent))
                        {
                            byte[] firstResultBytes = await firstResponse.Content.ReadAsByteArrayAsync();
                            // Decoded as UTF-8 no matter which charset the response declares.
                            responseBody = Encoding.UTF8.GetString(firstResultBytes, 0, firstResultBytes.Length);
                        }
                    }
                }
                catch (Exception ex)
                {
                    responseBody = StringTable.Lookup(2603) + ex.Message;
                }
            }

            if (requestBody == StringTable.Lookup(2713))
            {
                try
                {
                    // Same body construction as the POST branch.
                    byte[] secondBytes = Encoding.UTF8.GetBytes(apiKey);
                    ByteArrayContent secondContent = new ByteArrayContent(secondBytes);
                    secondContent.Headers.ContentType = new MediaTypeHeaderValue(StringTable.Lookup(2680));

                    using (HttpClient secondClient = new HttpClient())
                    {
                        secondClient.DefaultRequestHeaders.Add(StringTable.Lookup(2625), baseUrl);
                        secondClient.DefaultRequestHeaders.Add(StringTable.Lookup(2646), ApiKey);

                        using (HttpResponseMessage secondResponse = await secondClient.PutAsync(new Uri(requestUrl), secondContent))
                        {
                            byte[] secondResultBytes = await secondResponse.Content.ReadAsByteArrayAsync();
                            responseBody = Encoding.UTF8.GetString(secondResultBytes, 0, secondResultBytes.Length);
                        }
                    }
                }
                catch (Exception ex)
                {
                    responseBody = StringTable.Lookup(2603) + ex.Message;
                }
            }

            if (requestBody == StringTable.Lookup(2720))
            {
                try
                {
                    using (HttpClient thirdClient = new HttpClient())
                    {
                        thirdClient.DefaultRequestHeaders.Add(StringTable.Lookup(2625), baseUrl);
                        thirdClient.DefaultRequestHeaders.Add(StringTable.Lookup(2646), ApiKey);

                        using (HttpResponseMessage thirdResponse = await thirdClient.DeleteAsync(new Uri(requestUrl)))
                        {
                            responseBody = await thirdResponse.Content.ReadAsStringAsync();
                        }
                    }
                }
                catch (Exception ex)
                {
                    responseBody = StringTable.Lookup(2603) + ex.Message;
                }
            }

            return responseBody;
        }
    }
}
