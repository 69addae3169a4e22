/*
 * Sets the text and enabled state of indexed menu buttons, singly or all at once from a string
 * array. A device UI pairs those buttons with the HUD.
 */
namespace ZenveNo.GeneralHardware.Auxiliary
{
  public interface IMenuButtons
  {
    int MenuItemCount { get; }
    void SetMenuButtonContent(int index, string text, bool enabled);
    void SetMenuButtonsContent(string[] texts);
    string GetMenuButtonContent(int index);
    void EnableMenuButton(int index);
    void DisableMenuButton(int index);
    void MenuButtonActivated(int index, bool isActiv);
  }

  public interface IDeviceUi
  {
    IMenuButtons MenuButtons { get; }
    IHud Hud { get; }
  }
}
