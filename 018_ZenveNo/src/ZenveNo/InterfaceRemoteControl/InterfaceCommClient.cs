/*
 * Client side of a remote-object link: calls on proxies become commands carrying object, method
 * and return-type ids, and incoming delegate commands invoke callbacks registered here. The public
 * constructors fill the id tables, either from supplied type names or from remoteControl.KnownIds,
 * and the private constructor wires up the delegate receivers and the surprise-removal handler.
 * CallMethod<T> picks one of four transfer modes from methodCommand: arguments packed into the
 * fixed parameter block, or streamed in chunks through SendMultiBulk and GetMultiBulk. Proxies are
 * cached per id and type in objectLookup, and CleanUp clears them on surprise removal and on each
 * reconnect, raising ObjectsInvalid first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ZenveNo.CommunicationTools;
using ZenveNo.StandardCommunication;
using System.Reflection;
using System.Collections;
using System.Globalization;

namespace ZenveNo.InterfaceRemoteControl
{
    public class InterfaceCommClient : DynamicCommDefinition
    {
        /// <summary>
        /// Builds the ids locally. Entries already in typeIds keep their ids, and each name in
        /// knownTypes gets the next free type id, so with nextTypeId 7 two names get 7 and 8.
        /// ToList forces that numbering before SetKnownTypes runs, so SetKnownTypes receives the
        /// advanced counter, 9 in this example. After ReadDefinitions, types from usedTypes that
        /// are still missing are added, and the method, delegate and exception ids are published
        /// with their next free ids.
        /// </summary>
        public InterfaceCommClient(IRemoteControl remoteControl, IEnumerable<string> knownTypes)
            : this(false, remoteControl)
        {
            Initialize();

            IEnumerable<Key> knownTypesExt = typeIds.Select(pair => new Key(pair.Key, pair.Value)).Concat(knownTypes.Select(typeName => new Key(typeName, nextTypeId++))).ToList();
            SetKnownTypes(knownTypesExt, nextTypeId);
            ReadDefinitions();
            AddKnownTypes(usedTypes.Values);
            SetKnownMethods(methodIds.Select(pair => new Key(pair.Key, pair.Value)), nextMethodId);
            SetKnownDelegates(delegateIds.Select(pair => new Key(pair.Key, pair.Value)), nextDelegateId);

            SetKnownExceptions(exceptionIds.Select(pair => new Key(pair.Key, pair.Value)), nextExceptionId);
        }

        /// <summary>
        /// The ids come from the stream in remoteControl.KnownIds and are loaded before Initialize
        /// and ReadDefinitions run.
        /// </summary>
        public InterfaceCommClient(IRemoteControl remoteControl)
            : this(false, remoteControl)
        {
            LoadKnownIds(remoteControl.KnownIds);
            Initialize();
            ReadDefinitions();
        }

        /// <summary>
        /// Proxies for remote objects, keyed by object id and then by the requested type, so one id
        /// can hold a separate proxy for each type.
        /// </summary>
        private readonly Dictionary<int, Dictionary<Type, object>> objectLookup = new Dictionary<int, Dictionary<Type, object>>();

        private InterfaceCommClient(bool isServer, IRemoteControl remoteControl)
            : base(isServer, remoteControl)
        {
            // Finds the generic CallMethod<T>(int, int, object[]) so the overload that takes a
            // Type can close it over a return type at run time; FirstOrDefault leaves null if no
            // match exists.
            callMethodInfo = GetType().GetMethods().Where(methodInfo => methodInfo.Name == "CallMethod").Where(methodInfo => methodInfo.IsGenericMethod).Where(methodInfo => methodInfo.GetParameters().Count() == 3).FirstOrDefault();

            this.remoteControl = remoteControl;

            communication = remoteControl.Communication;
            communicationHelper = new CommunicationHelper() { Communication = communication };
            internalControl = new RemoteIInternalControl(this, 1);

            // Delegate callbacks from the other side arrive as these two commands: small ones
            // carry their arguments in the parameter block, large ones in the data stream.
            communication.SetEventReceiver((UInt16)Command.SmallDelegate, ReceiveSmallDelegate);
            communication.SetEventReceiver((UInt16)Command.LargeDelegate, ReceiveLargeDelegate);

            // Any other unsolicited command gets false from this handler.
            communication.UnknownEvent = UnkownEvnetHandler;

            // Losing the device runs CleanUp, which invalidates every cached proxy.
            communication.SurpriseRemoved += CommunicationOnSurpriseRemoved;
        }

        private readonly IStandardCommunication communication;
        private readonly CommunicationHelper communicationHelper;
        private readonly IInternalControl internalControl;

        private void CommunicationOnSurpriseRemoved()
        {
            CleanUp();
        }

        private void AddKnownTypes(IEnumerable<Type> types)
        {
            // Names already in knownTypeIds are skipped. The query runs lazily inside the loop, so
            // a name repeated in types is skipped once its first copy is added. The id is read
            // from typeIds, so every name must already be present there.
            IEnumerable<string> typeNames = types.Select(type => new { type, name = GetName(type) }).Where(i => !knownTypeIds.ContainsKey(i.name)).Select(i => i.name);

            foreach (string typeName in typeNames)
            {
                knownTypeIds.Add(typeName, typeIds[typeName]);
            }
        }

        private readonly MethodInfo callMethodInfo;

        private bool UnkownEvnetHandler(UInt16 command, ref Parameters parameters, Stream stream, int length)
        {
            return false;
        }

        /// <summary>
        /// Reads the delegate id and the delegate's type id from the first 8 bytes. The type's name
        /// then gives the key to its parameter type ids, and one argument per type is decoded from
        /// the raw parameter bytes starting at offset 8. The registered delegate is then invoked,
        /// and a TargetInvocationException from it is caught and dropped.
        /// </summary>
        public void ReceiveSmallDelegate(UInt16 command, Parameters parameters, Stream data, int dataLength)
        {
            int delegateId = parameters.ReadInt32();
            int typeId = parameters.ReadInt32();
            int key = delegateIds[GetName(usedTypes[typeId])];

            var arguments = new object[delegateParameterTypes[key].Count];

            int nr = 0;
            var inputStream = new MemoryStream(parameters.Parameters8) { Position = 8 };
            var inputReader = new BinaryReader(inputStream);
            foreach (int methodTypeId in delegateParameterTypes[key])
            {
                Type methodType = usedTypes[methodTypeId];
                ReadValue(ref arguments[nr++], methodType, inputReader);
            }
            inputReader.Close();
            inputStream.Close();
            try
            {
                delegateLookup[delegateId].Method.Invoke(delegateLookup[delegateId].Target, BindingFlags.Default, null, arguments, CultureInfo.InvariantCulture);
            }
            catch (TargetInvocationException)
            {
            }
        }

        public bool IsConnected { get { return remoteControl.Communication.Connected; } }

        /// <summary>
        /// Works like ReceiveSmallDelegate, except that the arguments are decoded from the data
        /// stream sent with the command.
        /// </summary>
        public void ReceiveLargeDelegate(UInt16 command, Parameters parameters, Stream data, int dataLength)
        {
            int delegateId = parameters.ReadInt32();
            int typeId = parameters.ReadInt32();
            int key = delegateIds[GetName(usedTypes[typeId])];
            var arguments = new object[delegateParameterTypes[key].Count];

            var inputReader = new BinaryReader(data);
            int nr = 0;
            foreach (int methodTypeId in delegateParameterTypes[key])
            {
                Type methodType = usedTypes[methodTypeId];
                ReadValue(ref arguments[nr++], methodType, inputReader);
            }
            inputReader.Close();

            try
            {
                delegateLookup[delegateId].Method.Invoke(delegateLookup[delegateId].Target, BindingFlags.Default, null, arguments, CultureInfo.InvariantCulture);
            }
            catch (TargetInvocationException)
            {
            }
        }

        /// <summary>
        /// Calls without a return value go through CallMethod&lt;object&gt;, which sends the type
        /// id of void.
        /// </summary>
        public void CallMethod(int objId, int methodId)
        {
            CallMethod<object>(objId, methodId);
        }

        public void CallMethod(int objId, int methodId, object[] objects)
        {
            CallMethod<object>(objId, methodId, objects);
        }

        public T CallMethod<T>(int objId, int methodId)
        {
            return CallMethod<T>(objId, methodId, new object[] { });
        }

        /// <summary>
        /// Lets proxies pass the return type as a Type. For void, the call runs and null is
        /// returned; for any other type, CallMethod&lt;T&gt; is closed over that type by
        /// reflection.
        /// </summary>
        public Object CallMethod(int objId, int methodId, object[] objects, Type returnType)
        {
            if (returnType == typeof (void))
            {
                CallMethod(objId, methodId, objects);
                return null;
            }
            MethodInfo callMethodGenericMethodInfo = callMethodInfo.MakeGenericMethod(returnType);

            try
            {
                return callMethodGenericMethodInfo.Invoke(this, new object[] {objId, methodId, objects});
            }
            catch (TargetInvocationException ex)
            {
                // Reflection wraps exceptions thrown by CallMethod<T>, so the inner exception is
                // rethrown and callers see its own type.
                throw ex.InnerException;
            }
        }

        public object CallMethodTimeout(int objectId, int methodId, object[] arguments, Type returnType, int newTimeout)
        {
            object result = null;
            // The call runs inside SendWithLongTimeout with newTimeout, and the closure captures
            // the result that is returned.
            communicationHelper.SendWithLongTimeout(newTimeout, () => result = CallMethod(objectId, methodId, arguments, returnType));
            return result;
        }

        public T CallMethod<T>(int objId, int methodId, object[] objects)
        {
            Type type = typeof(T);
            // Object stands for no result, so the void type id is sent instead.
            if (type == typeof(object))
            {
                type = typeof(void);
            }
            int typeId = typeIds[GetName(type)];
            Command command = methodCommand[methodId];

            Parameters parameters = new Parameters();
            // The header is objId, methodId and the return type id, three Int32 values in bytes 0
            // to 11.
            parameters.Write(objId);
            parameters.Write(methodId);
            parameters.Write(typeId);

            MemoryStream inputData = null;

            // These two modes send their arguments inside the parameter block. Each value is
            // written into the raw buffer from offset 12, right after the header, and the buffer
            // is then copied back into parameters.
            if (command == Command.SimpleMethodCall || command == Command.GetDataMethodCall)
            {
                int i = 0;
                IList<int> parameterTypeIds = methodTypes[methodId];
                byte[] buffer = parameters.Parameters8;
                var inputStram = new MemoryStream(buffer) { Position = 12 };
                var inputWriter = new BinaryWriter(inputStram);
                foreach (object o in objects)
                {
                    WriteValue(usedTypes[parameterTypeIds[i]], o, inputWriter);
                    i++;
                }
                parameters.CopyFrom(buffer, 0);
                inputWriter.Close();
                inputStram.Close();
            }
            else
            {
                // The other modes serialize arguments into a separate stream, rewound so the
                // chunked upload starts at its first byte.
                inputData = new MemoryStream();
                var inputWriter = new BinaryWriter(inputData);
                IList<int> parameterTypeIds = methodTypes[methodId];
                int i = 0;
                foreach (object o in objects)
                {
                    WriteValue(usedTypes[parameterTypeIds[i]], o, inputWriter);
                    i++;
                }
                inputData.Position = 0;
            }

            switch (command)
            {
                case Command.SimpleMethodCall:
                    communication.SendCommand((UInt16)Command.SimpleMethodCall, ref parameters);
                    return ReadReturnValues<T>(methodId, objects, ref parameters);
                // The upload is split into chunks, and return values are read from the parameters
                // of the final reply, with the position reset first.
                case Command.SetDataMethodCall:
                    SendMultiBulk(Command.SetDataMethodCall, ref parameters, inputData);
                    parameters.ResetPosition();
                    return ReadReturnValues<T>(methodId, objects, ref parameters);
                // The arguments travel in the block, while the result bytes are fetched in chunks
                // into returnData and decoded from there.
                case Command.GetDataMethodCall:
                    var returnData = new MemoryStream();
                    GetMultiBulk(Command.GetDataMethodCall, ref parameters, returnData);
                    returnData.Position = 0;
                    var outputReader = new BinaryReader(returnData);
                    return ReadReturnValues<T>(methodId, objects, outputReader);
                // The arguments are uploaded in chunks first, then the results are downloaded in
                // chunks with the follow-up command.
                case Command.SetDataTwoStepMethodCall:
                    returnData = new MemoryStream();
                    SendMultiBulk(Command.SetDataTwoStepMethodCall, ref parameters, inputData);
                    GetMultiBulk(Command.GetDataTwoStepMethodCall, ref parameters, returnData);
                    returnData.Position = 0;
                    outputReader = new BinaryReader(returnData);
                    return ReadReturnValues<T>(methodId, objects, outputReader);
            }

            throw new ArgumentException("Invalid command id.");
        }

        public void RemoveDelegate(int id)
        {

            // The delegate is forgotten locally before the other side is told to drop the same id.
            Delegate actionDelegate = delegateLookup[id];

            delegateCheck.Remove(actionDelegate);
            delegateLookup.Remove(id);

            Parameters parameters = new Parameters();
            parameters.Write(id);
            communication.SendCommand((UInt16)Command.RemoveDelegate, ref parameters);
        }

        public void SendStructurToServer()
        {
            internalControl.SetStructure(PackStructure());
        }

        public IMasterInterface GetRootObject()
        {
            return internalControl.GetRootObject();
        }

        public event ObjectsInvalidDelegate ObjectsInvalid;

        /// <summary>
        /// Subscribers are told first, then the id maps, the proxy cache and the internal control's
        /// state are cleared, and object ids restart at 2.
        /// </summary>
        public void CleanUp()
        {
            if (ObjectsInvalid != null)
            {
                ObjectsInvalid();
            }

            objectIds.Clear();

            objectLookup.Clear();
            internalControl.CleanUp();

            currentObjectId = 2;
        }

        public int GetMethodId(string fullName)
        {
            return knownMethodIds[fullName];
        }

        /// <summary>
        /// Old proxies are invalidated before the base setup, and the known-ids structure is then
        /// sent with the timeout value 6000 passed to SendWithLongTimeout.
        /// </summary>
        public override void Connected()
        {
            CleanUp();
            base.Connected();
            communicationHelper.SendWithLongTimeout(6000, SendStructurToServer);
        }

        protected override void AddObjectIdToLookup(int id, object obj, Type type)
        {
            base.AddObjectIdToLookup(id, obj, type);

            if (!objectLookup.ContainsKey(id))
            {
                objectLookup.Add(id, new Dictionary<Type, object>());
            }
            // Dictionary.Add throws if the same id and type are registered twice.
            objectLookup[id].Add(type, obj);

        }

        /// <summary>
        /// Returns null when no proxy exists for that id and type.
        /// </summary>
        protected override object LookupObject(int id, Type type)
        {
            if (objectLookup.ContainsKey(id))
            {
                if (objectLookup[id].ContainsKey(type))
                {
                    return objectLookup[id][type];
                }
            }
            return null;
        }

        protected override object CreateObject(int objId, Type type)
        {
            return remoteControl.CreateRemoteObject(objId, type);
        }

        // delegateCounter und delegateLookup überwachen delegate die auf dem Client eingerichtet wurden.

        private int delegateCounter;

        /// <summary>
        /// Locked so concurrent registrations get distinct ids. A delegate already in delegateCheck
        /// gets its earlier id back; new ones are numbered from 0 upward.
        /// </summary>
        protected override int AddDelegate(Delegate delegatePar)
        {
            lock (this)
            {
                int id;
                if (delegateCheck.TryGetValue(delegatePar, out id))
                {
                    return id;
                }
                delegateLookup.Add(delegateCounter, delegatePar);
                delegateCheck.Add(delegatePar, delegateCounter);
                return delegateCounter++;
            }
        }

        /// <summary>
        /// Splits inputData into chunks of at most valueMaxSize bytes and sends them with a
        /// countdown index. With 2500 bytes and a valueMaxSize of 1000, i starts at ceil(2.5) - 1 =
        /// 2, and the chunks go out as 1000 bytes with index 2, 1000 with index 1 and 500 with
        /// index 0.
        /// </summary>
        private void SendMultiBulk(Command command, ref Parameters parameters, Stream inputData)
        {
            int i = Convert.ToInt32(Math.Ceiling((double)inputData.Length / valueMaxSize));
            i--;

            int length = (int)inputData.Length;
            Parameters sendParameters = new Parameters();
            while (i >= 0)
            {
                int currentLength = Math.Min(length, valueMaxSize);

                sendParameters = parameters.Clone();
                // The chunk index is written just after the 12-byte header, on a fresh clone of
                // the original parameters for each chunk.
                sendParameters.Position = 12;
                sendParameters.Write(i);
                communication.SendCommand((UInt16)command, ref sendParameters, inputData, currentLength);
                i--;
                length -= currentLength;
            }
            // The reply to the final chunk becomes the caller's parameters, which is where
            // ReadReturnValues reads from.
            parameters.CopyFrom(sendParameters);
        }

        /// <summary>
        /// Repeats the command, passing outputData each time, and reads the remaining-chunk count
        /// from offset 12 of each reply; the loop ends once that count is 0 or less.
        /// </summary>
        private void GetMultiBulk(Command command, ref Parameters parameters, MemoryStream outputData)
        {
            int i;
            do
            {
                communication.SendCommand((UInt16)command, ref parameters, outputData);
                parameters.Position = 12;
                i = parameters.Read<int>();
            } while (i > 0);
        }

        /// <summary>
        /// Uses the stream in remoteControl.KnownIds if one is set, otherwise serializes the
        /// current ids into a new stream. Either way it rewinds the stream and reads its full
        /// length into one array.
        /// </summary>
        private Byte[] PackStructure()
        {
            Stream knownIds = remoteControl.KnownIds;
            if (knownIds == null)
            {
                knownIds = new MemoryStream();
                SaveKnownIds(knownIds);
            }

            Byte[] storage = new Byte[knownIds.Length];
            knownIds.Position = 0;
            knownIds.Read(storage, 0, (int)knownIds.Length);
            return storage;
        }

    }


}
