/*
 * A button with pressed state and down/up events, grouped as the left, right and start-stop
 * buttons.
 */
using System;

namespace ZenveNo.GeneralHardware.Auxiliary
{
  public interface IButtonHandler
  {
    bool IsPressed { get; set; }
    event Action ButtonDown;
    event Action ButtonUp;
  }

  public interface IButtonHandlers
  {
    IButtonHandler Left { get; }
    IButtonHandler Right { get; }
    IButtonHandler StartStop { get; }
  }
}
