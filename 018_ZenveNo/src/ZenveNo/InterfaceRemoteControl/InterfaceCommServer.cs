/*
 * Serves remote calls by mapping incoming object ids and method ids to live objects and reflected
 * methods. It invokes them and writes the results, out values or exception data back. Small calls
 * travel entirely in Parameters. Large inputs arrive in chunks gathered in tmpInputStream, and
 * large outputs are buffered in tmpOutputStream and handed out one chunk per request, with the
 * remaining-chunk count at byte offset 12. Because those buffers and lastParameters are shared by
 * all handlers, a multipart call must finish before another starts. Delegate subscriptions are
 * recorded so CleanUp can undo them before SetStructure reloads the id tables.
 */
namespace ZenveNo.InterfaceRemoteControl {
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Reflection;
	using ZenveNo.IoTools;
	using ZenveNo.StandardCommunication;
	using Exception = System.Exception;
	using ArgumentException = System.ArgumentException;
	using KeyNotFoundException = System.Collections.Generic.KeyNotFoundException;
	using CommandNr = System.UInt16;

	/// <summary>
	/// Interfaces with other InterfaceCommClients through the interface model.
	/// </summary>
	public sealed class InterfaceCommServer : DynamicCommDefinition, IInternalControl
	{
		#region constructor & destructor

		/// <summary>
		/// Create a new InterfaceCommServer.
		/// </summary>
		/// <param name="remoteControl"> The remote control that provides the communication interface.</param>
		public InterfaceCommServer(IRemoteControl remoteControl)
			: base(true, remoteControl)
		{
			// Each command number gets its own handler; the multipart handlers share the temporary
			// streams below.
			this.comm = remoteControl.Communication;
			this.comm.SetEventReceiver((CommandNr)(int)Command.SimpleMethodCall, this.SimpleMethodCallHandler);
			this.comm.SetEventReceiver((CommandNr)(int)Command.GetDataTwoStepMethodCall, this.GetDataTwoStepMethodCallHandler);
			this.comm.SetEventReceiver((CommandNr)(int)Command.SetDataTwoStepMethodCall, this.SetDataTwoStepMethodCallHandler);
			this.comm.SetEventReceiver((CommandNr)(int)Command.GetDataMethodCall, this.GetDataMethodCallHandler);
			this.comm.SetEventReceiver((CommandNr)(int)Command.SetDataMethodCall, this.SetDataMethodCallHandler);
			this.comm.SetEventReceiver((CommandNr)(int)Command.GetExceptionParameters, this.GetExceptionParametersHandler);
			this.comm.SetEventReceiver((CommandNr)(int)Command.RemoveDelegate, RemoveDelegate);
			this.comm.SurpriseRemoved += this.CommSurpriseRemoved;

			// Object id 1 is registered before any structure is loaded, so the peer can always
			// reach SetStructure, GetRootObject and CleanUp.
			this.AddObjectIdToLookup((int)ReservedObjectIds.ClientInterface, this, typeof(IInternalControl));
		}

		/// <summary>
		/// On an unexpected disconnect, delegates are removed and objects disposed. The root object
		/// is then returned to PcControlMode.None, which relies on SetRootObject having been
		/// called.
		/// </summary>
		private void CommSurpriseRemoved()
		{
			this.CleanUp();
			this.rootObject.SetPcControlledMode(PcControlMode.None);
		}

		#endregion

		private static void RemoveDelegate(CommandNr command, Parameters parameters, Stream data, int dataLength)
		{}

		/// <summary>
		/// The arguments are read from Parameters and the reply is written back into them.
		/// </summary>
		private void SimpleMethodCallHandler(CommandNr command, ref Parameters parameters, Stream data, int dataLength)
		{
			this.MethodCall(ref parameters, null, null);
		}

		/// <summary>
		/// The data stream is the output here and the gathered tmpInputStream is the input. The
		/// first request runs the call on earlier chunks, and later requests fetch further output
		/// chunks.
		/// </summary>
		private void GetDataTwoStepMethodCallHandler(CommandNr command, ref Parameters parameters, Stream data, int dataLength)
		{
			this.MultipartMethodCall(ref parameters, data, this.tmpInputStream);
		}

