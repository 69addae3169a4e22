/*
 * Wraps another IStandardCommunication so that every SendCommand runs on one dedicated
 * high-priority worker thread while the caller blocks for the result; the other members pass
 * straight through to the wrapped object. A caller holds commandSync, writes the command into
 * shared fields, sets commandRequested and waits up to 10 seconds on commandFinished. The worker
 * reads those fields, calls the wrapped object, records any exception, then clears the request and
 * sets finished. Connect starts the worker before connecting, and Disconnect stops it before
 * disconnecting. Surprise-removal notices from the wrapped object are re-raised to this object's
 * own subscribers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

using ZenveNo.StandardCommunication;

namespace ZenveNo.CommunicationTools
{
	public class ThreadedCommunication : IStandardCommunication
	{
		private readonly IStandardCommunication slaveComm;

		private Thread workerThread;
		private readonly object threadSync = new object();
		private volatile bool quitRequested;

		private readonly object commandSync = new object();
		private readonly ManualResetEvent commandRequested = new ManualResetEvent(false);
		private readonly ManualResetEvent commandFinished = new ManualResetEvent(false);
		private ushort commandCode;
		private Parameters commandParams;
		private Stream commandSent;
		private int commandSentLength;
		private Exception commandException;
		/// <summary>
		/// Set when a caller timed out while the worker may still be running its command, so the
		/// next caller first waits up to 10 seconds for that command before overwriting the shared
		/// fields.
		/// </summary>
		private bool commandPending;

		#region Constructor

		public ThreadedCommunication(IStandardCommunication master)
		{
			slaveComm = master;
			master.SurpriseRemoved += OnSurpriseRemoved;
		}

		#endregion Constructor

		#region IStandardCommunication Members

		public string HardwareTypeId
		{ get { return slaveComm.HardwareTypeId; } }

		public IList<long> FindDevices()
		{
			return slaveComm.FindDevices();
		}

		public bool Connect(long serial)
		{
			StartThread();
			return slaveComm.Connect(serial);
		}

		public void Disconnect()
		{
			StopThread();
			slaveComm.Disconnect();
		}

		public bool Connected
		{ get { return slaveComm.Connected; } }

		public long Serial
		{ get { return slaveComm.Serial; } }

		public void SendCommand(ushort command, ref Parameters parameters)
		{
			SendCommand(command, ref parameters, null, 0);
		}

		public void SendCommand(ushort command, ref Parameters parameters, Stream receiveData)
		{
			SendCommand(command, ref parameters, receiveData, 0);
		}

		public void SendCommand(ushort command, ref Parameters parameters, Stream sendData, int dataLength)
		{
			lock (commandSync)
			{
				if (commandPending)
				{
					if (!commandFinished.WaitOne(10000, false))
						throw new TimeoutException();
					commandPending = false;
				}

				commandCode = command;
				commandParams = parameters;
				commandSent = sendData;
				commandSentLength = dataLength;
				commandException = null;

				// Clearing the finished signal before requesting keeps a leftover signal from an
				// earlier command from ending this wait at once.
				commandFinished.Reset();
				commandRequested.Set();

				// On timeout the shared fields are left in place because the worker may still be
				// using them; commandPending makes the next call wait for it.
				if (!commandFinished.WaitOne(10000, false))
				{
					commandPending = true;
					throw new TimeoutException();
				}

				if (commandException != null)
					throw commandException;

				// The worker's ref call may have replaced the parameters, so the result is copied
				// back to the caller's variable.
				parameters = commandParams;
				commandCode = 0;
				commandSent = null;
				commandSentLength = 0;
				commandException = null;
			}
		}

		public void SetEventReceiver(ushort command, NewEventDelegate eventReciever)
		{
			slaveComm.SetEventReceiver(command, eventReciever);
		}

		public void SetEventReceiver(ushort command, NewRealtimeEventDelegate eventReciever)
		{
			slaveComm.SetEventReceiver(command, eventReciever);
		}

		public void RemoveEventReceiver(ushort command)
		{
			slaveComm.RemoveEventReceiver(command);
		}

		public NewEventDelegate GetEventReicever(ushort command)
		{
			return slaveComm.GetEventReicever(command);
		}

		public NewRealtimeEventDelegate GetRealtimeEventReicever(ushort command)
		{
			return slaveComm.GetRealtimeEventReicever(command);
		}

		public UnknownEventDelegate UnknownEvent
		{
			get { return slaveComm.UnknownEvent; }
			set { slaveComm.UnknownEvent = value; }
		}

		public void SendDummyEventResponses(ushort command)
		{
			slaveComm.SendDummyEventResponses(command);
		}

		public event SurpriseRemovedDelegate SurpriseRemoved
		{
			add { fSurpriseRemoved += value; }
			remove { fSurpriseRemoved -= value; }
		}
		/// <summary>
		/// Starts as an empty delegate so OnSurpriseRemoved can invoke it without a null check when
		/// nobody has subscribed.
		/// </summary>
		private SurpriseRemovedDelegate fSurpriseRemoved = delegate { };

		public TimeoutHandlerDelegate TimeoutHandler
		{
			get { return slaveComm.TimeoutHandler; }
			set { slaveComm.TimeoutHandler = value; }
		}

		public ProductInformation ProductInformation
		{ get { return slaveComm.ProductInformation; } }

		public int DataInSize
		{ get { return slaveComm.DataInSize; } }

		public int DataOutSize
		{ get { return slaveComm.DataOutSize; } }

		public T GetInterface<T>() where T : class
		{
			return slaveComm.GetInterface<T>();
		}

		#endregion IStandardCommunication Members

		public void StartThread()
		{
			lock (threadSync)
			{
				// A running worker is stopped and joined before a new one is made; calling
				// StopThread here is fine because the lock on threadSync is re-entrant.
				if (workerThread != null)
					StopThread();

				quitRequested = false;
				// A stop leaves its wake-up signal set; it is cleared so the new worker does not
				// take it for a command.
				commandRequested.Reset();
				workerThread = new Thread(ThreadEntry)
				{
					Priority = ThreadPriority.Highest,
					Name = "Communication"
				};
				workerThread.Start();
			}
		}

		public void StopThread()
		{
			lock (threadSync)
			{
				quitRequested = true;
				// Setting the request wakes the worker at once instead of after its 1-second poll,
				// and the worker checks quitRequested before treating the signal as a command.
				commandRequested.Set();

				if (workerThread == null)
					return;

				try
				{
					// Joining from the worker thread itself would never return, so the join is
					// skipped in that case.
					if (workerThread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
					{
						workerThread.Join();
					}
				}
				catch (System.Threading.ThreadStateException)
				{ }
			}
		}

		private void ThreadEntry()
		{
			for (; ; )
			{
				// The 1-second timeout lets the loop recheck quitRequested even when no signal
				// arrives.
				if (!commandRequested.WaitOne(1000, false))
				{
					if (!quitRequested)
						continue;
					return;
				}

				if (quitRequested)
				{
					commandRequested.Reset();
					return;
				}

				try
				{
					// The masked bits pick the overload: the output case passes the stream without
					// a length, the input case passes it with commandSentLength, and any other
					// value sends no data.
					switch (commandCode & (int)CommandType.PARAMTERS)
					{
						case (int)CommandType.CMD_PARAMS_OUTPUT:
							slaveComm.SendCommand(commandCode, ref commandParams, commandSent);
							break;
						case (int)CommandType.CMD_PARAMS_INPUT:
							slaveComm.SendCommand(commandCode, ref commandParams, commandSent, commandSentLength);
							break;
						default:
							slaveComm.SendCommand(commandCode, ref commandParams);
							break;
					}
				} catch (Exception ex)
				{
					// The exception is kept so the waiting caller can rethrow it on its own
					// thread.
					commandException = ex;
				}
				finally
				{
					// The request is cleared before finished is set, so the loop does not run the
					// same command again and the caller reads the results only after the worker is
					// done with them.
					commandRequested.Reset();
					commandFinished.Set();
				}
			}
		}

		private void OnSurpriseRemoved()
		{
			fSurpriseRemoved();
		}
	}
}
