using ZenveNo.GeneralHardware.OAE;

namespace ZenveNo.GeneralHardware.Impedance
{
  /// <summary>
  /// buttons touch sensitive display of the main titan unit
  /// </summary>
  public enum TitanF1Text
  {
    F1_Blank,
    F1_Protocol,
    F1_Back,
    F1_Print,
    F1_Save,
    F1_Cancel,
    F1_Stop,
    F1_Yes,
    F1_Ok
  }

  /// <summary>
  /// buttons of titan display
  /// </summary>
  public enum TitanF2Text
  {
    F2_Blank,
    F2_Edit,
    F2_2,
    F2_3,
    F2_Save,
    F2_Delete,
    F2_Details,
    F2_Select,
    F2_Search,
    F2_Print,
    F2_Print__GREEN_,
    F2_Client,
    F2_My_Titan,
    F2_Stop,
    F2_Edit_New,
    F2_Current,
    F2_Ignore
  }

  /// <summary>
  /// buttons of titan display
  /// </summary>
  public enum TitanF3Text
  {
    F3_Blank,
    F3_View,
    F3_Delete,
    F3_Stop,
    F3_Start,
    F3_Session,
    F3_Set,
    F3_Select,
    F3_Save,
    F3_Delete_2,
    F3_Continue,
    F3_Next,
    F3_Search,
    F3_Yes,
    F3_Shut_Off,
    F3_Both,
    F3_No
  }

  /// <summary>
  /// event triggerd when user push a shoulder box button
  /// </summary>
  public delegate void TitanButtonEarSidePushedDelegate(Ear earSide);
  /// <summary>
  /// Reports which F1 label was on the button when it was pressed.
  /// </summary>
  public delegate void TitanF1ButtonPushedDelegate(TitanF1Text textEnum);
  /// <summary>
  /// Reports which F2 label was on the button when it was pressed.
  /// </summary>
  public delegate void TitanF2ButtonPushedDelegate(TitanF2Text textEnum);
  /// <summary>
  /// Reports which F3 label was on the button when it was pressed.
  /// </summary>
  public delegate void TitanF3ButtonPushedDelegate(TitanF3Text textEnum);

  /// <summary>
  /// buttons the titan main display (located below the touch sensitive display)
  /// </summary>
  public interface ITitanButtons
  {
    /// <summary>
    /// Event triggerd when user push a shoulder button at the right or left side of the box
    /// </summary>
    event TitanButtonEarSidePushedDelegate TitanButtonEarChanged;
    /// <summary>
    /// The button events pass the label enum currently written to F1Text, F2Text or F3Text, so a
    /// handler can tell what the button meant at that moment.
    /// </summary>
    event TitanF1ButtonPushedDelegate TitanF1ButtonPushed;
    /// <summary>
    /// Raised when the F2 button is pressed.
    /// </summary>
    event TitanF2ButtonPushedDelegate TitanF2ButtonPushed;
    /// <summary>
    /// Raised when the F3 button is pressed.
    /// </summary>
    event TitanF3ButtonPushedDelegate TitanF3ButtonPushed;
    /// <summary>
    /// writes a text on a button of the main titan display
    /// </summary>
    TitanF1Text F1Text { set; }
    /// <summary>
    /// writes a text on a button of the main titan display
    /// </summary>
    TitanF2Text F2Text { set; }
    /// <summary>
    /// writes a text on a button of the main titan display
    /// </summary>
    TitanF3Text F3Text { set; }
  }
}