		/// <summary>
		/// This only appends the chunk to tmpInputStream; the returned last-chunk flag is ignored,
		/// and the call is run by a later request that reads the gathered input.
		/// </summary>
		private void SetDataTwoStepMethodCallHandler(CommandNr command, ref Parameters parameters, Stream data, int dataLength)
		{
			this.MultipartMethodCall(ref parameters, data, dataLength);
		}

		/// <summary>
		/// The arguments come from Parameters, while the result goes to the data stream, possibly
		/// in several chunks.
		/// </summary>
		private void GetDataMethodCallHandler(CommandNr command, ref Parameters parameters, Stream data, int dataLength)
		{
			this.MultipartMethodCall(ref parameters, data, null);
		}

		/// <summary>
		/// Chunks accumulate until the repeat count reaches 0. The buffer is then rewound, the call
		/// runs on it, and a fresh stream is started for the next call.
		/// </summary>
		private void SetDataMethodCallHandler(CommandNr command, ref Parameters parameters, Stream data, int dataLength)
		{
			if (this.MultipartMethodCall(ref parameters, data, dataLength))
			{
				this.tmpInputStream.Position = 0L;
				this.MethodCall(ref parameters, this.tmpInputStream, null);
				this.tmpInputStream = new MemoryStream();
			}
		}

		/// <summary>
		/// The message comes from the last WriteException. The writer is flushed rather than
		/// disposed, because disposing it would also close the communication's stream.
		/// </summary>
		private void GetExceptionParametersHandler(CommandNr command, ref Parameters parameters, Stream data, int dataLength)
		{
			var writer = new StreamWriter(data);
			writer.Write(this.exceptionMessage);
			writer.Flush();
		}

		/// <summary>
		/// Offset 12 follows the three 4-byte header ints (object, method and return type id). The
		/// int there counts the chunks still to come, so 0 marks the last one.
		/// </summary>
		private bool MultipartMethodCall(ref Parameters parameters, Stream inputStream, int inputLength)
		{
			parameters.Position = 12;
			var repeatCount = parameters.Read<int>();

			StreamTools.Copy(inputStream, this.tmpInputStream, inputLength);

			return repeatCount == 0;
		}
		/// <summary>
		/// Calls to this method alternate between running the call and draining tmpOutputStream.
		/// For example, with 150 buffered bytes and a chunk size of 64, the chunks are 64, 64 and
		/// 22 bytes, and the repeat counts written are 2, 1 and 0.
		/// </summary>
		private void MultipartMethodCall(ref Parameters parameters, Stream output, Stream input)
		{
			var available = (int)(this.tmpOutputStream.Length - this.tmpOutputStream.Position);
			if (available > 0)
			{
				// A continuation request carries its own header, so the saved header of the
				// original reply is restored.
				parameters.CopyFrom(this.lastParameters);
			}
			else
			{
				tmpInputStream.Position = 0L;
				tmpOutputStream = new MemoryStream();
				MethodCall(ref parameters, input, tmpOutputStream);
				// MethodCall reports errors only into Parameters. The first 30 bytes are copied
				// here so the error still reaches the caller through the data path.
				if (tmpOutputStream.Length == 0L)
				{
					//this happens when an error occurs. Data is written directly into the parameters, that is why they must be copied.
					tmpOutputStream.Write(parameters.Parameters8, 0, 30);
				}
				tmpOutputStream.Position = 0;
				available = (int)tmpOutputStream.Length;
				// The header is saved for the continuation requests, and the input buffer is reset
				// for the next call.
				lastParameters = parameters.Clone();
				this.tmpInputStream = new MemoryStream();
			}

			var copyLength = Math.Min(available, valueMaxSize);
			StreamTools.Copy(tmpOutputStream, output, copyLength);
			// This counts the chunks remaining after the current one. It is -1 only when nothing
			// was available, and then no count is written.
			var repeatCount = Convert.ToInt32(Math.Ceiling((double)available / valueMaxSize)) - 1;
			if (repeatCount < 0)
			{
				return;
			}
			parameters.Position = 12;
			parameters.Write(repeatCount);
		}

