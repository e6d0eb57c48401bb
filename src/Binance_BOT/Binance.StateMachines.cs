/*
 * Two state machines request data from the exchange API and turn the JSON reply into lists: one of
 * Quotes and one of SymbolDetails. Each MoveNext starts a signed request built from apiPath plus a
 * looked-up suffix. If the request is still pending, MoveNext parks the awaiter in a field and
 * returns, and the builder calls it again on completion. On resume, the reply is tested for
 * length, a fixed prefix and a leading marker, then deserialized. The result, possibly null, or
 * any escaping exception is handed to the builder.
 */
using Metadata;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using Timer = System.Threading.Timer;

namespace Binance_BOT
{
    public partial class Binance
    {
        /// <summary>
        /// Holds the locals of one quotes request as fields so they survive the suspension between
        /// the two MoveNext calls.
        /// </summary>
        private sealed class GetQuotesStateMachine : IAsyncStateMachine
        {
            /// <summary>
            /// Zero means it is suspended on the request awaiter. Any other value on entry starts a
            /// new request; -1 marks running after resume and -2 marks finished.
            /// </summary>
            public int State;
            public AsyncTaskMethodBuilder<List<Quotes>> Builder;
            private string requestPath;
            private string responseJson;
            private string awaitedText;
            private List<Quotes> quotes;
            /// <summary>
            /// Keeps the pending request across the suspension; it is cleared again as soon as
            /// MoveNext resumes.
            /// </summary>
            private TaskAwaiter<string> awaiter;

            void IAsyncStateMachine.MoveNext()
            {
                int num = State;
                List<Quotes> result;
                try
                {
                    TaskAwaiter<string> taskAwaiter;
                    if (num != 0)
                    {
                        requestPath = apiPath + StringTable.Lookup(2733);
                        taskAwaiter = SendSignedRequest("", requestPath).GetAwaiter();
                        if (!taskAwaiter.IsCompleted)
                        {
                            // State is set to 0 before registering the continuation, so the
                            // resumed call takes the else branch instead of sending the request a
                            // second time.
                            State = num = 0;
                            awaiter = taskAwaiter;
                            GetQuotesStateMachine stateMachine = this;
                            Builder.AwaitUnsafeOnCompleted(ref taskAwaiter, ref stateMachine);
                            return;
                        }
                    }
                    else
                    {
                        taskAwaiter = awaiter;
                        // Clearing the field drops the reference to the finished task once its
                        // awaiter has been copied into the local.
                        awaiter = default(TaskAwaiter<string>);
                        State = num = -1;
                    }
                    // GetResult rethrows a failed request; the outer catch turns that into a
                    // faulted task instead of a null result.
                    awaitedText = taskAwaiter.GetResult();
                    responseJson = awaitedText;
                    awaitedText = null;
                    // Rejections run in order. The length test comes first, so Substring is
                    // reached only by replies that passed it, and each rejection yields null
                    // rather than an exception.
                    if (responseJson.Length < AppConfig.Get(2188))
                    {
                        result = null;
                    }
                    else if (responseJson.Substring(AppConfig.Get(2192), AppConfig.Get(2196)) == StringTable.Lookup(2569))
                    {
                        result = null;
                    }
                    else
                    {
                        // Only this inner block catches errors. A malformed body or a failed
                        // deserialization yields null, so the quotes task does not fault on bad
                        // JSON.
                        try
                        {
                            if (responseJson.Trim().StartsWith(StringTable.Lookup(477)))
                            {
                                result = null;
                            }
                            else
                            {
                                quotes = JsonConvert.DeserializeObject<List<Quotes>>(responseJson);
                                // The count comparison becomes 1 or 0, and that is compared with a
                                // configured value. Whichever outcome equals it makes the result
                                // null, so the same line can reject either a short list or a long
                                // one.
                                if ((quotes.Count > AppConfig.Get(2200) ? 1 : 0) == AppConfig.Get(2204))
                                {
                                    result = null;
                                }
                                else
                                {
                                    result = quotes;
                                }
                            }
                        }
                        catch
                        {
                            result = null;
                        }
                    }
                }
                catch (Exception exception)
                {
                    // The -2 state is set before SetException so the machine is never resumed
                    // after completion.
                    State = -2;
                    Builder.SetException(exception);
                    return;
                }
                State = -2;
                Builder.SetResult(result);
            }

