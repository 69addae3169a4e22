/*
 * Maps each output transducer id to the output level it uses and to the hardware bits that must
 * hold set values before that level can work. Channel, switch and mode commands are sent only when
 * those bits differ from what was last commanded. The constructor fills a fixed table, and the am
 * argument picks between two settings for ids 512 and 513. Connect sends a starting set of
 * commands and resets the cached flags to match them. ResolveOutput then compares each requested
 * entry with currentFlags and updates that cache after sending.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZenveNo.HardwareControl;
using ZenveNo.HardwareControl.Hardware;

namespace Transducers
{
    using CommandCode;

    partial class TransducerController:Communication.HardwareConnection
    {
        /// <summary>
        /// ResolveOutput reads this with the indexer, so an id that was never added here throws
        /// KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<OutputTransducer, TransducerEntry> transducers;
        /// <summary>
        /// Cache of the bits last commanded, which lets ResolveOutput skip redundant commands; it
        /// matches the device only while all changes go through Connect and ResolveOutput.
        /// </summary>
        private TransducerFlags currentFlags;
        private OutputLevel currentOutput;

        /// <summary>
        /// In the shown code only Connect assigns currentOutput, and ResolveOutput returns its
        /// level without storing it here.
        /// </summary>
        public OutputLevel GetCurrentOutput()
        {
            return currentOutput;
        }

		/// <summary>
		/// When am is 0xa001, id 512 wants ChannelMask and 513 wants ChannelA | ChannelB; any other
		/// am swaps those two wanted values.
		/// </summary>
		public TransducerController(StandardCommunication.CommandSender o, int am)
			:base(o)
		{
            transducers = new Dictionary<OutputTransducer, TransducerEntry>();
            // An entry whose ControlledFlags is None never triggers a command, because masking
            // currentFlags with None always equals its wanted None, so its level is returned
            // directly.
            transducers[(OutputTransducer)0] = new TransducerEntry(OutputLevel.Level15,
                TransducerFlags.None, TransducerFlags.None);
            transducers[(OutputTransducer)1] = new TransducerEntry(OutputLevel.Level8,
                TransducerFlags.ModeMask, TransducerFlags.None);
            transducers[(OutputTransducer)2] = new TransducerEntry(OutputLevel.Level7,
                TransducerFlags.ModeMask, TransducerFlags.None);
            transducers[(OutputTransducer)3] = new TransducerEntry(OutputLevel.Level8,
                TransducerFlags.ModeMask, TransducerFlags.ModeA);
            transducers[(OutputTransducer)4] = new TransducerEntry(OutputLevel.Level7,
                TransducerFlags.ModeMask, TransducerFlags.ModeA);
            transducers[(OutputTransducer)5] = new TransducerEntry(OutputLevel.Level11,
                TransducerFlags.None, TransducerFlags.None);
            transducers[(OutputTransducer)6] = new TransducerEntry(OutputLevel.Level12,
                TransducerFlags.None, TransducerFlags.None);
            // These share levels 8 and 7 with ids 3 and 4 but want ModeB, so moving between the
            // two pairs sends SetMode Mode2 or Mode1.
            transducers[(OutputTransducer)515] = new TransducerEntry(OutputLevel.Level8,
                TransducerFlags.ModeMask, TransducerFlags.ModeB);
            transducers[(OutputTransducer)516] = new TransducerEntry(OutputLevel.Level7,
                TransducerFlags.ModeMask, TransducerFlags.ModeB);
            transducers[(OutputTransducer)7] = new TransducerEntry(OutputLevel.Level9,
                TransducerFlags.None, TransducerFlags.None);
            transducers[(OutputTransducer)8] = new TransducerEntry(OutputLevel.Level10,
                TransducerFlags.None, TransducerFlags.None);
            if(am == 0xa001)
            {
                transducers[(OutputTransducer)512] = new TransducerEntry(OutputLevel.Level1,
                    TransducerFlags.ChannelMask, TransducerFlags.ChannelMask);
                transducers[(OutputTransducer)513] = new TransducerEntry(OutputLevel.Level1,
                    TransducerFlags.ChannelMask, TransducerFlags.ChannelA | TransducerFlags.ChannelB);
            }
            else
            {
                transducers[(OutputTransducer)512] = new TransducerEntry(OutputLevel.Level1,
                    TransducerFlags.ChannelMask, TransducerFlags.ChannelA | TransducerFlags.ChannelB);
                transducers[(OutputTransducer)513] = new TransducerEntry(OutputLevel.Level1,
                    TransducerFlags.ChannelMask, TransducerFlags.ChannelMask);
            }
            transducers[(OutputTransducer)529] = new TransducerEntry(OutputLevel.Level13,
                TransducerFlags.None, TransducerFlags.None);
            transducers[(OutputTransducer)530] = new TransducerEntry(OutputLevel.Level14,
                TransducerFlags.None, TransducerFlags.None);
            // Ids 9 and 10 control only ChannelA and want it clear, which sends Channel0; ids 11
            // and 12 also control ChannelB and want A set and B clear, which sends Channel1 then
            // Channel2.
            transducers[(OutputTransducer)9] = new TransducerEntry(OutputLevel.Level0,
                TransducerFlags.ChannelA, TransducerFlags.None);
            transducers[(OutputTransducer)10] = new TransducerEntry(OutputLevel.Level1,
                TransducerFlags.ChannelA, TransducerFlags.None);
            transducers[(OutputTransducer)11] = new TransducerEntry(OutputLevel.Level0,
                TransducerFlags.ChannelA | TransducerFlags.ChannelB, TransducerFlags.ChannelA);
            transducers[(OutputTransducer)12] = new TransducerEntry(OutputLevel.Level1,
                TransducerFlags.ChannelA | TransducerFlags.ChannelB, TransducerFlags.ChannelA);
            transducers[(OutputTransducer)1024] = new TransducerEntry(OutputLevel.Level2,
                TransducerFlags.None, TransducerFlags.None);
            transducers[(OutputTransducer)1025] = new TransducerEntry(OutputLevel.Level3,
                TransducerFlags.None, TransducerFlags.None);
            transducers[(OutputTransducer)1026] = new TransducerEntry(OutputLevel.Level4,
                TransducerFlags.None, TransducerFlags.None);
            transducers[(OutputTransducer)1027] = new TransducerEntry(OutputLevel.Level5,
                TransducerFlags.None, TransducerFlags.None);
            transducers[(OutputTransducer)1040] = new TransducerEntry(OutputLevel.Level2,
                TransducerFlags.None, TransducerFlags.None);
            transducers[(OutputTransducer)1041] = new TransducerEntry(OutputLevel.Level3,
                TransducerFlags.None, TransducerFlags.None);
            transducers[(OutputTransducer)1042] = new TransducerEntry(OutputLevel.Level4,
                TransducerFlags.None, TransducerFlags.None);
            transducers[(OutputTransducer)1043] = new TransducerEntry(OutputLevel.Level5,
                TransducerFlags.None, TransducerFlags.None);
            // These two differ only in the Switch bit, so alternating between them sends SetSwitch
            // Off, then On.
            transducers[(OutputTransducer)768] = new TransducerEntry(OutputLevel.Level6,
                TransducerFlags.Switch, TransducerFlags.None);
            transducers[(OutputTransducer)769] = new TransducerEntry(OutputLevel.Level6,
                TransducerFlags.Switch, TransducerFlags.Switch);
        }

		/// <summary>
		/// Mode 0, forward on channels 0 and 2, and switch off correspond to every bit clear, which
		/// is why currentFlags becomes None afterwards; entries that want those bits clear then
		/// send nothing.
		/// </summary>
		public override void Connect()
		{
			currentOutput = OutputLevel.Level15;
			connection.SendValues(CommandCode.SetMode, DeviceMode.Mode0);
			connection.SendValues(CommandCode.SetChannel, ChannelIndex.Channel0, Direction.Forward);
			connection.SendValues(CommandCode.SetChannel, ChannelIndex.Channel2, Direction.Forward);
			connection.SendValues(CommandCode.SetSwitch, Toggle.Off);
			currentFlags = TransducerFlags.None;
		}

		public OutputLevel ResolveOutput(ZenveNo.HardwareControl.Hardware.OutputTransducer o)
		{
            TransducerEntry entry;
            entry = transducers[o];
			// Skip all commands when the bits this entry controls already hold its wanted values.
			// ControlledFlags acts as the mask of controlled bits and WantedFlags as their wanted values.
			// Example: entry 3 (mask ModeMask, value ModeA) with ModeB current sends SetMode
			// Mode1, but with ModeA current it sends nothing.
			if( ( currentFlags & entry.ControlledFlags) != entry.WantedFlags )
			{
                // All channel commands in one call share a single direction. An entry that
                // controls Reverse uses its own wanted Reverse bit; otherwise the current bit is
                // kept, so a channel change leaves the direction as it was.
                if ((entry.ControlledFlags & TransducerFlags.ChannelMask) != 0)
                {
                    TransducerFlags reverseFlag;
                    if ((entry.ControlledFlags & TransducerFlags.Reverse) != 0)
						reverseFlag = ( entry.WantedFlags & TransducerFlags.Reverse);
					else
						reverseFlag = ( currentFlags & TransducerFlags.Reverse);
                    // Backward is chosen only when the selected bits equal Reverse exactly;
                    // otherwise the direction is Forward.
                    Direction direction = reverseFlag == TransducerFlags.Reverse ? Direction.Backward : Direction.Forward;
                    // ChannelA clear sends Channel0 and set sends Channel1; the ChannelB block
                    // below maps clear to Channel2 and set to Channel3. A is sent before B when
                    // both are controlled.
                    if ((entry.ControlledFlags & TransducerFlags.ChannelA) != 0)
                    {
                        if ((entry.WantedFlags & TransducerFlags.ChannelA) == 0)
                            connection.SendValues(CommandCode.SetChannel, ChannelIndex.Channel0, direction);
                        else
                            connection.SendValues(CommandCode.SetChannel, ChannelIndex.Channel1, direction);
                    }
                    
					if( ( entry.ControlledFlags & TransducerFlags.ChannelB ) != 0 )
					{
						if( ( entry.WantedFlags & TransducerFlags.ChannelB ) == 0 )
							connection.SendValues(CommandCode.SetChannel, ChannelIndex.Channel2, direction);
						else
							connection.SendValues(CommandCode.SetChannel, ChannelIndex.Channel3, direction);
					}
				}
                
				// The switch is only commanded when the entry controls it, so other entries leave
				// it in its last state.
				if( ( entry.ControlledFlags & TransducerFlags.Switch ) != 0 )
				{
					if( ( entry.WantedFlags & TransducerFlags.Switch ) == 0 )
						connection.SendValues(CommandCode.SetSwitch, Toggle.Off);
					else
						connection.SendValues(CommandCode.SetSwitch, Toggle.On);
				}
                
				// A wanted mode of None, ModeA or ModeB sends Mode0, Mode1 or Mode2. Any other
				// ModeMask combination sends no command, but it is still written into currentFlags
				// below.
				if( ( entry.ControlledFlags & TransducerFlags.ModeMask ) != 0 )
				{
					TransducerFlags mode = ( entry.WantedFlags & TransducerFlags.ModeMask );
					switch( mode )
					{
					case TransducerFlags.None:
						connection.SendValues(CommandCode.SetMode, DeviceMode.Mode0);
						break;
                    case TransducerFlags.ModeA:
						connection.SendValues(CommandCode.SetMode, DeviceMode.Mode1);
						break;
					case TransducerFlags.ModeB:
						connection.SendValues(CommandCode.SetMode, DeviceMode.Mode2);
						break;	
					default:
						break;
					}
				}
				// Clear only the bits this entry controls, then OR in its wanted values. Other
				// bits keep their state. WantedFlags must stay within ControlledFlags, or bits outside the
				// mask get set without any command being sent.
				currentFlags = (TransducerFlags)((int)currentFlags & ~(int)entry.ControlledFlags );
				currentFlags = currentFlags | entry.WantedFlags;
            }
			// The level is returned whether or not any command was sent.
			return entry.OutputValue;
        }

        /// <summary>
        /// OutputValue is the route. ControlledFlags is the mask of hardware bits the transducer depends
        /// on, and WantedFlags is the values those bits must hold.
        /// </summary>
        private struct TransducerEntry
        {
            public readonly OutputLevel OutputValue;
            public readonly TransducerFlags ControlledFlags;
            public readonly TransducerFlags WantedFlags;

            /// <summary>
            /// The constructor copies the three values as given and does not check that wanted lies
            /// within controlled.
            /// </summary>
            public TransducerEntry(OutputLevel o, TransducerFlags controlled, TransducerFlags wanted)
            {
                OutputValue = o;
                ControlledFlags = controlled;
                WantedFlags = wanted;
            }
        }
    }//class      
}