		/// <summary>
		/// The header holds objectId, methodId and returnId in that order. Known method ids are
		/// invoked by reflection. Unknown ones fall back to an IBackwardsCompatibleHandler found by
		/// the method's old name. Every failure ends up in Parameters through WriteException.
		/// </summary>
		private void MethodCall(ref Parameters parameters, Stream inputStream, Stream outputStream)
		{
			parameters.ResetPosition();
			var objectId = parameters.Read<int>();
			var methodId = parameters.Read<int>();
			var returnId = parameters.Read<int>();

			try
			{
				// An unknown object id throws KeyNotFoundException, which is reported as "Internal
				// transmission error".
				object obj = objectDictionary[objectId];

				if(this.methodDictionary.ContainsKey(methodId))
				{
					MethodInfo method = this.methodDictionary[methodId];

					var returnType = GetRequestedReturnType(returnId);

					var methodReturnType = GetReturnType(method);
					if (methodReturnType != null)
					{
						// The return type must match exactly unless the declared return type is a
						// generic parameter named T, as in GetInterface<T>.
						if (returnType != method.ReturnType && method.ReturnType.Name != "T")
						{
							throw new ArgumentException("Types do not match.");
						}
						// Variable-length results cannot fit into Parameters, so they need an
						// output stream.
						if (GetTypeSize(returnType) == VariableDataLength)
						{
							if (outputStream == null)
							{
								throw new NotSupportedException();
							}
						}
					}
					// For small calls, the arguments follow the header inside Parameters.
					if (inputStream == null)
					{
						inputStream = parameters.CreateReadStream();
					}
					var objectParameters = ReadInputValues(inputStream, methodId);

					// The method is resolved again by name and parameter types on obj's own type
					// or its interfaces. If no match is found, the null result fails at
					// IsGenericMethod and is reported through the general catch.
					var m = FindMethod(obj, method.Name, GetParameterTypes(method));
					if (m.IsGenericMethod)
					{
						// A generic method is closed over the requested return type, for example
						// GetInterface<T> with the type named by returnId.
						m = m.MakeGenericMethod(returnType);
					}
					var returnObject = m.Invoke(obj, objectParameters);

					if ((methodId & DelgateAddMask) == DelgateAddMask)
					{
						// The add bits are swapped for the remove bits, and the add call's
						// arguments are kept, so CleanUp can unsubscribe later with the same
						// delegate.
						var removeInfo = new RemoveDelegateInfo(objectId, (methodId & ~DelgateAddMask) | DelgateRemoveMask, objectParameters);
						this.removeDelegateInfos.Add(removeInfo);
					}
					if ((methodId & DelgateRemoveMask) == DelgateRemoveMask)
					{
						// Only the first record with the same object and method id is dropped; the
						// arguments are not compared. Breaking out right after Remove stops the
						// enumeration of the changed list.
						foreach (var removeInfo in this.removeDelegateInfos)
						{
							if (removeInfo.objectId == objectId && removeInfo.medthodId == methodId)
							{
								this.removeDelegateInfos.Remove(removeInfo);
								break;
							}
						}
					}

					// The reply overwrites the request data in Parameters.
					parameters.Clear();
					if (outputStream == null)
					{
						WriteReturnValues(methodId, objectParameters, returnObject, ref parameters);
					}
					else
					{
						WriteReturnValues(methodId, objectParameters, returnObject, outputStream);
					}
				}
				else
				{
					// The method name is recovered from knownMethodIds (name to id), and the first
					// handler that accepts that name is used.
					var methodName = (from methodPair in knownMethodIds where methodPair.Value == methodId select methodPair.Key).FirstOrDefault();
					var method = (from backwardsCompatibleMethods in this.backwardsCompatibleHandlers where backwardsCompatibleMethods.HasHandler(methodName) select backwardsCompatibleMethods).FirstOrDefault();
					if (method == null)
					{
						throw new NotSupportedException("MethodId unknown");
					}
					if (((methodId & DelgateAddMask) == DelgateAddMask) || ((methodId & DelgateRemoveMask) == DelgateRemoveMask))
					{
						throw new NotSupportedException("Delegates are not supported");
					}

					var methodInfo = method.GetMethodSignature(methodName);

					// Unlike the first path, this lookup does not ask handlers for renamed
					// classes, so an unknown id throws KeyNotFoundException.
					var returnType = usedTypes[returnId];
					var methodReturnType = GetReturnType(methodInfo);
					if (methodReturnType != null)
					{
						if (returnType != methodInfo.ReturnType && methodInfo.ReturnType.Name != "T")
						{
							throw new ArgumentException("Types do not match.");
						}
						if (GetTypeSize(returnType) == VariableDataLength && outputStream == null)
						{
							throw new NotSupportedException();
						}
					}
					if (inputStream == null)
					{
						inputStream = parameters.CreateReadStream();
					}

					var parameterTypes = GetParameterTypes(methodInfo);
					var objectParameters = ReadInputValues(inputStream, parameterTypes);

					var returnObject = method.CallMethod(methodName, obj, objectParameters);
					// Stream and by-ref parameters keep their type and all others become null;
					// this marks which argument values are written back.
					var outRefParameterTypes = from parameterType in parameterTypes
						select parameterType == typeof(Stream) || parameterType.IsByRef ? parameterType : null;

					var methodReturnType2 = GetReturnType(methodInfo);
					parameters.Clear();
					if (outputStream == null)
					{
						WriteReturnValues(objectParameters, outRefParameterTypes, returnObject, methodReturnType2, ref parameters);
					}
					else
					{
						WriteReturnValues(objectParameters, outRefParameterTypes, returnObject, methodReturnType2, outputStream);
					}
				}
			}
			catch (TargetInvocationException targetException)
			{
				WriteException(ref parameters, targetException.InnerException);
			}
			catch (KeyNotFoundException)
			{
				WriteException(ref parameters, new GeneralErrorException("Internal transmission error"));
			}
			catch (Exception exception)
			{
				WriteException(ref parameters, exception);
			}
		}

