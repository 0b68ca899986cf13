/*
 * Lets a settings selector change its value only while left or right is held: held events step the
 * value through the base class, and single left or right selections do nothing.
 */
using UnityEngine.EventSystems;


public class CountryChooserSelectable : SettingsSelectable, IControllerHeldEventHandler
{
  #region IControllerHeldEventHandler implementation


  void IControllerHeldEventHandler.LeftHeldEvent()
  {
    DoLeftSelectedEvent();
  }

  void IControllerHeldEventHandler.RightHeldEvent()
  {
    DoRightSelectedEvent();
  }

  #endregion

  #region IControllerEventHandler implementation

  void IControllerEventHandler.LeftSelectedEvent()
  {
  }

  void IControllerEventHandler.RightSelectedEvent()
  {
  }

  #endregion
}