            /// <summary>
            /// The body is empty because the machine is a class: the builder refers to this same
            /// instance, so nothing has to be re-linked.
            /// </summary>
            void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine)
            {
            }
        }
        /// <summary>
        /// Same request-and-resume flow as the quotes machine, but it deserializes an Info object
        /// and copies its symbol entries into new SymbolDetails.
        /// </summary>
        private sealed class GetSymbolDetailsStateMachine : IAsyncStateMachine
        {
            public int State;
            public AsyncTaskMethodBuilder<List<SymbolDetails>> Builder;
            private string requestPath;
            private string responseJson;
            private Info info;
            private List<SymbolDetails> symbols;
            private string awaitedText;
            /// <summary>
            /// Loop position and the current copy are fields rather than locals, matching the other
            /// per-run state.
            /// </summary>
            private int index;
            private SymbolDetails symbol;
            private TaskAwaiter<string> awaiter;

            void IAsyncStateMachine.MoveNext()
            {
                int num = State;
                List<SymbolDetails> result;
                try
                {
                    TaskAwaiter<string> taskAwaiter;
                    if (num != 0)
                    {
                        // An empty API key goes with this path, just as in the quotes request. Only
                        // the looked-up path suffix differs.
                        requestPath = apiPath + StringTable.Lookup(2784);
                        taskAwaiter = SendSignedRequest("", requestPath).GetAwaiter();
                        if (!taskAwaiter.IsCompleted)
                        {
                            State = num = 0;
                            awaiter = taskAwaiter;
                            GetSymbolDetailsStateMachine stateMachine = this;
                            Builder.AwaitUnsafeOnCompleted(ref taskAwaiter, ref stateMachine);
                            return;
                        }
                    }
                    else
                    {
                        taskAwaiter = awaiter;
                        awaiter = default(TaskAwaiter<string>);
                        State = num = -1;
                    }
                    // A request failure thrown here faults the task through the outer catch.
                    awaitedText = taskAwaiter.GetResult();
                    responseJson = awaitedText;
                    awaitedText = null;
                    if (responseJson.Length < AppConfig.Get(2224))
                    {
                        result = null;
                    }
                    else if (responseJson.Substring(AppConfig.Get(2228), AppConfig.Get(2232)) == StringTable.Lookup(2569))
                    {
                        result = null;
                    }
                    else if (responseJson.Trim().StartsWith(StringTable.Lookup(477)))
                    {
                        result = null;
                    }
                    else
                    {
                        // Unlike the quotes path, there is no inner catch here, so a
                        // deserialization exception, or a null Info or Symbols list, faults the
                        // task instead of returning null.
                        info = JsonConvert.DeserializeObject<Info>(responseJson);
                        if ((info.Symbols.Count > AppConfig.Get(2236) ? 1 : 0) == AppConfig.Get(2240))
                        {
                            result = null;
                        }
                        else
                        {
                            symbols = new List<SymbolDetails>();
                            // Start and step both come from configuration. For example, start 0
                            // with step 1 copies every entry, while step 2 would copy every other
                            // one.
                            for (index = AppConfig.Get(2244); index < info.Symbols.Count; index += AppConfig.Get(2248))
                            {
                                // Only Symbol, Depo and Base are carried over, and each entry gets
                                // a fresh object, so the result shares no instances with info.
                                symbol = new SymbolDetails();
                                symbol.Symbol = info.Symbols[index].Symbol;
                                symbol.Depo = info.Symbols[index].Depo;
                                symbol.Base = info.Symbols[index].Base;
                                symbols.Add(symbol);
                                symbol = null;
                            }
                            // The filled list is returned even if the loop bounds skipped every
                            // entry, in which case it is empty rather than null.
                            result = symbols;
                        }
                    }
                }
                catch (Exception exception)
                {
                    State = -2;
                    Builder.SetException(exception);
                    return;
                }
                // As in the quotes machine, -2 is set before SetResult hands the possibly null
                // list to the awaiting caller.
                State = -2;
                Builder.SetResult(result);
            }

            void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine)
            {
            }
        }
    }
}