		/// <summary>
		/// Types from usedTypes are returned directly. Otherwise the type name is found in
		/// knownTypeIds, and the first handler that knows it supplies a replacement class. If
		/// neither works, it throws KeyNotFoundException.
		/// </summary>
		private Type GetRequestedReturnType(int typeId)
		{
			Type type;
			if (this.usedTypes.TryGetValue(typeId, out type))
			{
				return type;
			}

			var typeName = (from pair in knownTypeIds where pair.Value == typeId select pair.Key).FirstOrDefault();
			if (typeName == null)
			{
				throw new KeyNotFoundException();
			}

			type =
				(from handler in this.backwardsCompatibleHandlers where handler.HasHandler(typeName) select handler.GetNewClass(typeName)).
					FirstOrDefault();
			if (type == null)
			{
				throw new KeyNotFoundException();
			}
			return type;
		}

		/// <summary>
		/// The reply layout is an error-code byte (1), an int exception id, and a flag byte that is
		/// 0 when a message exists and 1 when it is empty. Exception types listed in exceptionIds
		/// keep their message as is. Other types use the generic id, with the message prefixed by
		/// the type's full name, for example "System.InvalidOperationException: text". The message
		/// is kept for GetExceptionParametersHandler.
		/// </summary>
		private void WriteException(ref Parameters parameters, Exception exception)
		{
			parameters.Clear();
			parameters.Write((byte)ErrorCodes.Exception);
			var exceptionType = exception.GetType();
			int exceptionId;
			if(this.exceptionIds.ContainsKey(exceptionType.FullName))
			{
				exceptionId = this.exceptionIds[exceptionType.FullName];
				this.exceptionMessage = exception.Message;
			}
			else
			{
				exceptionId = (int)RemoteControlExceptionTypes.Exception;
				exceptionMessage = exceptionType.FullName + ": " + exception.Message;
			}
			parameters.Write(exceptionId);
			parameters.Write((byte)((exception.Message != "") ? 0 : 1));
		}

