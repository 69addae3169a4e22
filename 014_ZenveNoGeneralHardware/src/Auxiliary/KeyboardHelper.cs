/*
 * Keyboard input: a helper takes raw int key codes on down and up, and an audiometer keyboard
 * raises typed Key events. The keyboard also has an IsDialesLose flag and Calibrate.
 */
using System;
using ZenveNo.GeneralHardware.Audiometer;

namespace ZenveNo.GeneralHardware.Auxiliary
{
  public delegate void KeyChangeEvent(Key key);

  public interface IKeyboardHelper
  {
    void OnKeyDown(int key);

    void OnKeyUp(int key);

    event Action IsDialeLoseChanged;
  }

  public interface IAudiometerKeyboard
  {
    event KeyChangeEvent KeyDown;
    event KeyChangeEvent KeyUp;
    void Calibrate();
    bool IsDialesLose { get; set; }
  }
}
