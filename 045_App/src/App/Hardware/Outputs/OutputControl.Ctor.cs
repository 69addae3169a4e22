using Outputs;
using SignalControls;
using StandardCommunication;
using Transducers;

namespace App.Hardware.Outputs
{
  internal partial class OutputControl
  {
    /// <summary>
    /// The five output channels, routed by the one transducer controller; the output banks are
    /// their signal channels.
    /// </summary>
    public OutputControl(CommandSender sender, TransducerController transducerController)
      : base(sender)
    {
      outputs = new OutputChannel[OutputChannelCount];
      outputBanks = new SignalChannel[OutputChannelCount];
      for (int index = 0; index < OutputChannelCount; ++index)
      {
        outputs[index] = new OutputChannel(sender, this, index, transducerController);
        outputBanks[index] = (SignalChannel) outputs[index].Signal;
      }
    }
  }
}