		/// <summary>
		/// Public methods of the concrete type are searched first, then each interface. Searching
		/// the interfaces finds explicitly implemented members, because an interface MethodInfo can
		/// be invoked on the implementing object.
		/// </summary>
		private static MethodInfo FindMethod(object obj, string methodName, Type[] parameterTypes)
		{
			Type type = obj.GetType();
			var m = FindMethod(type, methodName, parameterTypes);
			if(m != null)
			{
				return m;
			}
			foreach (var i in type.GetInterfaces())
			{
				m = FindMethod(i, methodName, parameterTypes);
				if (m != null)
				{
					return m;
				}
			}
			return null;
		}

		/// <summary>
		/// A method matches only if it has the same number of parameters, with the same types in
		/// the same order; the first such overload wins. The counter reaches the array length only
		/// when the inner loop never breaks.
		/// </summary>
		private static MethodInfo FindMethod(Type type, string methodName, Type[] parameterTypes)
		{
			foreach (var methodInfo in type.GetMethods().Where(methodInfo => methodName == methodInfo.Name))
			{
				ParameterInfo[] paras;
				GetParameterTypes(methodInfo, out paras);
				if (parameterTypes.Length == paras.Length)
				{
					var i = 0;
					foreach (var p in paras)
					{
						if (p.ParameterType != parameterTypes[i])
						{
							break;
						}
						i++;
					}
					if(i == parameterTypes.Length)
					{
						return methodInfo;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Set the root object and add it under the next free object id.
		/// </summary>
		/// <param name="rootObj"> the object that will be the base for all calls</param>
		public void SetRootObject(IMasterInterface rootObj)
		{
			this.rootObject = rootObj;
			// The id here comes from currentObjectId, but CleanUp later re-registers the root
			// under the fixed RootObject id 2.
			var id = this.currentObjectId++;
			this.AddObjectIdToLookup(id, rootObj, typeof(IMasterInterface));
		}

		/// <summary>
		/// The delegate id and type id fill the first 8 bytes. The argument values are then written
		/// using the types in delegateParameterTypes, in order. When they fit into Parameters, they
		/// are packed in and sent as SmallDelegate; otherwise they go into a separate stream sent
		/// as LargeDelegate.
		/// </summary>
		public void HandleEvent(int delegateId, int delegateTypeId, params object[] para)
		{
			var outputParameters = new Parameters();
			outputParameters.Write(delegateId);
			outputParameters.Write(delegateTypeId);

			var delegateIdValueTypesAvailable = delegateIds[GetName(this.usedTypes[delegateTypeId])];

			if (this.delegateParameterSize[delegateIdValueTypesAvailable] < Parameters.ValuesTypeMaxSize)
			{
				var byteArray = outputParameters.Parameters8;
				// Position 8 skips the two ints already written.
				var memoryStream = new MemoryStream(byteArray) { Position = 8 };
				var writer = new BinaryWriter(memoryStream);
				var index = 0;
				foreach (var value in para)
				{
					WriteValue(usedTypes[this.delegateParameterTypes[delegateIdValueTypesAvailable][index++]], value, writer);
				}
				// The byte array, now holding the values written through the stream, is written
				// back into outputParameters.
				outputParameters.CopyFrom(byteArray, 0);
				this.comm.SendCommand((CommandNr)(int)Command.SmallDelegate, ref outputParameters);
			}
			else
			{
				var memoryStream = new MemoryStream();
				// The writer is disposed together with its memory stream only after SendCommand
				// has returned.
				using (var writer = new BinaryWriter(memoryStream))
				{
					var index = 0;
					foreach (var value in para)
					{
						WriteValue(usedTypes[this.delegateParameterTypes[delegateIdValueTypesAvailable][index++]], value, writer);
					}
					memoryStream.Position = 0;
					this.comm.SendCommand((int) Command.LargeDelegate, ref outputParameters, memoryStream,
						(int) memoryStream.Length);
				}
			}
		}

		protected override void AddObjectIdToLookup(int id, object obj, Type type)
		{
			base.AddObjectIdToLookup(id, obj, type);
			// Dictionary.Add throws on a duplicate id, which is why CleanUp clears this dictionary
			// before re-adding ids 1 and 2.
			this.objectDictionary.Add(id, obj);
			var handler = obj as IBackwardsCompatibleHandler;
			if(handler != null)
			{
				// Handlers collected here serve the name-based fallback for method and type ids.
				this.backwardsCompatibleHandlers.Add(handler);
			}
		}

		protected override object LookupObject(int id, Type type)
		{
			// An unknown id returns null instead of throwing; the type argument is ignored.
			if(!this.objectDictionary.ContainsKey(id))
			{
				return null;
			}
			return this.objectDictionary[id];
		}

		public void SetStructure(byte[] structure)
		{
			// CleanUp runs first, while the current methodDictionary it uses to find remove
			// methods is still in place. Only then are the id tables reloaded.
			this.CleanUp();

			//re-initialize
			this.Initialize();

			//load known ids
			this.LoadKnownIds(new MemoryStream(structure));

			//load interface definition into System.Type
			this.ReadDefinitions();
		}

		public IMasterInterface GetRootObject()
		{
			return this.rootObject;
		}

		/// <summary>
		/// Every recorded delegate subscription is first undone by invoking its remove method with
		/// the saved arguments. Disposable registered objects other than the control object and the
		/// root object are then disposed, and all tables are emptied. Finally, ids 1 and 2 are
		/// registered again.
		/// </summary>
		public void CleanUp()
		{
			//Call remove delegates for all delegates that have not been removed.
			foreach (var delegateInfo in this.removeDelegateInfos)
			{
				var obj = this.objectDictionary[delegateInfo.objectId];
				var method = this.methodDictionary[delegateInfo.medthodId];
				IList<Type> parameterTypes = GetParameterTypes(method);
				var paraObjectArray = delegateInfo.delegateObject;
				var types = new Type[parameterTypes.Count];
				parameterTypes.CopyTo(types, 0);
				var m = FindMethod(obj, method.Name, types);
				m.Invoke(obj, paraObjectArray);
			}
			this.removeDelegateInfos.Clear();

			//Call dispose for all IDisposable objectIds that are not control or root 
			foreach (var disposable in this.objectIds.Keys.OfType<IDisposable>().Where(obj => !(obj is IInternalControl) && !(obj is IMasterInterface)))
			{
				disposable.Dispose();
			}
			this.objectIds.Clear();
			this.objectDictionary.Clear();
			this.backwardsCompatibleHandlers.Clear();
			this.AddObjectIdToLookup((int)ReservedObjectIds.ClientInterface, this, typeof(IInternalControl));
			this.AddObjectIdToLookup((int)ReservedObjectIds.RootObject, this.rootObject, typeof(IMasterInterface));
			// Ids 1 and 2 are reserved, so newly added objects start at 3.
			this.currentObjectId = 3;
			this.delegateLookup.Clear();
			this.delegateIds.Clear();
		}

		#region privates

		private readonly IStandardCommunication comm;
		private readonly Dictionary<int, object> objectDictionary = new Dictionary<int, object>();
		private readonly List<RemoveDelegateInfo> removeDelegateInfos = new List<RemoveDelegateInfo>();
		/// <summary>
		/// This buffer gathers input chunks across SetData requests until the call runs.
		/// </summary>
		private MemoryStream tmpInputStream = new MemoryStream();
		/// <summary>
		/// This buffer holds reply bytes not yet sent; its unread length decides whether the next
		/// request is a continuation.
		/// </summary>
		private MemoryStream tmpOutputStream = new MemoryStream();

		private readonly List<IBackwardsCompatibleHandler> backwardsCompatibleHandlers = new List<IBackwardsCompatibleHandler>();

		private string exceptionMessage;

		/// <summary>
		/// This is the reply header of the last multipart call, reused for its continuation chunks.
		/// </summary>
		private Parameters lastParameters;

		private IMasterInterface rootObject;

		/// <summary>
		/// This record stores the object id, the remove method id and the arguments of an add call,
		/// so CleanUp can undo it.
		/// </summary>
		private struct RemoveDelegateInfo
		{
			public readonly int objectId;
			public readonly int medthodId;
			public readonly object[] delegateObject;

			public RemoveDelegateInfo(int objId, int i, object[] o)
			{
				this.objectId = objId;
				this.medthodId = i;
				this.delegateObject = o;
			}
		}
		#endregion
	}
}
