// Stand-in for the native Dna2 communication library (Dna2.dll, reached through SWIG), which needs a
// Windows host and the instrument on CAN, TCP or RS-232. This is a plain managed device link that
// Dna2CSharp's proxies drive through Dna2PINVOKE: native objects are handles into a table, fields are kept
// per object, commands are answered with an OK Response, events and log lines reach the ApiCallback
// and LogCallback directors, and the instrument (its nodes, board idents, bulk data, values and the
// events that commands raise) is read from a device file (see DeviceFile).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace Dna2Stub
{
    /// <summary>One native object; several handles may point at it, as copies of a shared pointer.</summary>
    public class SimObject
    {
        public string Kind;
        public readonly Dictionary<string, object> Fields = new Dictionary<string, object>();
        public readonly List<SimObject> Items = new List<SimObject>();
        public object Value;

        public SimObject(string kind) { Kind = kind; }

        public object this[string field]
        {
            get { object v; return Fields.TryGetValue(field, out v) ? v : null; }
            set { Fields[field] = value; }
        }

        public SimObject Clone()
        {
            var copy = new SimObject(Kind) { Value = Value };
            foreach (var f in Fields) copy.Fields[f.Key] = f.Value;
            copy.Items.AddRange(Items);
            return copy;
        }
    }

    public static class Dna2Sim
    {
        /// <summary>Environment variable and app setting that name the device file.</summary>
        public const string DeviceFileSetting = "DNA2_DEVICE_FILE";

        private static readonly object Sync = new object();
        private static readonly Dictionary<long, SimObject> Handles = new Dictionary<long, SimObject>();
        private static long _nextHandle = 0x1000;
        private static string _deviceFile;
        private static JObject _device;
        private static List<SimObject> _deviceNodes = new List<SimObject>();
        private static readonly List<SimObject> ActiveEventSets = new List<SimObject>();

        /// <summary>
        /// The JSON file that describes the instrument: {"nodes": [{"id": 92 or "FrontDoorBoard",
        /// "status": 0, "services": ["FrontDoorService", "GlobalSvc"] (all when absent), "ident": {...}, "bulk": {"6": "0a0b..."}, "values": {"GlobalSvc_GetStatus":
        /// {"Status": 8192}}, "failures": {"GlobalSvc_Reset": "Timeout"}}], "events": [{"after": "FrontDoorService_StartRfidScan", "node": 92,
        /// "service": "FrontDoorService", "event": 1}] ("immediate": true raises an event before the command's reply returns),
        /// "ip": "127.0.0.1", "port": 5000}. A client
        /// reads it when made: the configuration file given to the client when that describes
        /// nodes, else this path, set by the caller or taken from the DNA2_DEVICE_FILE environment
        /// variable or app setting.
        /// </summary>
        public static string DeviceFile
        {
            get { return _deviceFile ?? Environment.GetEnvironmentVariable(DeviceFileSetting) ?? ConfigurationManager.AppSettings[DeviceFileSetting]; }
            set { _deviceFile = value; }
        }

        // ---- entry points of the generated Dna2PINVOKE ----

        public static IntPtr R(string name, params object[] args) => P(name, "Response", args);

        public static IntPtr P(string name, string kind, params object[] args)
        {
            lock (Sync)
            {
                var result = Invoke(name, kind, args);
                return result == null ? IntPtr.Zero : Alloc(result as SimObject ?? new SimObject(kind) { Value = result });
            }
        }

        public static void V(string name, params object[] args)
        {
            lock (Sync)
                Invoke(name, null, args);
        }

        public static T C<T>(string name, params object[] args)
        {
            object result;
            lock (Sync)
                result = Invoke(name, null, args);
            if (name.StartsWith("EventSet_Wait"))
                result = Wait(Obj(args[0]), Convert.ToUInt32(args[1]));
            return To<T>(result);
        }

        internal static Tuple<ushort, int> Receive(HandleRef self, HandleRef packet) => Tuple.Create((ushort)0, 0);

        // ---- what a test or a run does to the device ----

        /// <summary>Raises an event of a node's service, as the instrument sends it.</summary>
        public static void RaiseEvent(int nodeId, int serviceType, byte eventId)
        {
            var ev = new SimObject("Event");
            ev["NodeId"] = nodeId;
            ev["ServiceType"] = serviceType;
            ev["EventId"] = eventId;
            ev["IsTriggered"] = true;
            CallBack(0, ev);
            lock (Sync)
            {
                foreach (var set in ActiveEventSets.ToList())
                    Evaluate(set, ev);
                Monitor.PulseAll(Sync);
            }
        }

        /// <summary>Raises an error of a node's service, as the instrument sends it.</summary>
        public static void RaiseError(int nodeId, int serviceType, byte errorId)
        {
            var error = new SimObject("Error");
            error["NodeId"] = nodeId;
            error["ServiceType"] = serviceType;
            error["ErrorId"] = errorId;
            CallBack(1, error);
        }

        /// <summary>The bulk data a node of the device holds for a transfer type (what it was sent), or null.</summary>
        public static byte[] BulkData(int nodeId, int type)
        {
            lock (Sync)
            {
                byte[] data = null;
                var node = _deviceNodes.FirstOrDefault(n => (int)n["NodeId"] == nodeId);
                (node?["bulk"] as Dictionary<int, byte[]>)?.TryGetValue(type, out data);
                return data;
            }
        }

        // ---- dispatch ----

        private static object Invoke(string name, string kind, object[] args)
        {
            string method = Regex.Replace(name, "__SWIG_[0-9]+$", "");
            SimObject self = args.Length > 0 && args[0] is HandleRef ? Obj(args[0]) : null;

            if (method.StartsWith("new_"))
                return New(method.Substring(4), args);
            if (method.StartsWith("delete_"))
            {
                ActiveEventSets.Remove(self);
                Handles.Remove(Handle(args[0]));
                return null;
            }
            if (method.EndsWith("SWIGSmartPtrUpcast") || method.EndsWith("SWIGUpcast"))
                return args[0] is IntPtr ? Handles[(long)(IntPtr)args[0]] : null;

            int cut = method.IndexOf('_');
            string cls = cut < 0 ? method : method.Substring(0, cut);
            string member = cut < 0 ? "" : method.Substring(cut + 1);

            if (cls.StartsWith("Vector"))
                return VectorOp(self, member, args);
            switch (cls)
            {
                case "Dna2Client": return Client(self, member, args);
                case "Node":
                    if (self != null && (member.StartsWith("Get") || member == "CheckId" || member.StartsWith("Transfer") || member == "BulkCmdReadAssertion"))
                        return NodeOp(self, member, args);
                    break;
                case "EventSet": return EventSetOp(self, member, args);
                case "Response": return ResponseOp(self, member, args);
                case "ParameterValue":
                    if (member.EndsWith("_set")) self.Value = args[1];
                    return self.Value;
                case "Event":
                case "Error":
                    // Two events (errors) are equal when they come from the same node and service and have the same id.
                    if (member == "IsEqual")
                        return new[] { "NodeId", "ServiceType", cls + "Id" }.All(f => Equals(Convert.ToInt32(self[f] ?? 0), Convert.ToInt32(Obj(args[1])[f] ?? 0)));
                    break;
                case "ServiceMapperBase":
                    if (member == "NodeContainsService") return NodeContainsService(Convert.ToInt32(args[1]), Convert.ToInt32(args[2]));
                    break;
                case "ApiCallback":
                case "LogCallback":
                    if (member == "director_connect") self["directors"] = args.Skip(1).ToArray();
                    return null;
            }
            if (member == "ToStringS")
                return string.Join(", ", self.Fields.Where(f => !(f.Value is SimObject)).Select(f => f.Key + "=" + f.Value));
            if (member.EndsWith("_get") || member.EndsWith("_set"))
                return Field(self, member.Substring(0, member.Length - 4), member.EndsWith("_set"), args, kind);
            if (kind == "Response")
                return Command(self, cls, member, args);
            if (kind != null)
                return self?[member] as SimObject ?? new SimObject(kind);
            // A node's "values" may give the plain answer of a query ({"Axis_VerifyApiVersion": false}).
            if (((self?["node"] as SimObject)?["values"] as JObject)?[cls + "_" + member] is JValue answer)
                return answer.Value;
            return self?[member] ?? (member.StartsWith("Verify") || member.StartsWith("Is") ? (object)true : null);
        }

        private static object New(string cls, object[] args)
        {
            var o = new SimObject(cls);
            if (args.Length == 1 && args[0] is HandleRef && Obj(args[0])?.Kind == cls)
                return Obj(args[0]).Clone();
            switch (cls)
            {
                case "Event":
                case "Error":
                    if (args.Length == 3)
                    {
                        o["NodeId"] = args[0];
                        o["ServiceType"] = args[1];
                        o[cls + "Id"] = args[2];
                    }
                    break;
                case "EventSet":
                    if (args.Length == 3)
                        o.Items.Add((SimObject)New("Event", args));
                    else if (args.Length == 1)
                        o.Items.Add(Obj(args[0]).Clone());
                    // A set listens from the moment it is built, so that an event answering a command sent
                    // before Activate is not missed.
                    o["triggered"] = new List<SimObject>();
                    ActiveEventSets.Add(o);
                    break;
                case "DeviceInfo":
                    if (args.Length == 2)
                    {
                        o["NodeId"] = args[0];
                        o["FirmwareVersion"] = args[1];
                    }
                    break;
                case "Response":
                    if (args.Length == 1) o["CommandId"] = args[0];
                    break;
                case "Dna2Client":
                    LoadDevice(args.OfType<string>().LastOrDefault());
                    o["Version"] = "Dna2 stand-in";
                    o["nodes"] = new Dictionary<int, SimObject>();
                    break;
                default:
                    if (args.Length == 2 && args[0] is HandleRef)
                    {
                        o["NodeId"] = Obj(args[0])?["NodeId"];
                        o["ServiceId"] = args[1];
                    }
                    break;
            }
            return o;
        }

        private static object Field(SimObject self, string field, bool set, object[] args, string kind)
        {
            if (self == null)
                return null;
            if (set)
            {
                self[field] = args[1] is HandleRef ? Obj(args[1])?.Clone() : args[1];
                return null;
            }
            object value = self[field];
            if (kind != null && !(value is SimObject))
                self[field] = value = new SimObject(kind);
            return value;
        }

        // ---- client: transport, connection, discovery ----

        private static object Client(SimObject client, string member, object[] args)
        {
            var nodes = (Dictionary<int, SimObject>)client["nodes"];
            switch (member)
            {
                case "UseNet":
                    client["transport"] = "TCP";
                    client["ip"] = args.Length > 1 ? args[1] : Device("ip") ?? "127.0.0.1";
                    client["port"] = args.Length > 2 ? args[2] : Device("port") ?? 0;
                    return null;
                case "UseCanKomodo":
                case "UseCanKomodoDefault":
                    client["transport"] = "Komodo CAN";
                    return _device != null;
                case "UseRs232":
                case "UseRs232Async":
                    client["transport"] = "RS-232 " + args[1];
                    return null;
                case "Connect":
                case "ConnectDefault":
                    client["IsConnected"] = Connect(client);
                    return client["IsConnected"];
                case "Disconnect":
                case "DisposeClient":
                    (client["socket"] as TcpClient)?.Close();
                    client["socket"] = null;
                    client["IsConnected"] = false;
                    nodes.Clear();
                    return null;
                case "DiscoverDevices":
                    if (!Connected(client)) return false;
                    foreach (var node in DeviceNodes())
                        nodes[(int)node["NodeId"]] = node;
                    Log(client, 3, "Discovered " + nodes.Count + " nodes");
                    return nodes.Count > 0;
                case "DiscoverDevice":
                    var found = DeviceNodes().FirstOrDefault(n => (int)n["NodeId"] == Convert.ToInt32(args[1]));
                    if (Connected(client) && found != null) nodes[(int)found["NodeId"]] = found;
                    return Connected(client) && found != null;
                case "GetNodeInfo":
                    var infos = new SimObject("VectorDeviceInfo");
                    foreach (var node in nodes.Values)
                    {
                        var info = new SimObject("DeviceInfo");
                        info["NodeId"] = node["NodeId"];
                        info["Status"] = node["Status"];
                        infos.Items.Add(info);
                    }
                    return infos;
                case "GetNode":
                    SimObject n;
                    return nodes.TryGetValue(Convert.ToInt32(args[1]), out n) ? n : null;
                case "SetCallbackApi":
                case "SetCallbackLog":
                    client[member.Substring(3)] = Obj(args[1]);
                    return null;
                case "DelCallbackApi":
                case "DelCallbackLog":
                    client[member.Substring(3)] = null;
                    return null;
                case "Start":
                    return true;
            }
            if (member.EndsWith("_get") || member.EndsWith("_set"))
                return Field(client, member.Substring(0, member.Length - 4), member.EndsWith("_set"), args, null);
            return null;
        }

        private static bool Connected(SimObject client) => client["IsConnected"] as bool? == true;

        private static bool Connect(SimObject client)
        {
            string transport = client["transport"] as string;
            if (transport == null)
                return false;
            if (transport == "TCP")
            {
                var socket = new TcpClient();
                try
                {
                    if (!socket.ConnectAsync((string)client["ip"], Convert.ToInt32(client["port"])).Wait(2000))
                        throw new TimeoutException();
                }
                catch (Exception e)
                {
                    socket.Close();
                    Log(client, 5, "Cannot connect to " + client["ip"] + ":" + client["port"] + ": " + (e.InnerException ?? e).Message);
                    return false;
                }
                client["socket"] = socket;
            }
            else if (_device == null)
            {
                Log(client, 5, "No instrument on " + transport + " (no device file)");
                return false;
            }
            Log(client, 3, "Connected over " + transport);
            return true;
        }

        // ---- nodes: services and bulk transfers ----

        private static object NodeOp(SimObject node, string member, object[] args)
        {
            if (member.StartsWith("Get"))
            {
                string service = member.Substring(3);
                var svc = node[service] as SimObject;
                if (svc == null)
                {
                    node[service] = svc = new SimObject(service);
                    svc["NodeId"] = node["NodeId"];
                    svc["node"] = node;
                }
                return svc;
            }
            if (member == "CheckId")
                return Convert.ToInt32(node["NodeId"]) == Convert.ToInt32(args[1]);
            if (member.StartsWith("Transfer"))
                return Transfer(node, member == "TransferReverse", Convert.ToInt32(args[1]), args[2]);
            if (member == "BulkCmdReadAssertion")
            {
                // The board's assertion record: its bulk data of type 10 (BulkTypeReadAssertion).
                byte[] data;
                var message = new SimObject("VectorByte");
                if (((Dictionary<int, byte[]>)node["bulk"]).TryGetValue(10, out data))
                    message.Items.AddRange(data.Select(b => new SimObject("byte") { Value = b }));
                var assertion = new SimObject("BulkDataAssertion");
                assertion["AssertMessage"] = message;
                return assertion;
            }
            return null;
        }

        private static byte Transfer(SimObject node, bool reverse, int type, object target)
        {
            var bulk = (Dictionary<int, byte[]>)node["bulk"];
            string path = target as string;
            if (!reverse)
            {
                if (path != null && !File.Exists(path))
                    return 254;
                var sent = path != null ? File.ReadAllBytes(path) : Obj(target).Items.Select(i => Convert.ToByte(i.Value)).ToArray();
                // A firmware image (type 0 on every board) comes in chunks; other types replace the data.
                bulk[type] = type == 0 && bulk.ContainsKey(0) ? bulk[0].Concat(sent).ToArray() : sent;
                // OTP data (type 42: the entry id, then its bytes) lands in the board ident (type 7) the
                // board reports; the instrument master reports the instrument info written (30) when read (28).
                if (type == 42 && sent.Length > 0 && bulk.ContainsKey(7))
                    WriteOtp(bulk[7], sent[0], sent.Skip(1).ToArray());
                if (type == 30 && (int)node["NodeId"] == 0x41)
                    bulk[28] = sent;
                // A plate tag written through the bottle and fan controller (39) replaces the rewritable
                // tail of the tag it reads (9).
                if (type == 39 && (int)node["NodeId"] == 0x5b && bulk.ContainsKey(9) && bulk[9].Length >= sent.Length)
                    Array.Copy(sent, 0, bulk[9], bulk[9].Length - sent.Length, sent.Length);
                return 0;
            }
            byte[] data;
            if (!bulk.TryGetValue(type, out data))
                return 255;
            if (path != null)
                File.WriteAllBytes(path, data);
            else
                Obj(target).Items.AddRange(data.Select(b => new SimObject("byte") { Value = b }));
            return 0;
        }

        /// <summary>
        /// OTP entries (Dna2CSharp.OtpEntryId_e) in the ident record: serial, DIR, CAN id (one byte per
        /// id, low byte first), material and module serial numbers.
        /// </summary>
        private static void WriteOtp(byte[] ident, byte entry, byte[] data)
        {
            int[] offsets = { 64, 16, 4, 40, 88 };
            if (entry >= offsets.Length)
                return;
            int size = entry == 2 ? 4 : 24;
            Array.Clear(ident, offsets[entry], size);
            Array.Copy(data, 0, ident, offsets[entry], Math.Min(data.Length, size));
        }

        // ---- commands and their responses ----

        private static SimObject Command(SimObject service, string cls, string member, object[] args)
        {
            var response = new SimObject("Response");
            response["Status"] = 0;
            var values = new List<KeyValuePair<string, object>>();
            // Trailing asyncId (ulong) and timeoutMs (uint after it) are not values of the command.
            int n = args.Length;
            if (n > 2 && args[n - 1] is uint && args[n - 2] is ulong) n -= 2;
            else if (n > 1 && args[n - 1] is ulong) n -= 1;
            object asyncId = n < args.Length ? args[n] : null;
            var given = args.Skip(1).Take(n - 1).ToArray();
            string key = member;
            if (member == "ConfigSet" || member == "ConfigGet")
                key = "Config" + given[0];
            if (service == null)
                return response;
            var node = service["node"] as SimObject;
            var fromFile = node?["values"] as JObject;
            // A node's "failures" ({"DGFluidicsController_SetPressureValve": "Timeout"}) answer that
            // command with a failed CommunicationStatus (a name or a number) and no values.
            if ((node?["failures"] as JObject)?[cls + "_" + member] is JToken failure)
            {
                response["Status"] = EnumValue(failure, "CommunicationStatus");
                return Reply(service, response, asyncId);
            }
            if (fromFile?[cls + "_" + member] is JObject preset)
                values.AddRange(preset.Properties().Select(p => new KeyValuePair<string, object>(p.Name, p.Value.ToObject<double>())));
            else if (member == "ConfigSet" && given.Length > 1)
                service[key] = given[1];
            else if (member.StartsWith("Set") && given.Length > 1)
                service["Get" + member.Substring(3) + Keys(given.Take(given.Length - 1))] = new KeyValuePair<string, object>(ParameterName(cls, member, given.Length), given.Last());
            else if (member.StartsWith("Get") && service["Get" + member.Substring(3) + Keys(given)] is KeyValuePair<string, object> stored)
                values.Add(stored);
            else if (member != "ConfigGet" && given.Length > 0)
                service[key] = given[0];
            else if (service?[key] != null)
                values.Add(new KeyValuePair<string, object>(member == "ConfigGet" ? ConfigName(cls, given[0]) : member, service[key]));
            response["values"] = values;
            RaiseFollowingEvents(cls + "_" + member, node);
            return Reply(service, response, asyncId);
        }

        /// <summary>
        /// A command sent with an async id is also answered through the ApiCallback's OnCommand, with a
        /// command transaction that carries the node, the async id and the response.
        /// </summary>
        private static SimObject Reply(SimObject service, SimObject response, object asyncId)
        {
            if (asyncId == null)
                return response;
            var transaction = new SimObject("TransactionCommand");
            transaction["NodeIdT"] = service["NodeId"];
            transaction["AsyncId"] = asyncId;
            transaction["ResponseT"] = response;
            ThreadPool.QueueUserWorkItem(_ => CallBack(3, transaction));
            return response;
        }

        private static string Keys(IEnumerable<object> keys) => "(" + string.Join(",", keys) + ")";

        /// <summary>
        /// A device answers Get&lt;X&gt;(keys) with the value last given to Set&lt;X&gt;(keys, value), named after
        /// the setter's value parameter (SetBottleVolume(bottleid, volume) -> "Volume").
        /// </summary>
        private static string ParameterName(string cls, string member, int count)
        {
            var name = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(cls)).FirstOrDefault(t => t != null)?
                .GetMethods().Where(m => m.Name == member && m.GetParameters().Length == count)
                .Select(m => m.GetParameters()[count - 1].Name).FirstOrDefault() ?? "Value";
            return char.ToUpperInvariant(name[0]) + name.Substring(1);
        }

        /// <summary>A device answers ConfigGet with the value named after the config item (the service's *ConfigurationIds name).</summary>
        private static string ConfigName(string cls, object id)
        {
            var type = AppDomain.CurrentDomain.GetAssemblies()
                .SelectMany(a => new[] { "", "Lib.", "Dna2CSharp." }.Select(ns => a.GetType(ns + cls + "ConfigurationIds")))
                .FirstOrDefault(t => t != null && t.IsEnum);
            return (type == null ? null : Enum.GetName(type, Convert.ToInt32(id))) ?? "Value";
        }

        private static void RaiseFollowingEvents(string command, SimObject node)
        {
            if (_device?["events"] == null || node == null)
                return;
            foreach (JObject e in _device["events"])
                if ((string)e["after"] == command && NodeId(e["node"]) == (int)node["NodeId"])
                {
                    // An "immediate" event comes before the command's reply, as a fast instrument's can.
                    if ((bool?)e["immediate"] == true)
                        RaiseEvent(NodeId(e["node"]), EnumValue(e["service"], "ServiceTypes"), (byte)e["event"]);
                    else
                        ThreadPool.QueueUserWorkItem(_ => RaiseEvent(NodeId(e["node"]), EnumValue(e["service"], "ServiceTypes"), (byte)e["event"]));
                }
        }

        private static object ResponseOp(SimObject response, string member, object[] args)
        {
            var values = response["values"] as List<KeyValuePair<string, object>> ?? new List<KeyValuePair<string, object>>();
            switch (member)
            {
                case "IsResponseExpected": return true;
                case "GetFirstAsDecimal": return values.Select(v => v.Value).FirstOrDefault();
                case "GetFirstAsValue": return new SimObject("ParameterValue") { Value = values.Select(v => v.Value).FirstOrDefault() ?? 0 };
                case "ParameterByNameAsDecimal": return values.FirstOrDefault(v => v.Key == (string)args[1]).Value;
                case "ParameterByNameAsValue": return new SimObject("ParameterValue") { Value = values.FirstOrDefault(v => v.Key == (string)args[1]).Value ?? 0 };
                case "ParametersList": return string.Join(", ", values.Select(v => v.Key + "=" + v.Value));
                case "Assign": return Obj(args[1]).Clone();
            }
            return Field(response, member.Substring(0, member.Length - 4), member.EndsWith("_set"), args, null);
        }

        // ---- events ----

        private static object EventSetOp(SimObject set, string member, object[] args)
        {
            switch (member)
            {
                case "Add":
                    set.Items.Add(args.Length == 4 ? (SimObject)New("Event", args.Skip(1).ToArray()) : Obj(args[1]).Clone());
                    return set;
                case "Activate":
                    set["waitType"] = args[1];
                    if (!ActiveEventSets.Contains(set))
                    {
                        set["triggered"] = new List<SimObject>();
                        set.Items.ForEach(e => e["IsTriggered"] = false);
                        ActiveEventSets.Add(set);
                    }
                    return true;
                case "Evaluate": return Evaluate(set, Obj(args[1]));
                case "IsTriggered": return IsTriggered(set);
                case "IsValid": return set.Items.Count > 0;
                case "Wait": return null;
                case "Events_get": return new SimObject("VectorEvent").WithItems(set.Items);
                case "EventsTriggered_get": return new SimObject("VectorEvent").WithItems(set["triggered"] as List<SimObject> ?? new List<SimObject>());
                case "Events_set": set.Items.Clear(); set.Items.AddRange(Obj(args[1]).Items); return null;
                case "Assign": return Obj(args[1]).Clone();
            }
            return null;
        }

        private static SimObject WithItems(this SimObject vector, IEnumerable<SimObject> items)
        {
            vector.Items.AddRange(items);
            return vector;
        }

        private static bool Evaluate(SimObject set, SimObject ev)
        {
            var match = set.Items.FirstOrDefault(e => Same(e["NodeId"], ev["NodeId"]) && Same(e["ServiceType"], ev["ServiceType"]) && Same(e["EventId"], ev["EventId"]));
            if (match == null || !(set["triggered"] is List<SimObject> triggered))
                return false;
            match["IsTriggered"] = true;
            triggered.Add(ev);
            return true;
        }

        private static bool IsTriggered(SimObject set)
        {
            var triggered = set["triggered"] as List<SimObject>;
            if (triggered == null || triggered.Count == 0)
                return false;
            // WaitTypes: 1 Any, 2 All.
            return Convert.ToInt32(set["waitType"]) != 2 || set.Items.All(e => e["IsTriggered"] as bool? == true);
        }

        private static bool Wait(SimObject set, uint timeoutMs)
        {
            var end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            lock (Sync)
            {
                while (!IsTriggered(set))
                {
                    var left = end - DateTime.UtcNow;
                    if (left <= TimeSpan.Zero || !Monitor.Wait(Sync, left))
                        break;
                }
                ActiveEventSets.Remove(set);
                return IsTriggered(set);
            }
        }

        // ---- directors ----

        /// <summary>Every connected client with an ApiCallback gets the item, as each link to the instrument does.</summary>
        private static void CallBack(int slot, SimObject arg)
        {
            List<Delegate> directors;
            lock (Sync)
            {
                directors = Clients().Where(Connected).Select(c => ((c["CallbackApi"] as SimObject)?["directors"] as object[])?[slot] as Delegate)
                    .Where(d => d != null).ToList();
            }
            foreach (var director in directors)
                director.DynamicInvoke(slot == 6 ? new object[0] : new object[] { Alloc(arg) });
        }

        private static void Log(SimObject client, int level, string message)
        {
            var director = ((client["CallbackLog"] as SimObject)?["directors"] as object[])?[0] as Delegate;
            director?.DynamicInvoke(level, "Dna2Sim.cs", 0, message);
        }

        private static IEnumerable<SimObject> Clients() => Handles.Values.Where(o => o.Kind == "Dna2Client").Distinct();

        // ---- vectors ----

        private static object VectorOp(SimObject v, string member, object[] args)
        {
            var items = v.Items;
            switch (member)
            {
                case "size": return items.Count;
                case "Clear": items.Clear(); return null;
                case "Add": items.Add(Item(args[1])); return null;
                case "AddRange": items.AddRange(Obj(args[1]).Items); return null;
                case "Insert": Check(v, args[1], 0); items.Insert((int)args[1], Item(args[2])); return null;
                case "RemoveAt": Check(v, args[1], 1); items.RemoveAt((int)args[1]); return null;
                case "getitem": Check(v, args[1], 1); return items[(int)args[1]].Value ?? items[(int)args[1]];
                case "setitem": Check(v, args[1], 1); items[(int)args[1]] = Item(args[2]); return null;
                case "GetRange":
                    int index = (int)args[1], count = (int)args[2];
                    if (index < 0 || count < 0 || index + count > items.Count)
                        return Pending(new ArgumentException("Range is outside the vector"));
                    return new SimObject(v.Kind).WithItems(items.GetRange(index, count));
            }
            return null;
        }

        private static SimObject Item(object value) => value is HandleRef ? Obj(value) : new SimObject("value") { Value = value };

        private static void Check(SimObject v, object index, int past)
        {
            if ((int)index < 0 || (int)index > v.Items.Count - past)
                Pending(new ArgumentOutOfRangeException("index", "Index out of range"));
        }

        private static object Pending(Exception e)
        {
            Dna2PINVOKE.SWIGPendingException.Set(e);
            return null;
        }

        // ---- the device file ----

        /// <summary>The client's configuration file when it describes nodes, else the device file.</summary>
        private static void LoadDevice(string configFile)
        {
            _device = configFile != null && File.Exists(configFile) ? JObject.Parse(File.ReadAllText(configFile)) : null;
            if (_device?["nodes"] == null)
                _device = DeviceFile != null && File.Exists(DeviceFile) ? JObject.Parse(File.ReadAllText(DeviceFile)) : null;
            _deviceNodes = ReadNodes().ToList();
        }

        private static object Device(string key) => _device?[key]?.ToObject<object>();

        private static IEnumerable<SimObject> DeviceNodes() => _deviceNodes;

        private static IEnumerable<SimObject> ReadNodes()
        {
            if (_device?["nodes"] == null)
                yield break;
            foreach (JObject n in _device["nodes"])
            {
                var node = new SimObject("Node");
                node["NodeId"] = NodeId(n["id"]);
                node["Status"] = (uint?)n["status"] ?? 0u;
                node["values"] = n["values"];
                node["failures"] = n["failures"];
                node["services"] = (n["services"] as JArray)?.Select(v => EnumValue(v, "ServiceTypes")).ToList();
                var bulk = new Dictionary<int, byte[]>();
                foreach (var b in (n["bulk"] as JObject)?.Properties() ?? Enumerable.Empty<JProperty>())
                    bulk[int.Parse(b.Name)] = Hex((string)b.Value);
                if (n["ident"] is JObject ident)
                    bulk[7] = Ident(ident, (int)node["NodeId"]);
                node["bulk"] = bulk;
                yield return node;
            }
        }

        private static int NodeId(JToken id) => EnumValue(id, "NodeIds");

        /// <summary>
        /// The services a node of the device file offers: those its "services" list names (names or
        /// numbers of ServiceTypes), every service when it has no list.
        /// </summary>
        private static bool NodeContainsService(int nodeId, int service)
        {
            var node = _deviceNodes.FirstOrDefault(n => (int)n["NodeId"] == nodeId);
            var services = node?["services"] as List<int>;
            return node != null && (services == null || services.Contains(service));
        }

        /// <summary>A number, or a name of one of Dna2CSharp's enums (NodeIds, ServiceTypes).</summary>
        private static int EnumValue(JToken value, string enumName)
        {
            if (value.Type == JTokenType.Integer)
                return (int)value;
            var type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(enumName)).First(t => t != null);
            return Convert.ToInt32(Enum.Parse(type, (string)value));
        }

        /// <summary>
        /// The 176-byte board ident record: configuration version, CAN id, firmware and bootloader
        /// versions (major in the high byte, minor in the low 24 bits) as little-endian uint32, then
        /// the DIR number, material number, serial number, module serial number (24 bytes each) and
        /// the firmware detail (64 bytes), NUL padded.
        /// </summary>
        private static byte[] Ident(JObject ident, int nodeId)
        {
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            writer.Write((uint?)ident["configurationVersion"] ?? 1u);
            writer.Write((uint?)ident["canId"] ?? (uint)nodeId);
            writer.Write(Version((string)ident["fwVersion"]));
            writer.Write(Version((string)ident["bootloaderVersion"]));
            foreach (var field in new[] { "dirNumber", "materialNumber", "serialNumber", "moduleSerialNumber", "fwVersionDetail" })
            {
                var text = new byte[field == "fwVersionDetail" ? 64 : 24];
                var bytes = Encoding.ASCII.GetBytes((string)ident[field] ?? "");
                Array.Copy(bytes, text, Math.Min(bytes.Length, text.Length));
                writer.Write(text);
            }
            return stream.ToArray();
        }

        private static uint Version(string text)
        {
            var parts = (text ?? "0.0").Split('.');
            return (uint.Parse(parts[0]) << 24) | (parts.Length > 1 ? uint.Parse(parts[1]) & 0x00FF_FFFF : 0);
        }

        private static byte[] Hex(string hex) => Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(2 * i, 2), 16)).ToArray();

        // ---- handles ----

        private static IntPtr Alloc(SimObject o)
        {
            lock (Sync)
            {
                long h = _nextHandle++;
                Handles[h] = o;
                return new IntPtr(h);
            }
        }

        private static long Handle(object handleRef) => ((HandleRef)handleRef).Handle.ToInt64();

        private static SimObject Obj(object handleRef)
        {
            SimObject o;
            return Handles.TryGetValue(Handle(handleRef), out o) ? o : null;
        }

        private static bool Same(object a, object b) => a != null && b != null && Convert.ToInt64(a) == Convert.ToInt64(b);

        private static T To<T>(object value)
        {
            if (value == null || value is SimObject)
                return default(T);
            if (typeof(T) == typeof(string))
                return (T)(object)value.ToString();
            return (T)Convert.ChangeType(value, typeof(T));
        }
    }
}
