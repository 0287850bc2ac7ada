// A stand-in for the company's Process Organizer server (not the real server): finds the handler of an
// operation, checks the caller's user name and password, binds the Arguments to the handler's parameters,
// runs it under the store's lock, writes the data file when it changed something, and builds the reply.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ProcessOrganizerServer
{
    public sealed class OperationDispatcher
    {
        public static readonly JsonSerializer Serializer = JsonSerializer.Create(new JsonSerializerSettings
        {
            NullValueHandling = NullValueHandling.Include,
            DateParseHandling = DateParseHandling.None,
            MissingMemberHandling = MissingMemberHandling.Ignore
        });

        private readonly DataStore _store;
        private readonly Dictionary<string, Handler> _handlers;

        public OperationDispatcher(DataStore store)
        {
            _store = store;
            _handlers = FindHandlers();
        }

        /// <summary>The operation names served, for the log and for checks.</summary>
        public IEnumerable<string> OperationNames => _handlers.Keys.OrderBy(n => n);

        public JObject Dispatch(string body)
        {
            JObject request;
            try
            {
                request = JObject.Parse(body);
            }
            catch (JsonException ex)
            {
                return Reply(null, "The request is not JSON: " + ex.Message);
            }

            var operation = request.Value<string>("Operation");
            if (string.IsNullOrEmpty(operation))
            {
                return Reply(null, "The request names no Operation.");
            }
            if (!_handlers.TryGetValue(operation, out var handler))
            {
                Log(operation, request, "unknown operation");
                return Reply(null, "Unknown operation: " + operation);
            }

            var userName = request.Value<string>("UserName");
            var password = request.Value<string>("Password");
            var companyToken = request["SecurityClientId"];
            var companyId = DataStore.IsNull(companyToken) ? 0 : companyToken.Value<int>();
            var arguments = request["Arguments"] as JArray ?? new JArray();

            lock (_store.Sync)
            {
                _store.ReloadIfChanged();
                try
                {
                    var operations = new Operations(_store, userName, password, companyId);
                    if (!handler.Anonymous)
                    {
                        operations.Authenticate();
                    }
                    var values = Bind(handler.Method, arguments, operation);
                    var result = handler.Method.Invoke(operations, values);
                    Log(operation, request, "ok");
                    return Reply(ToToken(result), null);
                }
                catch (Exception ex)
                {
                    var inner = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                    var message = inner is OperationException ? inner.Message : inner.GetType().Name + ": " + inner.Message;
                    if (!(inner is OperationException)) Console.Error.WriteLine(operation + " failed: " + inner);
                    Log(operation, request, "error: " + message);
                    return Reply(null, message);
                }
                finally
                {
                    _store.Flush();
                }
            }
        }

        private static object[] Bind(MethodInfo method, JArray arguments, string operation)
        {
            var parameters = method.GetParameters();
            var values = new object[parameters.Length];
            for (var i = 0; i < parameters.Length; i++)
            {
                var type = parameters[i].ParameterType;
                if (i < arguments.Count && !DataStore.IsNull(arguments[i]))
                {
                    try
                    {
                        values[i] = type == typeof(JToken) || type.IsSubclassOf(typeof(JToken))
                            ? arguments[i].DeepClone()
                            : arguments[i].ToObject(type, Serializer);
                    }
                    catch (Exception ex)
                    {
                        throw new OperationException(operation + ": argument " + (i + 1) + " (" + parameters[i].Name + ") is not a " + type.Name + ": " + ex.Message);
                    }
                }
                else if (parameters[i].HasDefaultValue)
                {
                    values[i] = parameters[i].DefaultValue;
                }
                else
                {
                    values[i] = type.IsValueType ? Activator.CreateInstance(type) : null;
                }
            }
            return values;
        }

        private static JToken ToToken(object result)
        {
            if (result == null) return JValue.CreateNull();
            return result as JToken ?? JToken.FromObject(result, Serializer);
        }

        private static JObject Reply(JToken result, string error)
        {
            return new JObject
            {
                ["Result"] = result ?? JValue.CreateNull(),
                ["Error"] = error == null ? JValue.CreateNull() : (JToken)error
            };
        }

        private static void Log(string operation, JObject request, string outcome)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + operation + " user=" + request.Value<string>("UserName")
                + " company=" + request["SecurityClientId"] + ": " + outcome);
        }

        private static Dictionary<string, Handler> FindHandlers()
        {
            var handlers = new Dictionary<string, Handler>(StringComparer.Ordinal);
            foreach (var method in typeof(Operations).GetMethods(BindingFlags.Public | BindingFlags.Instance))
            {
                foreach (var attribute in method.GetCustomAttributes<OperationAttribute>())
                {
                    var name = attribute.Name ?? method.Name;
                    if (handlers.ContainsKey(name))
                    {
                        throw new InvalidOperationException("Two handlers for operation " + name);
                    }
                    handlers.Add(name, new Handler(method, attribute.Anonymous));
                }
            }
            return handlers;
        }

        private sealed class Handler
        {
            public Handler(MethodInfo method, bool anonymous)
            {
                Method = method;
                Anonymous = anonymous;
            }

            public MethodInfo Method { get; }

            public bool Anonymous { get; }
        }
    }
}
