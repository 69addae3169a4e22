/*
 * Builds a shared numbering of types, interface methods, delegates and exception types, and uses
 * it to turn call arguments and results into compact binary for a remote-control link. Initialize
 * registers the primitive and internal types, ReadDefinitions walks the types the remote control
 * offers, and AddMethod gives each interface method a parameter-type list, a return type and a
 * command picked by its encoded size. ReadValue and WriteValue, with their object, array and
 * struct helpers, encode values using the sizes and ids in these tables; reference objects and
 * delegates travel as integer ids. Ids can be loaded from and saved to an XML document so both
 * ends use the same numbers, but known ids only affect registrations made after they are set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;

using ZenveNo.StandardCommunication;
using ZenveNo.XmlTools;
using InterfaceRemoteControlClient.Serialization;

namespace ZenveNo.InterfaceRemoteControl
{
	public abstract partial class DynamicCommDefinition
	{
		/// <summary>
		/// Size counted for strings, streams, arrays and other variable-length values when a call's
		/// size is estimated.
		/// </summary>
		internal const int VariableDataLength = 64;
		/// <summary>
		/// ORed into a method id to key the separate methodTypes list of types written back after
		/// the call, which are the Stream and by-ref parameters.
		/// </summary>
		private const int ReturnParametersMask = 0x10000;
		/// <summary>
		/// Flag bit set on the ids of event add_ accessors. The remove mask below marks remove_
		/// accessors, so both accessors of one event share the lower bits.
		/// </summary>
		protected const int DelgateAddMask = 0x40000000;
		protected const int DelgateRemoveMask = 0x20000000;

		/// <summary>
		/// Static cache of generic type names built by GetName, shared by all instances.
		/// </summary>
		private static readonly Dictionary<Type, string> TypeNameCache = new Dictionary<Type, string>();

		/// <summary>
		/// Name and id pair read from, or used to seed, the known-id tables. ToString gives, for
		/// example, "105: Foo".
		/// </summary>
		protected struct Key
		{
			public Key(string name, int id) : this()
			{
				Name = name;
				Id = id;
			}

			public string Name { get; private set; }
			public int Id { get; private set; }

			public override string ToString()
			{
				return $"{Id}: {Name}";
			}
		}

		/// <summary>
		/// Smaller of the link's inbound and outbound data sizes, set by Connected.
		/// </summary>
		protected int valueMaxSize;
		/// <summary>
		/// Chooses how Stream values are handled. The server creates or writes a RemoteStream, and
		/// the client passes its own stream to RemoteStream's static helpers.
		/// </summary>
		private readonly bool isServer;
		/// <summary>
		/// True on Windows CE, where GetReturnType and GetParameterTypes treat generic method
		/// definitions through a placeholder.
		/// </summary>
		private static readonly bool IsWindowsCe;
		protected IRemoteControl remoteControl;

		static DynamicCommDefinition()
		{
			SerializationFactory = new SerializationFactory();
			IsWindowsCe = Environment.OSVersion.Platform == PlatformID.WinCE;
		}

		/// <summary>
		/// Next id given to an object sent by reference. Null is written as 0, and counting starts
		/// at 2.
		/// </summary>
		protected int currentObjectId = 2;

		/// <summary>
		/// Name-to-id maps for everything registered in this session. typeIds is keyed by GetName
		/// and may carry an element type id in its upper 16 bits.
		/// </summary>
		protected readonly Dictionary<string, int> typeIds = new Dictionary<string, int>();
		protected readonly Dictionary<object, int> objectIds = new Dictionary<object, int>();
		protected readonly Dictionary<string, int> methodIds = new Dictionary<string, int>();
		protected readonly Dictionary<string, int> delegateIds = new Dictionary<string, int>();
		protected readonly Dictionary<string, int> exceptionIds = new Dictionary<string, int>();

		/// <summary>
		/// Ids loaded from a saved document. When a name is found here, its id is reused instead of
		/// the next counter value, so both ends keep the same numbering.
		/// </summary>
		protected Dictionary<string, int> knownTypeIds = new Dictionary<string, int>();
		protected Dictionary<string, int> knownMethodIds = new Dictionary<string, int>();
		protected Dictionary<string, int> knownDelegateIds = new Dictionary<string, int>();
		protected Dictionary<string, int> knownExceptionIds = new Dictionary<string, int>();

		/// <summary>
		/// Encoded size per type name, used to size method calls and to read and write structs.
		/// </summary>
		private readonly Dictionary<string, int> typeSizes = new Dictionary<string, int>();
		protected readonly Dictionary<int, Type> usedTypes = new Dictionary<int, Type>();
		/// <summary>
		/// Parameter type ids per method id. Under methodId | ReturnParametersMask, the list holds
		/// the id of each Stream or by-ref parameter and 0 for every other parameter.
		/// </summary>
		protected readonly Dictionary<int, IList<int>> methodTypes = new Dictionary<int, IList<int>>();
		private readonly Dictionary<int, int> methodReturnType = new Dictionary<int, int>();
		protected readonly Dictionary<int, MethodInfo> methodDictionary = new Dictionary<int, MethodInfo>();
		private readonly Dictionary<int, EventInfo> eventDictionary = new Dictionary<int, EventInfo>();
		/// <summary>
		/// Command used to send each method, chosen in AddMethod from its argument and result
		/// sizes.
		/// </summary>
		protected readonly Dictionary<int, Command> methodCommand = new Dictionary<int, Command>();
		
		/// <summary>
		/// Summed parameter sizes and parameter type ids of each delegate's Invoke method, keyed by
		/// delegate id.
		/// </summary>
		protected readonly Dictionary<int, int> delegateParameterSize = new Dictionary<int, int>();
		protected readonly Dictionary<int, IList<int>> delegateParameterTypes = new Dictionary<int, IList<int>>();

		private readonly Dictionary<int, Type> exceptionTypes = new Dictionary<int, Type>();

		/// <summary>
		/// Two-way map between delegate ids and the handlers created for them in ReadObject, so one
		/// id always resolves to the same delegate.
		/// </summary>
		protected readonly Dictionary<int, Delegate> delegateLookup = new Dictionary<int, Delegate>();
		protected readonly Dictionary<Delegate, int> delegateCheck = new Dictionary<Delegate, int>();

		/// <summary>
		/// Type ids start at 100, which keeps them above the TypeCode values used as ids for
		/// primitive types.
		/// </summary>
		protected int nextTypeId = 100;
		protected int nextMethodId = 1;
		protected int nextDelegateId = 1;
		protected int nextExceptionId = 1;

		private static readonly SerializationFactory SerializationFactory;

		/// <summary>
		/// Leaves isServer false and remoteControl unset, and does not call Initialize.
		/// </summary>
		protected DynamicCommDefinition()
		{
		}

		/// <summary>
		/// Stores the side and the link, then registers the built-in types through Initialize.
		/// </summary>
		protected DynamicCommDefinition(bool isServer, IRemoteControl remoteControl) : this()
		{
			this.isServer = isServer;
			this.remoteControl = remoteControl;
			Initialize();
		}

		/// <summary>
		/// Names from the loaded known-id table, not the names registered so far.
		/// </summary>
		public IEnumerable<string> KnownTypes => knownTypeIds.Keys;

		/// <summary>
		/// Resets the registration tables and rebuilds the built-in entries. Order matters, because
		/// each registration takes the next counter value unless a known id exists.
		/// </summary>
		protected void Initialize()
		{
			typeIds.Clear();
			methodIds.Clear();
			typeSizes.Clear();
			usedTypes.Clear();
			methodTypes.Clear();
			methodReturnType.Clear();
			methodDictionary.Clear();
			eventDictionary.Clear();
			methodCommand.Clear();
			delegateIds.Clear();
			delegateParameterSize.Clear();
			exceptionIds.Clear();
			exceptionTypes.Clear();

			// Counters restart so that a fresh registration reproduces the same ids.
			nextTypeId = 100;
			nextMethodId = 1;
			nextExceptionId = 1;

			// Primitive types of C#
			AddStandardType(typeof(bool));
			// Primitive types use their TypeCode value as id, for example byte gets 6, int 9 and
			// decimal 15. Their sizes come from GetTypeSize.
			AddStandardType(typeof(byte));
			AddStandardType(typeof(sbyte));
			AddStandardType(typeof(char));
			AddStandardType(typeof(short));
			AddStandardType(typeof(ushort));
			AddStandardType(typeof(int));
			AddStandardType(typeof(uint));
			AddStandardType(typeof(float));
			AddStandardType(typeof(long));
			AddStandardType(typeof(ulong));
			AddStandardType(typeof(double));
			AddStandardType(typeof(decimal));
			// void gets a normal type id and size 0, so methods with no result can be sized and
			// looked up.
			AddType(typeof(void), typeof(void).FullName, 0);
			// Methods registered by these calls take ids counting up from 1, before the counter
			// moves to 100.
			ReadTypeDefinition(typeof(object));
			ReadTypeDefinition(typeof(IInternalControl));
			ReadTypeDefinition(typeof(IMasterInterface));

			// Later methods get ids from 100 upward unless the known-id table names them.
			nextMethodId = 100;

			// Exception and NotSupportedException take the first two exception ids, normally 1 and
			// 2. CreateException treats id 1 as the generic case whose message may name the real
			// type.
			int exceptionId = GetExceptionId(typeof(Exception).FullName);
			exceptionIds.Add(typeof(Exception).FullName, exceptionId);
			exceptionTypes.Add(exceptionId, typeof(Exception));

			exceptionId = GetExceptionId(typeof(NotSupportedException).FullName);
			exceptionIds.Add(typeof(NotSupportedException).FullName, exceptionId);
			exceptionTypes.Add(exceptionId, typeof(NotSupportedException));
		}
		
		/// <summary>
		/// Reads a document written by SaveKnownIds and installs its four id tables and next-id
		/// counters. An XmlException stops the load and keeps whatever tables were already set.
		/// </summary>
		protected void LoadKnownIds(Stream data)
		{
			try
			{
				var root = XmlHelper.Load(data);

				var typeList = XmlHelper.SelectSingleNode(root.DocumentElement, "Types");
				SetKnownTypes(ReadXmlEntries(typeList), XmlConvert.ToInt32(typeList.GetAttribute("nextTypeId")));

				var methodList = XmlHelper.SelectSingleNode(root.DocumentElement, "Methods");
				SetKnownMethods(ReadXmlEntries(methodList), XmlConvert.ToInt32(methodList.GetAttribute("nextMethodId")));

				var delegateList = XmlHelper.SelectSingleNode(root.DocumentElement, "Delegates");
				SetKnownDelegates(ReadXmlEntries(delegateList), XmlConvert.ToInt32(delegateList.GetAttribute("nextDelegateId")));

				var exceptionList = XmlHelper.SelectSingleNode(root.DocumentElement, "Exceptions");
				SetKnownExceptions(ReadXmlEntries(exceptionList), XmlConvert.ToInt32(exceptionList.GetAttribute("nextExceptionId")));
			}
			catch (XmlException)
			{
			}
		}
		
		/// <summary>
		/// Replaces the known ids and the counter used by later GetTypeId calls. The sibling
		/// setters do the same for methods, delegates and exceptions. Duplicate names make
		/// Enumerable.ToDictionary throw.
		/// </summary>
		protected void SetKnownTypes(IEnumerable<Key> knownIds, int nextId)
		{
			nextTypeId = nextId;
			knownTypeIds = ToDictionary(knownIds);
		}

		protected void SetKnownMethods(IEnumerable<Key> knownIds, int nextId)
		{
			nextMethodId = nextId;
			knownMethodIds = ToDictionary(knownIds);
		}

		protected void SetKnownDelegates(IEnumerable<Key> knownIds, int nextId)
		{
			nextDelegateId = nextId;
			knownDelegateIds = ToDictionary(knownIds);
		}

		protected void SetKnownExceptions(IEnumerable<Key> knownIds, int nextId)
		{
			nextExceptionId = nextId;
			knownExceptionIds = ToDictionary(knownIds);
		}

		private static Dictionary<string, int> ToDictionary(IEnumerable<Key> keys)
		{
			return keys.ToDictionary(key => key.Name, key => key.Id);
		}

		/// <summary>
		/// Each child element becomes a Key from its name and id attributes. The sequence is lazy
		/// and is consumed by ToDictionary.
		/// </summary>
		private static IEnumerable<Key> ReadXmlEntries(XmlElement root)
		{
			return root.Cast<XmlElement>().Select(element =>
				new Key(element.GetAttribute("name"), XmlConvert.ToInt32(element.GetAttribute("id"))));
		}
				
		/// <summary>
		/// Writes the current ids as a KnownIds document with Types, Methods, Delegates and
		/// Exceptions lists. Each list has its next-id attribute, in the shape LoadKnownIds reads
		/// back.
		/// </summary>
		protected void SaveKnownIds(Stream data)
		{
			var doc = XmlHelper.CreateDocument("KnownIds");
			
			AddDictionary(doc.DocumentElement, typeIds, "Type", nextTypeId);
			AddDictionary(doc.DocumentElement, methodIds, "Method", nextMethodId);
			AddDictionary(doc.DocumentElement, delegateIds, "Delegate", nextDelegateId);
			AddDictionary(doc.DocumentElement, exceptionIds, "Exception", nextExceptionId);
			doc.Save(data);
		}

		/// <summary>
		/// Registers every type the remote control offers. Types whose root base is Exception only
		/// get an exception id; all other types go through ReadTypeDefinition.
		/// </summary>
		protected void ReadDefinitions()
		{
			foreach (var type in remoteControl.AvailableTypes)
			{
				var rootType = GetRootType(type);
				// GetRootType stops at the class just below object, so any exception class
				// resolves to Exception.
				if (GetRootType(rootType) == typeof(Exception))
				{
					int exceptionId = GetExceptionId(type.FullName);
					exceptionIds.Add(type.FullName, exceptionId);
					exceptionTypes.Add(exceptionId, type);
				}
				else
				{
					ReadTypeDefinition(type);
				}
			}
		}

		/// <summary>
		/// Records the id under which an object was sent or received, so that WriteObject reuses it
		/// for the same object. It is virtual so subclasses can extend it.
		/// </summary>
		protected virtual void AddObjectIdToLookup(int id, object obj, Type type)
		{
			objectIds[obj] = id;
		}

		/// <summary>
		/// The base version never finds an object, so ReadObject falls back to CreateObject.
		/// </summary>
		protected virtual object LookupObject(int id, Type type)
		{
			return null;
		}

		/// <summary>
		/// Returns the bytes a value takes in a call. Primitives and DateTime have fixed widths, a
		/// type with a serializer uses the serializer's size, and strings and other objects count
		/// as VariableDataLength.
		/// </summary>
		protected int GetTypeSize(Type type)
		{
			if (type == typeof(void))
				return 0;
			// A by-ref parameter costs as much as its element type.
			if (type.IsByRef)
				return GetTypeSize(type.GetElementType());

			switch (Type.GetTypeCode(type))
			{
				case TypeCode.Boolean:
				case TypeCode.SByte:
				case TypeCode.Byte:
					return 1;
				case TypeCode.Char:
				case TypeCode.Int16:
				case TypeCode.UInt16:
					return 2;
				case TypeCode.Int32:
				case TypeCode.UInt32:
				case TypeCode.Single:
					return 4;
				case TypeCode.Int64:
				case TypeCode.UInt64:
				case TypeCode.Double:
					return 8;
				case TypeCode.Decimal:
					return 16;
				case TypeCode.Object:
					// Types whose namespace starts with this prefix are counted as 4-byte ids.
					if (type.Namespace.StartsWith("ZALNERO."))
						return 4;
					
					if (SerializationFactory.HasSerializer(type))
						return SerializationFactory.GetSerializer(type).Size;
					
					return VariableDataLength;
				case TypeCode.String:
					return VariableDataLength;
				case TypeCode.DateTime:
					return 8;
				default:
					throw new NotSupportedException();
			}
		}

		/// <summary>
		/// Reads one value in the layout WriteValue produces. void and object read nothing and
		/// yield null.
		/// </summary>
		protected void ReadValue(ref object obj, Type type, BinaryReader reader)
		{
			if (type == typeof(void) || type == typeof(object))
			{
				obj = null;
				return;
			}
			
			if (type.IsEnum)
			{
				// An enum is read as its underlying integer and converted through its string form.
				// For example, a byte 2 becomes the member whose value is 2.
				var underlyingType = Enum.GetUnderlyingType(type);
				ReadValue(ref obj, underlyingType, reader);
				obj = Enum.Parse(type, obj.ToString(), false);
				return;
			}
			
			switch (Type.GetTypeCode(type))
			{
				case TypeCode.Boolean:
					obj = reader.ReadBoolean();
					return;
				case TypeCode.Byte:
					obj = reader.ReadByte();
					return;
				case TypeCode.SByte:
					obj = reader.ReadSByte();
					return;
				case TypeCode.Char:
					obj = reader.ReadChar();
					return;
				case TypeCode.Int16:
					obj = reader.ReadInt16();
					return;
				case TypeCode.UInt16:
					obj = reader.ReadUInt16();
					return;
				case TypeCode.Int32:
					obj = reader.ReadInt32();
					return;
				case TypeCode.UInt32:
					obj = reader.ReadUInt32();
					return;
				case TypeCode.Single:
					obj = reader.ReadSingle();
					return;
				case TypeCode.Int64:
					obj = reader.ReadInt64();
					return;
				case TypeCode.UInt64:
					obj = reader.ReadUInt64();
					return;
				case TypeCode.Double:
					obj = reader.ReadDouble();
					return;
				case TypeCode.Decimal:
					obj = reader.ReadDecimal();
					return;
				case TypeCode.String:
					obj = reader.ReadString();
					return;
				case TypeCode.Object:
					// Classes, structs, arrays, collections, streams and delegates are handled by
					// ReadObject.
					ReadObject(ref obj, type, reader);
					return;
				case TypeCode.DateTime:
					// DateTime travels as its tick count.
					obj = new DateTime(reader.ReadInt64());
					return;
				default:
					throw new NotSupportedException();
			}
		}

		/// <summary>
		/// Writes a value in the layout ReadValue expects for the same type.
		/// </summary>
		protected void WriteValue(Type type, object value, BinaryWriter writer)
		{
			if (type == typeof(void))
				return;
			
			// With no declared type, an enum value is written by its own type. Anything else is
			// written as an object reference id.
			if (type == null)
			{
				if (value != null && value.GetType().IsEnum)
					type = value.GetType();
				else
				{
					WriteObject(null, value, writer);
					return;
				}
			}
			
			// Null of any declared type goes through WriteObject with no type, which writes id 0.
			if (value == null)
			{
				WriteObject(null, null, writer);
				return;
			}

			switch (Type.GetTypeCode(type))
			{
				case TypeCode.Boolean:
					writer.Write((bool)value);
					return;
				case TypeCode.Byte:
					writer.Write((byte)value);
					return;
				case TypeCode.SByte:
					writer.Write((sbyte)value);
					return;
				case TypeCode.Char:
					writer.Write((char)value);
					return;
				case TypeCode.Int16:
					writer.Write((short)value);
					return;
				case TypeCode.UInt16:
					writer.Write((ushort)value);
					return;
				case TypeCode.Int32:
					writer.Write((int)value);
					return;
				case TypeCode.UInt32:
					writer.Write((uint)value);
					return;
				case TypeCode.Single:
					writer.Write((float)value);
					return;
				case TypeCode.Int64:
					writer.Write((long)value);
					return;
				case TypeCode.UInt64:
					writer.Write((ulong)value);
					return;
				case TypeCode.Double:
					writer.Write((double)value);
					return;
				case TypeCode.Decimal:
					writer.Write((decimal)value);
					return;
				case TypeCode.String:
					writer.Write((string)value);
					return;
				case TypeCode.Object:
					WriteObject(type, value, writer);
					return;
				case TypeCode.DateTime:
					// Sends the tick count through the object path. ReadValue rebuilds the
					// DateTime from an Int64.
					WriteObject(type, ((DateTime)value).Ticks, writer);
					return;
				default:
					throw new NotSupportedException();
			}
		}

		/// <summary>
		/// Builds the key used in typeIds and typeSizes. Null stands for an open generic parameter
		/// and maps to "T". A generic type becomes its namespace, name and space-separated
		/// arguments in angle brackets: List&lt;int&gt; gives
		/// "System.Collections.Generic.List&lt;System.Int32&gt;". Only a `1 suffix is stripped, so
		/// Dictionary&lt;string,int&gt; keeps `2.
		/// </summary>
		protected static string GetName(Type type)
		{
			if (type == null)
				return "T";
			
			if (type.IsGenericType)
			{
				string result;
				if (TypeNameCache.TryGetValue(type, out result))
					return result;

				var sb = new StringBuilder();
				sb.Append(type.Namespace);
				sb.Append(".");
				sb.Append(type.Name.Replace("`1", ""));
				sb.Append("<");
				foreach (var t in type.GetGenericArguments())
				{
					sb.Append(GetName(t));
					sb.Append(" ");
				}
				// Drops the space left after the last argument.
				sb.Remove(sb.Length - 1, 1);
				sb.Append(">");

				result = sb.ToString();
				TypeNameCache.Add(type, result);
				return result;
			}
			
			// FullName is null for generic parameters and some constructed types, so the short
			// name is used in those cases.
			return type.FullName ?? type.Name;
		}

		/// <summary>
		/// Writes results into a 30-byte buffer starting at the parameters' position, then copies
		/// the buffer into parameters. A MemoryStream over a fixed array cannot grow, so larger
		/// results throw.
		/// </summary>
		protected void WriteReturnValues(int methodId, object[] values, object returnValue, ref Parameters parameters)
		{
			var data = new byte[30];
			var outputStream = new MemoryStream(data) { Position = parameters.Position };
			WriteReturnValues(methodId, values, returnValue, outputStream);
			parameters.CopyFrom(data, 0);
			outputStream.Close();
		}

		protected void WriteReturnValues(int methodId, object[] values, object returnValue, Stream outputStream)
		{
			// Type id 0 marks a parameter that is not sent back. It becomes null, and
			// WriteReturnValues skips it.
			var types = methodTypes[methodId | ReturnParametersMask].Select(typeId => typeId == 0 ? null : usedTypes[typeId]);
			WriteReturnValues(values, types, returnValue, usedTypes[methodReturnType[methodId]], outputStream);
		}

		protected void WriteReturnValues(object[] values, IEnumerable<Type> types, object returnValue, Type returnType, ref Parameters parameters)
		{
			var data = new byte[30];
			var outputStream = new MemoryStream(data) { Position = parameters.Position };
			WriteReturnValues(values, types, returnValue, returnType, outputStream);
			parameters.CopyFrom(data, 0);
			outputStream.Close();
		}

		/// <summary>
		/// Layout is a 0 status byte, then each Stream or by-ref parameter in order, then the
		/// return value. ReadReturnValues reads a nonzero status as an exception.
		/// </summary>
		protected void WriteReturnValues(object[] values, IEnumerable<Type> types, object returnValue, Type returnType, Stream outputStream)
		{
			var writer = new BinaryWriter(outputStream);
			writer.Write((byte)0);
			int i = 0;
			// i counts every parameter, including skipped ones, so values[i] stays aligned with
			// the parameter list.
			foreach (var type in types)
			{
				if (type != null)
					WriteValue(type, values[i], writer);
				i++;
			}
			WriteValue(returnType, returnValue, writer);
		}

		/// <summary>
		/// Reads the results from parameters.Parameters8, starting at its first byte.
		/// </summary>
		protected T ReadReturnValues<T>(int methodId, object[] objects, ref Parameters parameters)
		{
			var inputStream = new MemoryStream(parameters.Parameters8);
			var reader = new BinaryReader(inputStream);
			return ReadReturnValues<T>(methodId, objects, reader);
		}

		/// <summary>
		/// Reverses WriteReturnValues. On status 0 it fills objects at the positions of Stream and
		/// by-ref parameters and returns the result as T. Any other status throws a rebuilt
		/// exception.
		/// </summary>
		protected T ReadReturnValues<T>(int methodId, object[] objects, BinaryReader reader)
		{
			var byte1 = reader.ReadByte(); 
			if (byte1 == 0)
			{
				var types = methodTypes[methodId | ReturnParametersMask];
				for (int i = 0; i < types.Count; i++)
				{
					var typeId = types[i];
					if (typeId != 0)
					{
						var paraType = usedTypes[typeId];
						ReadValue(ref objects[i], paraType, reader);
					}
				}

				// ReadValue fills obj for typeof(T). When T is object it stays null.
				object obj = default(T);
				ReadValue(ref obj, typeof(T), reader);
				return (T)obj;
			}

			// The error layout is an Int32 exception id, then a byte that decides whether the
			// message is fetched.
			var exceptionId = reader.ReadInt32();
			var hasMessage = reader.ReadByte(); 
			string message = "";
			if (hasMessage == 0)
			{
				// When that byte is 0, the message text is fetched with a separate
				// GetExceptionParameters command and read to the end of the stream.
				var inputPara = new Parameters();
				var inputStream = new MemoryStream();
				remoteControl.Communication.SendCommand((UInt16)Command.GetExceptionParameters, ref inputPara, inputStream);
				inputStream.Position = 0;
				var messageReader = new StreamReader(inputStream);
				message = messageReader.ReadToEnd();
			}

			var exception = CreateException(message, exceptionId);
			throw exception;
		}

		/// <summary>
		/// Builds the exception to throw locally. For id 1 it first looks for a type named before
		/// the first ':' in the message: "System.TimeoutException: late" gives
		/// System.TimeoutException, created with the full message. Otherwise it creates the
		/// registered type with the message, then without arguments, and finally falls back to a
		/// plain Exception carrying the type name and message.
		/// </summary>
		private Exception CreateException(string message, int exceptionId)
		{
			try
			{
				var args = new object[] { message };
				if (exceptionId == 1)
				{
					// Check if there is a type embedded in the message
					var exceptionName = message.Split(':').FirstOrDefault();
					var exceptionType = AppDomain.CurrentDomain.GetAssemblies()
						.Select(assembly => assembly.GetType(exceptionName, false)).FirstOrDefault(foundType => foundType != null && typeof(Exception).IsAssignableFrom(foundType));
					if (exceptionType != null)
						return (Exception)exceptionType.GetConstructor(new[] { typeof(string) }).Invoke(args);
				}

				// A missing string constructor makes GetConstructor return null, and the exception
				// from invoking it lands in the fallback below.
				var constructor = exceptionTypes[exceptionId].GetConstructor(new[] { typeof(string) });
				return (Exception)constructor.Invoke(args);
			}
			catch (Exception)
			{
				try
				{
					return (Exception)Activator.CreateInstance(exceptionTypes[exceptionId]);
				}
				catch (Exception)
				{
					return new Exception("Exception: " + exceptionTypes[exceptionId].FullName + " does not have a constructor that with a string or no parameters: " + message);
				}
			}
		}

		/// <summary>
		/// Reads every parameter of the method in declaration order, using the full type list built
		/// by AddMethod.
		/// </summary>
		protected object[] ReadInputValues(Stream input, int methodId)
		{
			return ReadInputValues(input, methodTypes[methodId].Select(typeId => usedTypes[typeId]).ToArray());
		}

		/// <summary>
		/// The usedTypes parameter hides the field of the same name. One value is read per entry.
		/// </summary>
		protected object[] ReadInputValues(Stream input, Type[] usedTypes)
		{
			var inputValues = new object[usedTypes.Length];
			var reader = new BinaryReader(input);

			int i = 0;
			foreach (var t in usedTypes)
				ReadValue(ref inputValues[i++], t, reader);

			return inputValues;
		}

		protected virtual object CreateObject(int objId, Type type)
		{
			return null;
		}

		/// <summary>
		/// Returns the id written for a delegate argument. The base version writes -1.
		/// </summary>
		protected virtual int AddDelegate(Delegate delegatePar)
		{
			return -1;
		}

		/// <summary>
		/// Decodes non-primitive values, checking in a fixed order. Generic IEnumerable and IList
		/// names and arrays are read as length-prefixed arrays. Then come Stream, delegates,
		/// registered serializers, by-ref element types and structs, and anything else is read as
		/// an object id.
		/// </summary>
		private void ReadObject(ref object obj, Type type, BinaryReader reader)
		{
			var typeName = type.FullName;

			if (typeName.StartsWith("System.Collections.Generic.IEnumerable"))
			{
				ReadArray(ref obj, type.GetGenericArguments()[0], reader);
				return;
			}

			if (typeName.StartsWith("System.Collections.Generic.IList"))
			{
				ReadArray(ref obj, type.GetGenericArguments()[0], reader);
				return;
			}

			if (type.IsArray)
			{
				// The element type comes from the array's IList<T> interface.
				var elementType = type.GetInterfaces().Where(itype => itype.Name.StartsWith("IList`")).Select(itype => itype.GetGenericArguments()[0]).FirstOrDefault();
				ReadArray(ref obj, elementType, reader);
				return;
			}

			if (type == typeof(Stream))
			{
				// The server wraps the reader in a new RemoteStream. The client hands the stream
				// it already holds in obj to RemoteStream.ReadObject.
				if (isServer)
					obj = new RemoteStream(reader);
				else
					RemoteStream.ReadObject((Stream)obj, reader);
				return;
			}

			if (GetRootType(type) == typeof(Delegate))
			{
				// The first Int32 is the type id WriteObject wrote for the delegate type, which
				// selects the delegate Type. The second Int32 is the sender's delegate id.
				var methodId = reader.ReadInt32();
				var delegateId = reader.ReadInt32();
				// A known delegate id returns the same handler, so adding and removing an event
				// handler refer to one delegate.
				if (delegateLookup.ContainsKey(delegateId))
				{
					obj = delegateLookup[delegateId];
					return;
				}

				obj = remoteControl.CreateEventHandler(delegateId, methodId, usedTypes[methodId]);
				delegateLookup.Add(delegateId, (Delegate)obj);
				delegateCheck.Add((Delegate)obj, delegateId);
				return;
			}
			
			if (SerializationFactory.HasSerializer(type))
			{
				var serializer = SerializationFactory.GetSerializer(type);
				obj = serializer.ReadObject(reader);
				return;
			}

			if (type.IsByRef)
			{
				ReadValue(ref obj, type.GetElementType(), reader);
				return;
			}

			if (type.IsValueType)
			{
				ReadStruct(ref obj, type, reader);
				return;
			}

			// Reference objects travel as ids, and 0 means null.
			var objId = reader.ReadInt32();
			if (objId == 0)
			{
				obj = null;
				return;
			}
			
			// An id seen for the first time gets a new object from CreateObject. It is recorded
			// before returning so later reads reuse it.
			obj = LookupObject(objId, type);
			if (obj == null)
			{
				obj = CreateObject(objId, type);
				AddObjectIdToLookup(objId, obj, type);
			}
		}

		/// <summary>
		/// Reads exactly the registered size of the struct and marshals it through unmanaged
		/// memory, mirroring WriteStruct.
		/// </summary>
		private void ReadStruct(ref object obj, Type type, BinaryReader reader)
		{
			var size = typeSizes[GetName(type)];
			var data = reader.ReadBytes(size);
			var ptr = Marshal.AllocHGlobal(size);
			Marshal.Copy(data, 0, ptr, size);
			obj = Marshal.PtrToStructure(ptr, type);
			Marshal.FreeHGlobal(ptr);
		}

		/// <summary>
		/// Reads an Int32 length and then the elements. Primitive and enum elements are copied as
		/// one raw block; all other elements are read one by one through ReadValue.
		/// </summary>
		private void ReadArray(ref object obj, Type elementType, BinaryReader reader)
		{
			var size = reader.ReadInt32();
			if (size < 0)
				throw new InvalidDataException("Invalid array length: " + size);
			var itemType = elementType.IsEnum ? Enum.GetUnderlyingType(elementType) : elementType;
			if (IsAtomType(itemType))
			{
				var remaining = reader.BaseStream.Length - reader.BaseStream.Position;
				if ((long)size * Marshal.SizeOf(itemType) > remaining)
					throw new EndOfStreamException();
			}
			var array = Array.CreateInstance(elementType, size);
			obj = array;
			if (size == 0)
				return;
			if (elementType.IsEnum)
				elementType = Enum.GetUnderlyingType(elementType);
			if (IsAtomType(elementType))
			{
				// The block copy reads straight from the MemoryStream's buffer at its current
				// position and then advances it, so this path needs the reader to be over a
				// MemoryStream.
				var destPtr = GetPointer(array, elementType);
				var stream = reader.BaseStream as MemoryStream;
				var totalSize = size * Marshal.SizeOf(elementType);
				Marshal.Copy(stream.GetBuffer(), (int)stream.Position, destPtr, totalSize);
				stream.Position += totalSize;
			}
			else
			{
				var list = (IList)array;
				for (int i = 0; i < size; i++)
				{
					object value = null;
					ReadValue(ref value, elementType, reader);
					list[i] = value;
				}
			}
		}

		/// <summary>
		/// Mirrors ReadArray: the length, then either a raw block for primitive or enum elements or
		/// one WriteValue call per element.
		/// </summary>
		private void WriteArray(BinaryWriter writer, Type elementType, Array collection)
		{
			var size = collection.Length;
			writer.Write(size);
			if (size == 0)
				return;
			if (elementType.IsEnum)
				elementType = Enum.GetUnderlyingType(elementType);
			if (IsAtomType(elementType))
			{
				var ptr = GetPointer(collection, elementType);
				var totalSize = size * Marshal.SizeOf(elementType);
				var data = new byte[totalSize];
				Marshal.Copy(ptr, data, 0, totalSize);
				writer.Write(data);
			}
			else
			{
				foreach (var value in collection)
					WriteValue(elementType, value, writer);
			}
		}

		/// <summary>
		/// True for types that can be block-copied: numbers, bool, char, and enums through their
		/// underlying code. False for objects, strings, DateTime, DBNull and Empty.
		/// </summary>
		private static bool IsAtomType(Type type)
		{
			switch (Type.GetTypeCode(type))
			{
				case TypeCode.Empty:
				case TypeCode.Object:
				case TypeCode.DBNull:
				case TypeCode.DateTime:
				case TypeCode.String:
					return false;
				default:
					return true;
			}
		}

		/// <summary>
		/// Encodes non-primitive values, checking in the same order as ReadObject. With no type, or
		/// for a class not matched earlier, the value is sent as an object id. An object already in
		/// objectIds reuses its id, a new object gets currentObjectId, and null is 0.
		/// </summary>
		private void WriteObject(Type type, object value, BinaryWriter writer)
		{
			var typeName = GetName(type);

			if (type == null)
			{
				int objId = 0;
				if (value != null && !objectIds.TryGetValue(value, out objId))
				{
					objId = currentObjectId++;
					AddObjectIdToLookup(objId, value, null);
				}
				writer.Write(objId);
			}
			else if (typeName.StartsWith("System.Collections.Generic.IEnumerable"))
			{
				// The upper 16 bits of a collection's type id hold its element type id. For
				// example, 589929, that is (9 << 16) | 105, shifted right by 16 gives 9, which is
				// System.Int32.
				var typeId = typeIds[typeName] >> 16;
				var elementType = usedTypes[typeId];
				var list = (IEnumerable)value;
				// Counts by enumerating once, then enumerates again to write the items.
				var size = list.Cast<object>().Count();
				writer.Write(size);
				foreach (var v in list)
					WriteValue(elementType, v, writer);
			}
			else if (typeName.StartsWith("System.Collections.Generic.IList"))
			{
				var typeId = typeIds[typeName] >> 16;
				var elementType = usedTypes[typeId];
				var list = (IList)value;
				writer.Write(list.Count);
				foreach (var v in list)
					WriteValue(elementType, v, writer);
			}
			else if (type.IsArray)
			{
				var elementTypeId = typeIds[typeName] >> 16;
				var elementType = usedTypes[elementTypeId];
				var array = (Array)value;
				WriteArray(writer, elementType, array);
			}
			else if (type == typeof(Stream))
			{
				if (isServer)
					((RemoteStream)value).WriteObject(writer);
				else
					RemoteStream.WriteObject((Stream)value, writer);
			}
			else if (GetRootType(type) == typeof(Delegate))
			{
				// Writes the delegate type's id and the id from AddDelegate, matching the two
				// Int32 values ReadObject expects.
				var methodId = typeIds[typeName];
				writer.Write(methodId);
				writer.Write(AddDelegate((Delegate)value));
			}
			else if (SerializationFactory.HasSerializer(type))
			{
				var serializer = SerializationFactory.GetSerializer(type);
				serializer.WriteObject(writer, value);
			}
			else if (type.IsByRef)
			{
				WriteValue(type.GetElementType(), value, writer);
			}
			else if (type.IsValueType)
			{
				WriteStruct(type, value, writer);
			}
			else
			{
				int objId = 0;
				if (value != null && !objectIds.TryGetValue(value, out objId))
				{
					objId = currentObjectId++;
					AddObjectIdToLookup(objId, value, type);
				}
				writer.Write(objId);
			}
		}

		/// <summary>
		/// Copies the struct into unmanaged memory and writes exactly its registered size. The
		/// unmanaged buffer is freed before the bytes are written.
		/// </summary>
		private void WriteStruct(Type type, object value, BinaryWriter writer)
		{
			var typeName = GetName(type);
			var size = typeSizes[typeName];
			var data = new byte[size];
			var ptr = Marshal.AllocHGlobal(size);
			Marshal.StructureToPtr(value, ptr, false);
			Marshal.Copy(ptr, data, 0, size);
			Marshal.FreeHGlobal(ptr);
			writer.Write(data);
		}

		/// <summary>
		/// Adds a list element named name + "s" with a next&lt;name&gt;Id attribute, and one entry
		/// per id in ascending id order.
		/// </summary>
		private void AddDictionary(XmlElement parent, Dictionary<string, int> dictionary, string name, int nextId)
		{
			var list = XmlHelper.AddElement(parent, name + "s");
			XmlHelper.AddAttribute(list, "next" + name + "Id", XmlConvert.ToString(nextId));
			foreach (var entry in dictionary.OrderBy(pair => pair.Value))
			{
				var element = XmlHelper.AddElement(list, name);
				XmlHelper.AddAttribute(element, "name", entry.Key);
				XmlHelper.AddAttribute(element, "id", XmlConvert.ToString(entry.Value));
			}
		}

		/// <summary>
		/// Registers name, id and size together. Dictionary.Add throws if the name or id is already
		/// used.
		/// </summary>
		private void AddType(Type type, string name, int size, int id)
		{
			typeIds.Add(name, id);
			usedTypes.Add(id, type);
			typeSizes.Add(name, size);
		}

		private void AddType(Type type, string name, int size)
		{
			AddType(type, name, size, GetTypeId(name));
		}

		/// <summary>
		/// Primitive types use their TypeCode value as id instead of a counter value.
		/// </summary>
		private void AddStandardType(Type type)
		{
			AddType(type, type.FullName, GetTypeSize(type), (int)Type.GetTypeCode(type));
		}

		/// <summary>
		/// Registers a type and, recursively, every type it refers to. A type already in typeIds
		/// returns at once, which ends recursion on repeated or self-referencing types.
		/// </summary>
		private void ReadTypeDefinition(Type interfaceType)
		{
			var typeName = GetName(interfaceType);

			if (typeIds.ContainsKey(typeName))
				return;

			// Open generic parameters, which have no FullName, are registered once as "T" with 4
			// bytes.
			if (interfaceType == null || interfaceType.FullName == null)
			{
				AddType(interfaceType, "T", 4);
			}
			else if (typeName.StartsWith("System."))
			{
				ReadSystemTypeDefinition(interfaceType, typeName);
			}
			else if (interfaceType.IsValueType)
			{
				AddValueType(interfaceType, typeName);
			}
			else if (!interfaceType.IsInterface)
			{
				// Classes other than delegates, exceptions and arrays fall through without being
				// registered.
				var rootType = GetRootType(interfaceType);
				if (rootType == typeof(Delegate))
				{
					ReadDelegateType(interfaceType, typeName);
				}
				else if (rootType == typeof(Exception))
				{
					// Exceptions are numbered separately by ReadDefinitions.
					return;
				}
				else if (interfaceType.IsArray)
				{
					var elementType = interfaceType.GetInterfaces().Where(itype => itype.Name.StartsWith("IList`")).Select(itype => itype.GetGenericArguments()[0]).FirstOrDefault();
					ReadTypeDefinition(elementType);
					AddValueType(interfaceType, elementType, typeName);
				}
			}
			else
			{
				// The interface is registered before its members are read, so a method that names
				// the same interface finds it already known.
				AddRefType(interfaceType, typeName);
				ReadInterface(interfaceType, typeName);
			}
		}

		/// <summary>
		/// Registers the base interfaces, then each method's return, generic argument and parameter
		/// types, and finally the method itself under "Interface.Method".
		/// </summary>
		private void ReadInterface(Type interfaceType, string name)
		{
			foreach (var subInterfaceType in interfaceType.GetInterfaces())
				ReadTypeDefinition(subInterfaceType);
			
			foreach (var method in interfaceType.GetMethods())
			{
				ReadTypeDefinition(GetReturnType(method));

				foreach (var genericArgument in method.GetGenericArguments())
					ReadTypeDefinition(genericArgument);

				foreach (var paraType in GetParameterTypes(method))
					ReadTypeDefinition(paraType);

				ReadTypeDefinition(GetReturnType(method));

				AddMethod(name + "." + method.Name, method);
			}

			foreach (var subInterfaceType in interfaceType.GetInterfaces())
				ReadTypeDefinition(subInterfaceType);
		}

		/// <summary>
		/// Handles types whose name starts with "System.". Primitives were already registered by
		/// Initialize and are skipped.
		/// </summary>
		private void ReadSystemTypeDefinition(Type interfaceType, string name)
		{
			string typeName = interfaceType.FullName;
			
			switch (Type.GetTypeCode(interfaceType))
			{
				case TypeCode.Boolean:
				case TypeCode.Char:
				case TypeCode.SByte:
				case TypeCode.Byte:
				case TypeCode.Int16:
				case TypeCode.UInt16:
				case TypeCode.Int32:
				case TypeCode.UInt32:
				case TypeCode.Int64:
				case TypeCode.UInt64:
				case TypeCode.Single:
				case TypeCode.Double:
				case TypeCode.Decimal:
					break;
				case TypeCode.String:
					// Strings count as variable-length values with no element type.
					AddValueType(interfaceType, null, name);
					break;
				case TypeCode.DateTime:
					AddType(interfaceType, typeName, 8);
					break;
				case TypeCode.Object:
					if (interfaceType == typeof(void))
					{
						// void and the non-generic IEnumerable are not registered.
						return;
					}
					if (interfaceType == typeof(System.Collections.IEnumerable))
					{
						return;
					}
					if (interfaceType.IsByRef)
					{
						var elementType = interfaceType.GetElementType();
						ReadTypeDefinition(elementType);
						// A by-ref type uses its element's size and carries the element id in its
						// upper bits.
						AddReferenceParameterType(interfaceType, elementType, name);
					}
					else if (interfaceType.IsGenericType)
					{
						ReadGenericType(interfaceType, name);
					}
					else if (interfaceType == typeof(Type))
					{
						AddRefType(interfaceType, name);
					}
					else if (interfaceType == typeof(Stream))
					{
						AddValueType(interfaceType, null, name);
					}
					else if (interfaceType == typeof(Version))
					{
						AddType(interfaceType, typeName, 16);
					}
					else if (interfaceType == typeof(Guid))
					{
						AddType(interfaceType, typeName, 16);
					}
					else if (interfaceType == typeof(XmlDocument))
					{
						AddValueType(interfaceType, null, name);
					}
					else if (interfaceType == typeof(XmlElement))
					{
						AddValueType(interfaceType, null, name);
					}
					else if (interfaceType == typeof(Action))
					{
						ReadDelegateType(interfaceType, name);
					}
					else if (interfaceType == typeof(INotifyPropertyChanged))
					{
						AddRefType(interfaceType, typeName);
					}
					else if (interfaceType.IsArray)
					{
						var elementType = interfaceType.GetInterfaces().Where(itype => itype.Name.StartsWith("IList`")).Select(itype => itype.GetGenericArguments()[0]).FirstOrDefault();
						ReadTypeDefinition(elementType);
						AddValueType(interfaceType, elementType, name);
					}
					else if (interfaceType.IsInterface)
					{
						// Other System interfaces have their methods registered under the given
						// name, but the interface itself gets no id.
						ReadInterface(interfaceType, name);
					}
					else if (interfaceType == typeof(object))
					{
						AddType(interfaceType, typeName, 4);
					}
					else
						throw new NotSupportedException(interfaceType.ToString());
					break;
				default:
					throw new NotSupportedException();
			}
		}

		/// <summary>
		/// Action delegates with one to four arguments become delegate types. Any other generic
		/// type registers its arguments and is registered itself once, right after the first
		/// argument, with that argument's id in its upper bits; for Dictionary&lt;string,int&gt;
		/// that is the id of string.
		/// </summary>
		private void ReadGenericType(Type interfaceType, string name)
		{
			var definitionType = interfaceType.GetGenericTypeDefinition();

			if (definitionType == typeof (Action<>))
				ReadDelegateType(interfaceType, name);
			else if (definitionType == typeof (Action<,>))
				ReadDelegateType(interfaceType, name);
			else if (definitionType == typeof (Action<,,>))
				ReadDelegateType(interfaceType, name);
			else if (definitionType == typeof (Action<,,,>))
				ReadDelegateType(interfaceType, name);
			else
			{
				foreach (var type in interfaceType.GetGenericArguments())
				{
					ReadTypeDefinition(type);
					if (!typeIds.ContainsKey(name))
						AddValueType(interfaceType, type, name);
				}
			}
		}

		/// <summary>
		/// Registers a delegate as a 4-byte reference with its own delegate id, and records the
		/// total size and type ids of its Invoke parameters. For example, Action&lt;int, string&gt;
		/// gives 4 + 64 = 68 bytes.
		/// </summary>
		private void ReadDelegateType(Type interfaceType, string name)
		{
			AddRefType(interfaceType, name);

			int delegateId = GetDelegateId(name);
			delegateIds.Add(name, delegateId);
			
			var invokeInfo = interfaceType.GetMethod("Invoke");
			ReadTypeDefinition(GetReturnType(invokeInfo));
			int paraSize = 0;
			var delegateTypes = new List<int>();
			foreach (var type in invokeInfo.GetGenericArguments())
			{
				ReadTypeDefinition(type);
				paraSize += typeSizes[type.FullName];
				delegateTypes.Add(typeIds[type.FullName]);
			}
			foreach (var type in GetParameterTypes(invokeInfo))
			{
				ReadTypeDefinition(type);
				paraSize += typeSizes[GetName(type)];
				delegateTypes.Add(typeIds[GetName(type)]);
			}

			delegateParameterSize[delegateId] = paraSize;
			delegateParameterTypes[delegateId] = delegateTypes;
		}

		/// <summary>
		/// Walks base types up to the class just below object: ArgumentException gives Exception,
		/// and a delegate type gives Delegate. Interfaces and object have no base type and return
		/// themselves.
		/// </summary>
		private static Type GetRootType(Type type)
		{
			var t = type;
			while (t.BaseType != typeof(object))
			{
				if (t.BaseType == null)
					return t;
				t = t.BaseType;
			}
			return t;
		}

		/// <summary>
		/// Enums count as 4 bytes; other structs use their marshalled size.
		/// </summary>
		private void AddValueType(Type valueType, string name)
		{
			if (valueType.IsEnum)
				AddType(valueType, name, 4);
			else
				AddStruct(valueType, name);
		}

		private void AddRefType(Type type, string name)
		{
			AddType(type, name, 4);
		}

		/// <summary>
		/// The low 16 bits hold the type's own id and the upper bits the element type id, unless a
		/// known id already has upper bits set.
		/// </summary>
		private void AddReferenceParameterType(Type type, Type elementType, string name)
		{
			int typeId = GetTypeId(name);

			if ((typeId & 0xFFFF0000) == 0 && elementType != null)
				typeId |= typeIds[GetName(elementType)] << 16;

			string elementName = GetName(elementType);
			AddType(type, name, typeSizes[elementName], typeId);
		}

		/// <summary>
		/// Variable-length types get VariableDataLength and, when an element type is given, its id
		/// in the upper 16 bits.
		/// </summary>
		private void AddValueType(Type type, Type elementType, string name)
		{
			int typeId = GetTypeId(name);

			if ((typeId & 0xFFFF0000) == 0 && elementType != null)
				typeId |= typeIds[GetName(elementType)] << 16;

			AddType(type, name, VariableDataLength, typeId);
		}

		private void AddStruct(Type type, string name)
		{
			var size = Marshal.SizeOf(type);
			AddType(type, name, size);
		}

		/// <summary>
		/// Registers one interface method: its parameter ids, the ids of the values written back,
		/// its return type and the command used to call it.
		/// </summary>
		private void AddMethod(string methodName, MethodInfo methodInfo)
		{
			var returnTypeName = GetName(GetReturnType(methodInfo));
			var returnTypeSize = typeSizes[returnTypeName];

			var types = new List<int>();
			// Starts at 12 bytes for the call and adds 4 per generic argument.
			var typeSize = 12;

			if (methodInfo.IsGenericMethod)
				typeSize += methodInfo.GetGenericArguments().Length * 4;

			IList<Type> paraTypes = GetParameterTypes(methodInfo);
			
			foreach (var paraType in paraTypes)
			{
				var paraTypeName = GetName(paraType);
				typeSize += typeSizes[paraTypeName];
				// Only Stream and by-ref parameters are sent back after the call; all other
				// parameters are marked 0.
				if (paraType == typeof (Stream) || paraType.IsByRef)
					types.Add(typeIds[paraTypeName]);
				else
					types.Add(0);
			}
			
			{
				var parameters = new int[paraTypes.Count];
				{
					var i = 0;
					foreach (var paraType in paraTypes)
					{
						var paraTypeName = GetName(paraType);
						typeSize += typeSizes[paraTypeName];
						parameters[i++] = typeIds[paraTypeName];
						if (paraType == typeof(Stream) || paraType.IsByRef)
							returnTypeSize += GetTypeSize(paraType);
						// Appending the parameter type names keys overloads separately, for
						// example "Ns.IFoo.Set Int32 String".
						methodName = methodName + " " + paraType.Name;
					}
					// A method already registered, for example one reached again through a derived
					// interface, is skipped.
					if (methodIds.ContainsKey(methodName))
						return;

					{
						var methodId = GetMethodId(methodName);
						methodReturnType.Add(methodId, typeIds[returnTypeName]);
						methodTypes.Add(methodId, parameters);
						methodTypes.Add(methodId | ReturnParametersMask, types);
						methodIds.Add(methodName, methodId);
						// Up to 30 argument bytes and 29 result bytes fit a simple call; the
						// result side gets 29 because results start with a status byte. Larger
						// arguments, larger results, or both select one of the other three
						// commands. For example, a string argument adds 64 bytes and selects
						// SetDataMethodCall.
						if (typeSize <= 30 && returnTypeSize <= 29)
							methodCommand.Add(methodId, Command.SimpleMethodCall);
						else if (typeSize > 30 && returnTypeSize > 29)
							methodCommand.Add(methodId, Command.SetDataTwoStepMethodCall);
						else if (typeSize > 30)
							methodCommand.Add(methodId, Command.SetDataMethodCall);
						else if (returnTypeSize > 29)
							methodCommand.Add(methodId, Command.GetDataMethodCall);
						methodDictionary.Add(methodId, methodInfo);
					}
				}
			}
		}

		/// <summary>
		/// Known ids win. Otherwise an add_ or remove_ accessor reuses its counterpart's number if
		/// the counterpart is already registered, swapping the flag bits: with remove_X at 105 |
		/// DelgateRemoveMask, add_X gets 105 | DelgateAddMask. Every other method takes the next
		/// counter value.
		/// </summary>
		private int GetMethodId(string methodName)
		{
			if (knownMethodIds.ContainsKey(methodName))
				return knownMethodIds[methodName];
			if (methodName.Contains("add_"))
			{
				var removeName = methodName.Replace("add_", "remove_");
				if (methodIds.ContainsKey(removeName))
					return methodIds[removeName] & ~DelgateRemoveMask | DelgateAddMask;
				return nextMethodId++ | DelgateAddMask;
			}
			if (methodName.Contains("remove_"))
			{
				var addName = methodName.Replace("remove_", "add_");
				if (methodIds.ContainsKey(addName))
					return methodIds[addName] & ~DelgateAddMask | DelgateRemoveMask;
				return nextMethodId++ | DelgateRemoveMask;
			}
			return nextMethodId++;
		}

		/// <summary>
		/// Known ids from a loaded document win; otherwise the next counter value is taken. The
		/// delegate and exception variants below work the same way.
		/// </summary>
		private int GetTypeId(string typeName)
		{
			return knownTypeIds.ContainsKey(typeName) ? knownTypeIds[typeName] : nextTypeId++;
		}

		private int GetDelegateId(string delegateName)
		{
			return knownDelegateIds.ContainsKey(delegateName) ? knownDelegateIds[delegateName] : nextDelegateId++;
		}

		private int GetExceptionId(string p)
		{
			return knownExceptionIds.ContainsKey(p) ? knownExceptionIds[p] : nextExceptionId++;
		}

		/// <summary>
		/// Records the smaller of the link's inbound and outbound data sizes once the connection
		/// exists.
		/// </summary>
		public virtual void Connected()
		{
			valueMaxSize = Math.Min(remoteControl.Communication.DataInSize, remoteControl.Communication.DataOutSize);
		}

		/// <summary>
		/// On Windows CE, a generic method definition reports no return type, which GetName and
		/// ReadTypeDefinition treat as "T".
		/// </summary>
		public static Type GetReturnType(MethodInfo methodInfo)
		{
			if (IsWindowsCe && methodInfo.IsGenericMethodDefinition)
			{
				return null;
			}
			return methodInfo.ReturnType;
		}

		public static Type[] GetParameterTypes(MethodInfo methodInfo)
		{
			ParameterInfo[] parameterInfos;
			return GetParameterTypes(methodInfo, out parameterInfos);
		}

		/// <summary>
		/// Returns the parameter types along with their ParameterInfo. On Windows CE, generic
		/// definitions are closed with DynamicCommDefinition as a placeholder, and those positions
		/// are returned as null. Out parameters throw NotSupportedException.
		/// </summary>
		public static Type[] GetParameterTypes(MethodInfo methodInfo, out ParameterInfo[] parameterInfos)
		{
			if (IsWindowsCe && methodInfo.IsGenericMethodDefinition)
			{
				var types = methodInfo.GetGenericArguments();
				for (int i = 0; i < types.Length; i++)
					types[i] = typeof(DynamicCommDefinition);
				var method = methodInfo.MakeGenericMethod(types);
				var pars = GetParameterTypes(method, out parameterInfos);
				for (int i = 0; i < pars.Length; i++)
				{
					if (pars[i] == typeof(DynamicCommDefinition))
						pars[i] = null;
				}
				return pars;
			}
			parameterInfos = methodInfo.GetParameters();
			var paraTypes = new Type[parameterInfos.Length];
			int j = 0;
			foreach (var p in parameterInfos)
			{
				if ((p.Attributes & ParameterAttributes.Out) == ParameterAttributes.Out)
					throw new NotSupportedException();
				paraTypes[j++] = p.ParameterType;
			}
			return paraTypes;
		}
	}

}
